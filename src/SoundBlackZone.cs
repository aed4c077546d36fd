/*
 * Plays BlackZoneSound and Hearts together while a Player-tagged collider is inside this trigger,
 * and pauses both when it leaves.
 */
using UnityEngine;

public class SoundBlackZone : MonoBehaviour
{
    public AudioSource BlackZoneSound;
    public AudioSource Hearts;
    // Start is called before the first frame update
    void Start( )
    {
        
    }

    private void OnTriggerEnter2D( Collider2D other )
    {
        if ( other.CompareTag( "Player" ) )
        {
            BlackZoneSound.Play( );
            Hearts.Play( );
        }
    }
    private void OnTriggerExit2D( Collider2D other )
    {
        if ( other.CompareTag( "Player" ) )
        {
            BlackZoneSound.Pause( );
            Hearts.Pause( );
        }
    }
}
