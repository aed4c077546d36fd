/*
 * Every frame shows panel only while all four enemy references are null, meaning destroyed or
 * unassigned under Unity's overloaded ==, and hides it otherwise.
 */
using UnityEngine;

public class finalTrain : MonoBehaviour
{
    public GameObject panel;
    public GameObject enemy1;
    public GameObject enemy2;
    public GameObject enemy3;
    public GameObject enemy4;
    void Update( )
    {
        if ( enemy1 == null && enemy2 == null && enemy3 == null && enemy4 == null )
        {
            panel.SetActive( true );
        }
        else
        {
            panel.SetActive( false );
        }
    }
}
