/*
 * When the player enters this trigger, removes the trigger object and spawns Enemy1 and a smoke
 * effect at their set points, with the smoke removed after one second.
 */
using UnityEngine;

public class PodmoGa : MonoBehaviour
{
    public GameObject Enemy1;
    public Transform posEnemy1;
    public GameObject Smoke1;
    public Transform posSmoke1;
    private void OnTriggerEnter2D( Collider2D other )
    {
        if(other.CompareTag("Player") )
        {
            // Destroy is deferred to the end of the frame, so GetComponent below still finds this
            // object's collider.
            Destroy(gameObject);
           
            GameObject enemy = Instantiate( Enemy1, posEnemy1.transform.position, Quaternion.identity );
            GameObject smoke = Instantiate( Smoke1, posSmoke1.transform.position, Quaternion.identity );

            Physics2D.IgnoreCollision( enemy.GetComponent<Collider2D>( ), GetComponent<Collider2D>( ) );
            Physics2D.IgnoreCollision( smoke.GetComponent<Collider2D>( ), GetComponent<Collider2D>( ) );
            // These layer settings apply to the whole 2D physics world, not just the spawned
            // objects, and stay in effect after this object is gone.
            Physics2D.IgnoreLayerCollision( 8, 8 );
            Physics2D.IgnoreLayerCollision( 12, 12 );
            Physics2D.IgnoreLayerCollision( 13, 13 );

            Destroy( smoke, 1 );
        }
    }
}
