/*
 * When a Sword- or Knife-tagged collider enters, destroys Enemy and plays SmokeAnim at SmokePos
 * for 0.6 seconds. A collider has one tag, so at most one of the two branches runs per contact.
 */
using UnityEngine;

public class SillentSmoke : MonoBehaviour
{
    public GameObject Enemy;
    public GameObject SmokeAnim;
    public Transform SmokePos;
    private void OnTriggerEnter2D( Collider2D other )
    {
        if(other.CompareTag("Sword") )
        {
            Destroy( Enemy );
            GameObject s = Instantiate( SmokeAnim, SmokePos.transform.position, Quaternion.identity );
            Destroy( s,0.6f);
        }
        if ( other.CompareTag( "Knife" ) )
        {
            Destroy( Enemy );
            GameObject s = Instantiate( SmokeAnim, SmokePos.transform.position, Quaternion.identity );
            Destroy( s, 0.6f );
        }
    }
}
