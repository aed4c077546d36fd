/*
 * Turns alarmProjector on when an Alarm-tagged collider enters this trigger and off when one
 * leaves; with two inside, the first exit already turns it off.
 */
using UnityEngine;

public class ProjectorActive : MonoBehaviour
{
    public GameObject alarmProjector;
    private void OnTriggerEnter2D( Collider2D other )
    {
        if ( other.CompareTag("Alarm") )
        {
            alarmProjector.SetActive( true );
            
        }
    }
    private void OnTriggerExit2D( Collider2D other )
    {
        if ( other.CompareTag("Alarm") )
        {
            alarmProjector.SetActive( false );
        }
    }
}
