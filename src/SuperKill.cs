/*
 * When a Knife- or Sword-tagged collider enters, spawns SuperKillTxt at KillTxtPos for 1.8 seconds
 * and destroys this object; both branches do the same.
 */
using UnityEngine;

public class SuperKill : MonoBehaviour
{
    public GameObject SuperKillTxt;
    public Transform KillTxtPos;
    private void OnTriggerEnter2D( Collider2D other )
    {
        if ( other.CompareTag( "Knife" ) )
        {
            GameObject superkill = Instantiate( SuperKillTxt, KillTxtPos.transform.position, Quaternion.identity );
            Destroy( superkill, 1.8f );
            Destroy( gameObject );
        }
        if ( other.CompareTag( "Sword" ) )
        {
            GameObject superkill1 = Instantiate( SuperKillTxt, KillTxtPos.transform.position, Quaternion.identity );
            Destroy( superkill1, 1.8f );
            Destroy( gameObject );
        }
        
    }
}
