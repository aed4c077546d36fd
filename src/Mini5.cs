/*
 * Controls unlocking and launching one mini-game, gated by the chain step in miniChan.b and bought
 * with coins. The static a is 0 until bought and 1 after, restored in Awake from "MiniGames5" so
 * Start shows either the bought panel or the locked one. Pokupka5 buys only when miniChan.b is 4,
 * otherwise it shows GoPrevMini; GoMini hands the level name to GameMenedjer and loads the LOADING
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Mini5 : MonoBehaviour
{
    public GameObject ActiveAfter;
    public GameObject ActiveNoBye;
    public GameObject Zamok;
    public GameObject tpNoMoney;
    public GameObject GoPrevMini;
    

    /// <summary>
    /// Bought flag shared across instances: 0 unbought, 1 bought.
    /// </summary>
    public static int a;
    
    public string level;

    public AudioSource pokupka;
    public GameObject PolupkaPref;
    public Transform PokupkaPos;

    private void Awake()
    {
        if (PlayerPrefs.HasKey("MiniGames5"))
        {
            a = PlayerPrefs.GetInt("MiniGames5");
        }
    }
    void Start()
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

    // Update is called once per frame
    void Update()
    {
        // While the chain step is 3 or lower and the game is unbought, the lock shows and the buy
        // panel hides, every frame.
        if (miniChan.b <= 3 && a != 1)
        {
            Zamok.SetActive(true);
            ActiveNoBye.SetActive(false);
        }
    }
    public void Pokupka5()
    {
        if (miniChan.b == 4)
        {
            // Price 600 coins; the effect prefab is destroyed after one second.
            if (GameManager.Instance.CollectedCoins >= 600)
            {
                pokupka.Play();
                GameObject PokupkaPref = Instantiate(PolupkaPref, PokupkaPos.transform.position, Quaternion.identity);
                Destroy(PokupkaPref,1f);
                GameManager.Instance.CollectedCoins -= 600;
                a = 1;
                PlayerPrefs.SetInt("MiniGames5", a);
                ActiveAfter.SetActive(true);
                ActiveNoBye.SetActive(false);
                Zamok.SetActive(false);
            } 
            else
            {
                tpNoMoney.SetActive(true);
            }
        } else {
            GoPrevMini.SetActive(true);
            
        }
    }
    public void CloseGoPrevMini(){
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
        // Time scale reset to 1 so the loaded scene runs at normal speed.
        Time.timeScale = 1;
    }
}
