/*
 * Shows InvisibleTxt while a Player-tagged collider is inside this trigger and hides it when that
 * collider leaves.
 */
using UnityEngine;

public class SillentOn : MonoBehaviour
{
    public GameObject InvisibleTxt;
    private void OnTriggerEnter2D( Collider2D other )
    {
        if(other.CompareTag("Player") )
        {
            InvisibleTxt.SetActive( true );
        }
    }
    private void OnTriggerExit2D( Collider2D other )
    {
        if ( other.CompareTag( "Player" ) )
        {
            InvisibleTxt.SetActive( false );
        }
    }
}
