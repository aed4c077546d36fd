/*
 * When a Sword-tagged collider enters, destroys this object at once and obj1 one second later.
 */
using UnityEngine;

public class SwordDestroy : MonoBehaviour
{
    public GameObject obj1;
    private void OnTriggerEnter2D( Collider2D other )
    {
        if(other.CompareTag("Sword") )
        {
            Destroy( obj1, 1 );
            Destroy( gameObject );
        }
    }
}
