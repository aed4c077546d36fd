/*
 * Unlocks the third mini game for 300 coins, stores the unlock under "MiniGames3", and allows the
 * purchase only when miniChan.b is 2. Awake and Start restore the flag and show either the bought
 * or the locked panels. Update keeps the lock shown and hides the buy panel while miniChan.b is 1
 * or less and the game is not bought. Pokupka3 either buys the game, shows tpNoMoney, or shows
 * GoPrevMini. GoMini passes the level name to GameMenedjer and loads LOADING.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Mini3 : MonoBehaviour
{
    public GameObject ActiveAfter;
    public GameObject ActiveNoBye;
    public GameObject Zamok;

    public GameObject tpNoMoney;
    public GameObject GoPrevMini;

    public static int a;
    public string level;

    public AudioSource pokupka;
    public GameObject PolupkaPref;
    public Transform PokupkaPos;

    private void Awake()
    {
        if (PlayerPrefs.HasKey("MiniGames3"))
        {
            a = PlayerPrefs.GetInt("MiniGames3");
        }
    }

    private void Start()
    {
        if (a == 0)
        {
            ActiveAfter.SetActive(false);
            ActiveNoBye.SetActive(true);
            Zamok.SetActive(true);
        }
        if (a == 1)
        {
            ActiveAfter.SetActive(true);
            ActiveNoBye.SetActive(false);
            Zamok.SetActive(false);
        }
    }

    private void Update()
    {
        // Example: with miniChan.b at 1 and the game not bought, the lock is forced on each frame.
        // At 2 this stops, and Pokupka3 can then buy the game.
        if (miniChan.b <= 1 && a != 1)
        {
            Zamok.SetActive(true);
            ActiveNoBye.SetActive(false);
        }
    }
    public void Pokupka3()
    {
        if (miniChan.b == 2)
        {
            if (GameManager.Instance.CollectedCoins >= 300)
            {
                pokupka.Play();
                GameObject PolupkaPrefes = Instantiate(PolupkaPref, PokupkaPos.transform.position, Quaternion.identity);
                Destroy(PolupkaPrefes, 1f);
                GameManager.Instance.CollectedCoins = GameManager.Instance.CollectedCoins - 300;
                a = 1;
                PlayerPrefs.SetInt("MiniGames3", a);
                ActiveAfter.SetActive(true);
                ActiveNoBye.SetActive(false);
                Zamok.SetActive(false);
            }
            else
            {
                tpNoMoney.SetActive(true);
            }
        }
        else
        {
            GoPrevMini.SetActive(true);
        }
    }

    public void CloseGoPrevMini()
    {
        GoPrevMini.SetActive(false);
    }

    public void CloseNoMoney()
    {
        tpNoMoney.SetActive(false);
    }

    public void GoMini()
    {
        GameMenedjer.levelName = level;
        SceneManager.LoadScene("LOADING");
        Time.timeScale = 1;
    }
}
