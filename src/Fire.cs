/*
 * PrefFire locks button, hides falseBar and spawns vihrPref at vihrPos as a child of this object,
 * removing it after 3 seconds; FireBar unlocks a locked button once its fill drains.
 */
using UnityEngine.UI;
using UnityEngine;

public class Fire : MonoBehaviour
{
    public static Fire instance;
    public GameObject vihrPref;
    public Transform vihrPos;
    public Button button;
    public GameObject falseBar;
    // Start is called before the first frame update
    void Start( )
    {
        button.interactable = true;
    }
    public void PrefFire( )
    {
        button.interactable = false;
        falseBar.SetActive( false );
        GameObject v = Instantiate( vihrPref, vihrPos.transform.position, Quaternion.identity );
        v.transform.parent = transform;
        Destroy( v, 3 );
    }
}
