/*
 * Disables this object's own collider once it touches a collider tagged targetTag, after which it
 * gets no more trigger events; touching an Aizer-tagged collider retags this object NoTarget.
 */
using UnityEngine;

public class SwordCollider : MonoBehaviour
{
    [SerializeField]
    private string targetTag;
    private void OnTriggerEnter2D( Collider2D other )
    {
        if(other.tag == targetTag )
        {
            GetComponent<Collider2D>( ).enabled = false;
        }

        if(other.tag == "Aizer" )
        {
            gameObject.tag = "NoTarget";
        }
    }
}
