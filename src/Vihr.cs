/*
 * Works like Fire but spawns two vihrPref copies. One sits at vihrPos, parented to this object and
 * removed after 5 seconds. The other sits at vihrPos2, unparented and removed after 4 seconds.
 */
using UnityEngine.UI;
using UnityEngine;

public class Vihr : MonoBehaviour
{
    public static Vihr instance;
    public GameObject vihrPref;
    public Transform vihrPos;
    public Transform vihrPos2;
    public Button button;
    public GameObject falseBar;
    // Start is called before the first frame update
    void Start( )
    {
        button.interactable = true;
    }
    public void PrefVihr()
    {
        button.interactable = false;
        falseBar.SetActive( false );
        GameObject v = Instantiate( vihrPref, vihrPos.transform.position, Quaternion.identity );
        // Only the first copy follows this object; the second stays where it spawned.
        v.transform.parent = transform;
        GameObject v1 = Instantiate( vihrPref, vihrPos2.transform.position, Quaternion.identity );
        Destroy( v, 5 );
        Destroy( v1, 4 );
    }
}
