/*
 * Every frame shows panel only while all twelve enemy references are null and hides it otherwise.
 */
using UnityEngine;

public class finalHard3 : MonoBehaviour
{
    public GameObject panel;
    public GameObject enemy1;
    public GameObject enemy2;
    public GameObject enemy3;
    public GameObject enemy4;
    public GameObject enemy5;
    public GameObject enemy6;
    public GameObject enemy7;
    public GameObject enemy8;
    public GameObject enemy9;
    public GameObject enemy10;
    public GameObject enemy11;
    public GameObject enemy12;
    void Update( )
    {
        // Unity's overloaded == reports destroyed objects as null, so this holds once all twelve
        // are destroyed or left unassigned in the inspector.
        if ( enemy1 == null && enemy2 == null && enemy3 == null && enemy4 == null && enemy5 == null && enemy6 == null && enemy7 == null && enemy8 == null && enemy9 == null && enemy10 == null && enemy11 == null && enemy12 == null )
        {
            panel.SetActive( true );
        }
        else
        {
            panel.SetActive( false );
        }
    }
}
