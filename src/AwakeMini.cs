/*
 * Copies every saved mini game unlock flag, plus the MotivMini value for NewClikc, into the shared
 * static fields during Awake, so other scripts can read saved state from those statics. A key that
 * was never saved leaves its static value unchanged.
 */
using UnityEngine;

public class AwakeMini : MonoBehaviour
{
    private void Awake()
    {
        if (PlayerPrefs.HasKey("MiniGames1"))
        {
            ActiveMimiGames.a = PlayerPrefs.GetInt("MiniGames1");
        }
        if (PlayerPrefs.HasKey("MiniGames2"))
        {
            Mini2.a = PlayerPrefs.GetInt("MiniGames2");
        }
        if (PlayerPrefs.HasKey("MiniGames3"))
        {
            Mini3.a = PlayerPrefs.GetInt("MiniGames3");
        }
        if (PlayerPrefs.HasKey("MiniGames4"))
        {
            Mini4.a = PlayerPrefs.GetInt("MiniGames4");
        }
        if (PlayerPrefs.HasKey("MiniGames5"))
        {
            Mini5.a = PlayerPrefs.GetInt("MiniGames5");
        }
        if (PlayerPrefs.HasKey("MiniGames6"))
        {
            Mini6.a = PlayerPrefs.GetInt("MiniGames6");
        }
        if (PlayerPrefs.HasKey("MotivMini"))
        {
            NewClikc.a = PlayerPrefs.GetInt("MotivMini");
        }
    }
}
