using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds a one-way flag that is persisted under "X1". ActiveMini2 reads it.
/// </summary>
public class MoreMini : MonoBehaviour
{
    /// <summary>
    /// Only ever set to 1 here, and there is no path back to 0.
    /// </summary>
    public static int x;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("X1"))
        {
        x = PlayerPrefs.GetInt("X1");
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ChangeX1()
    {
        x = 1;
        PlayerPrefs.SetInt("X1", x);
    }
}
