/*
 * Plays SillentKillSound when the private SoundPlay method is invoked.
 */
using UnityEngine;

public class SillentKillsound : MonoBehaviour
{
    public AudioSource SillentKillSound;
    private void SoundPlay( )
    {
        SillentKillSound.Play( );
    }
}
