/*
 * Button handlers that change GameManager.Instance.CollectedCoins by a fixed amount, or reset it,
 * and then mirror the new total into the PlayerPrefs key "Score". Every handler except the reset
 * also sets the static flag a to 1. The amount added goes by the method body, not the name.
 */
using UnityEngine;
using UnityEngine.UI;

public class money : MonoBehaviour
{
    /// <summary>
    /// Set to 1 by each coin-adding method. The reset does not touch it.
    /// </summary>
    public static int a;
    public void ButtonByu1000()
    {
        GameManager.Instance.CollectedCoins += 1000;
        a = 1;
        // Together the two checks copy CollectedCoins into "Score" whenever the two differ, so
        // afterwards they are equal. Example: Score 300 and coins 200; adding 1000 gives 1200, so
        // the first check writes 1200 and the second finds them equal.
        if (PlayerPrefs.GetInt("Score") < GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
        if (PlayerPrefs.GetInt("Score") > GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
    }

    public void ButtonByu100()
    {
        GameManager.Instance.CollectedCoins +=100;
        a = 1;
        if (PlayerPrefs.GetInt("Score") < GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
        if (PlayerPrefs.GetInt("Score") > GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
    }

    /// <summary>
    /// Adds 400 coins.
    /// </summary>
    public void ButtonByu10()
    {
        GameManager.Instance.CollectedCoins += 400;
        a = 1;
        if (PlayerPrefs.GetInt("Score") < GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
        if (PlayerPrefs.GetInt("Score") > GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
    }

    public void ButtonByu350()
    {
        GameManager.Instance.CollectedCoins += 350;
        a = 1;
        if (PlayerPrefs.GetInt("Score") < GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
        if (PlayerPrefs.GetInt("Score") > GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
    }
    public void ButtonByu5000()
    {
        GameManager.Instance.CollectedCoins += 5000;
        a = 1;
        if (PlayerPrefs.GetInt("Score") < GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
        if (PlayerPrefs.GetInt("Score") > GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
    }

    /// <summary>
    /// Zeroes the coins. If "Score" was above 0, the second check writes 0; if it was already 0,
    /// nothing is written. The flag a keeps its value.
    /// </summary>
    public void ButtonByuReset()
    {
        GameManager.Instance.CollectedCoins = 0;
        if (PlayerPrefs.GetInt("Score") < GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
        if (PlayerPrefs.GetInt("Score") > GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
    }
    public void ButtonByu500()
    {
        GameManager.Instance.CollectedCoins += 500;
        a = 1;
        if (PlayerPrefs.GetInt("Score") < GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
        if (PlayerPrefs.GetInt("Score") > GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
    }

    /// <summary>
    /// Adds 700 coins.
    /// </summary>
    public void ButtonByu70()
    {
        GameManager.Instance.CollectedCoins += 700;
        a = 1;
        if (PlayerPrefs.GetInt("Score") < GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
        if (PlayerPrefs.GetInt("Score") > GameManager.Instance.CollectedCoins)
        {
            PlayerPrefs.SetInt("Score", GameManager.Instance.CollectedCoins);
        }
    }
}
