/*
 * Unlocks the first mini game for 100 coins and keeps the unlock in PlayerPrefs under
 * "MiniGames1". Awake reads the stored flag into the static a, and Start shows either the bought
 * or the locked panels from it. Pokupka1 spends the coins, sets and saves the flag, and switches
 * the panels at once. GoMini passes the level name to GameMenedjer before loading the LOADING
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ActiveMimiGames : MonoBehaviour
{
    public GameObject ActiveAfter;
    public GameObject ActiveNoBye;
    public GameObject Zamok;

    public GameObject tpNoMoney;
    public GameObject GoPrevMini;

    /// <summary>
    /// Shared unlock flag where 0 means locked and 1 means bought; Start changes no panels for any
    /// other value.
    /// </summary>
    public static int a;
    public string level;

    public AudioSource pokupka;
    public GameObject PolupkaPref;
    public Transform PokupkaPos;

    private void Awake()
    {
        if (PlayerPrefs.HasKey("MiniGames1"))
        {
            a = PlayerPrefs.GetInt("MiniGames1");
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

    void Update()
    {
    }

    public void Pokupka1()
    {
        if (GameManager.Instance.CollectedCoins >= 100)
        {
            pokupka.Play();
            GameObject PolupkaPrefes = Instantiate(PolupkaPref, PokupkaPos.transform.position, Quaternion.identity);
            Destroy(PolupkaPrefes, 1f);
            // Example: 130 coins becomes 30, while 99 coins takes the else branch and shows
            // tpNoMoney instead.
            GameManager.Instance.CollectedCoins = GameManager.Instance.CollectedCoins - 100;
            a = 1;
            PlayerPrefs.SetInt("MiniGames1", a);
            ActiveAfter.SetActive(true);
            ActiveNoBye.SetActive(false);
            Zamok.SetActive(false);
        }
        else
        {
            tpNoMoney.SetActive(true);
        }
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
