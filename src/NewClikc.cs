using UnityEngine;

/// <summary>
/// Shows MotivationMini once, on the first frame after GoMini, and records that under "MotivMini".
/// </summary>
public class NewClikc : MonoBehaviour
{
    public GameObject MotivationMini;

    /// <summary>
    /// Static and never read from storage here. After a restart it is 0 again until this class sets
    /// it.
    /// </summary>
    public static int a;

    private int b;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Deferred to Update so the popup appears on the next frame. After that, a == 1 stops it
        // from showing again in this session.
        if (b == 1 && a != 1)
        {
            MotivationMini.SetActive(true);
            a = 1;
            PlayerPrefs.SetInt("MotivMini", a);
        }
    }
    public void GoMini()
    {
        b = 1;
    }
    public void CLoseMotivMini()
    {
        MotivationMini.SetActive(false);
    }
}
