/*
 * Every frame, shows panel once Boss is destroyed or unassigned and hides it otherwise.
 */
using UnityEngine;

public class PoverkaKillEnemy : MonoBehaviour
{
    public GameObject panel;
    public GameObject Boss;
    void Update( )
    {
        if ( Boss == null )
        {
            panel.SetActive( true );
        }else
        {
            panel.SetActive( false );
        }
    }
}
