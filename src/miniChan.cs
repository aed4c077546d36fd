/*
 * Tracks a chain step in the static b, loaded from "LevelChan" in Awake and saved by each
 * ActiveMini method, which sets a fixed step from 1 to 6. Mini4, Mini5 and Mini6 read b to decide
 * which mini-game can be bought.
 */
using UnityEngine;

public class miniChan : MonoBehaviour
{
    public static int b;

    private void Awake()
    {
        if (PlayerPrefs.HasKey("LevelChan"))
        {
            b = PlayerPrefs.GetInt("LevelChan");
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void ActiveMini2()
    {
        // Once MoreMini.x is 1, b keeps its value and is only re-saved.
        if (MoreMini.x != 1)
        {
            b = 1;
        }
        PlayerPrefs.SetInt("LevelChan", b);
    }
    public void ActiveMini3()
    {
        b = 2;
        PlayerPrefs.SetInt("LevelChan", b);
    }
    public void ActiveMini4()
    {
        b = 3;
        PlayerPrefs.SetInt("LevelChan", b);
    }
    public void ActiveMini5()
    {
        b = 4;
        PlayerPrefs.SetInt("LevelChan", b);
    }
    public void ActiveMini6()
    {
        b = 5;
        PlayerPrefs.SetInt("LevelChan", b);
    }
    public void ActiveMiniFinal()
    {
        b = 6;
        PlayerPrefs.SetInt("LevelChan", b);
    }
}
