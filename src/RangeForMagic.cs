using UnityEngine;

/// <summary>
/// Holds static mode flags that other scripts read and ActiveFalseUlt rewrites.
/// </summary>
public class RangeForMagic : MonoBehaviour
{
    public static int aaa;
    public static int bbb;
    private void Awake()
    {
        // Both flags start at 1 on every Awake, so loading this object resets the mode.
        aaa = 1;
        bbb = 1;
    }

    // Update is called once per frame
    void Update( )
    {
        
    }
}
