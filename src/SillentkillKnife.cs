/*
 * On contact with a Sword-tagged collider, destroys both AlarmSight and Enemy and spawns blood at
 * bloodPos, removed after 0.6 seconds; other tags do nothing here.
 */
using UnityEngine;

public class SillentkillKnife : MonoBehaviour
{
    public GameObject Enemy;
    public GameObject AlarmSight;
    public GameObject blood;
    public GameObject bloodPos;
    private void OnTriggerEnter2D( Collider2D other )
    {
        if(other.CompareTag("Sword") )
        {
            Destroy( AlarmSight );
            Destroy( Enemy );
            GameObject bloodInstnc = Instantiate( blood, bloodPos.transform.position, Quaternion.identity );
            Destroy( bloodInstnc, 0.6f );
        }
    }
}
