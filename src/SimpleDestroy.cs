/*
 * Destroys this object ten seconds after a Player-tagged collider enters its trigger.
 */
using UnityEngine;

public class SimpleDestroy : MonoBehaviour
{
    private void OnTriggerEnter2D( Collider2D other )
    {
        if ( other.CompareTag( "Player" ) )
        {
            Destroy( gameObject,10f );

        }
    }
}
