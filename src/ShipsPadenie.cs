/*
 * Destroys obj1 when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class ShipsPadenie : MonoBehaviour
{
    public GameObject obj1;
    private void OnTriggerEnter2D( Collider2D other )
    {
        if(other.CompareTag("Player") )
        {
            Destroy( obj1 );
        }
    }
}
