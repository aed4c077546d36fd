/*
 * Drives the main menu. Awake reads the JSON save under "LVL" into GameMenedjer.levelName and
 * enables the continue button only when that key exists. The buttons toggle panels, load scenes by
 * index or name, open social links, store volume values in Global and show ads. Interstitial ads
 * are created on each Click and are shown through the OnAdLoaded handler once they finish loading.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
    const string banner = "YOUR_ADMOB_BANNER_UNIT_ID";
    const string gameOverAD = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

    /// <summary>
    /// Current interstitial, replaced on each Click.
    /// </summary>
    InterstitialAd ad; 
    
    public string levelstring;
    public Button prodolgit;
    public GameObject Game;
    public GameObject settings;
    public GameObject exit;
    public GameObject exit2;
    public GameObject working;
    public GameObject mainmenu;
    public GameObject panelTren;
    public GameObject MiniGame;
    public AudioSource FonSounds;

    SaveLevelClass sv = new SaveLevelClass();




    private void Awake()
    {
        if(PlayerPrefs.HasKey("LVL"))//проверка есть ли ключ LVL
        {
            // The stored string is a JSON SaveLevelClass, and its levelstring becomes the level
            // name that GameMenedjer holds when Prodolgite loads the LOADING scene.
            sv = JsonUtility.FromJson<SaveLevelClass>(PlayerPrefs.GetString("LVL"));
            levelstring = sv.levelstring;
            GameMenedjer.levelName = levelstring;
            prodolgit.interactable = true;
        }
        else
        {
            // With no save, the continue button stays disabled, so Prodolgite cannot run without a
            // saved level name.
            prodolgit.interactable = false;
        }
    }
    void Start()
    {
        
    }
    void Update()
    {
        
    }

    public void UnityADS() 
    {
        // The second check initializes and shows only while Unity Ads is not yet initialized, so
        // Initialize and Show run once in one call.
        if(Advertisement.IsReady())
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
            Advertisement.Show();
            Debug.Log("ADS1");

        }
        else
        {
            Debug.Log("NoADS1");
        }

        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
            Advertisement.Show();
            Debug.Log("ADS2");

        }
        else
        {
            Debug.Log("NoADS2");
        }
    }

    /// <summary>
    /// Each click destroys the previous interstitial and creates a new one; the ad is shown from
    /// OnAdLoaded once loading finishes.
    /// </summary>
    public void Click()
    {

        if (ad != null)
        {
            ad.Destroy();
        }
        ad = new InterstitialAd(gameOverAD);
        AdRequest request = new AdRequest.Builder().Build();
        ad.LoadAd(request);
        // OnAdLoaded shows whatever ad the field holds at the moment the load event fires.
        ad.OnAdLoaded += OnAdLoaded;
        ad.OnAdLeavingApplication += OnClickedAd;



    }


    //основные кнопки в меню
    public void StartGame() //Начать игру
    {
        
        // Scene indices follow the build settings order: index 4 is also loaded by Level2, index 3
        // by LoadTren, and index 0 by MainMenu1 and Go.
        SceneManager.LoadScene(4);
        
    }
    public void LoadTren()
    {
        
        SceneManager.LoadScene(3);
       
        
    }
    public void Prodolgite() //продолжить игру
    {
        // Relies on the GameMenedjer.levelName value that Awake set from the save.
        SceneManager.LoadScene("LOADING");
    }

    public void NextLevel()
    {
        
        SceneManager.LoadScene(2);
    }

    public void MainMenu()
    {
        mainmenu.SetActive(true);
    }
    public void MainMenuClose()
    {
        mainmenu.SetActive(false);
    }
    public void MainMenu1()
    {
        SceneManager.LoadScene(0);
       
    }
    public void Settings()
    {
        // Toggles the panel, so one button both opens and closes settings, while SettingsClose
        // only closes it.
        settings.SetActive(!settings.activeSelf);

    }
    public void Exit()
    {
        exit.SetActive(true);
    }
    public void Exit2()
    {
        exit2.SetActive(true);
    }
    public void Quit()
    {
        Application.Quit();
    }
    public void SettingsClose()
    {
        settings.SetActive(false);
    }
    public void ExitClose()
    {
        exit.SetActive(false);
    }
    public void Working()
    {
        working.SetActive(true);
    }
    public void WorkingClose()
    {
        working.SetActive(false);
    }
    public void MiniGames() //Включает панель миниигр
    {
        MiniGame.SetActive(true);
    }
    public void ExitMiniGames()
    {
        // Reloads the scene named menu, which also returns every panel to its starting state.
        SceneManager.LoadScene("menu");
    }
    public void MiniGamesClose() //выключает панель миниигр
    {
        MiniGame.SetActive(false);
    }
    public void GameOn() //включает выбор уровней
    {
        Game.SetActive(true);
    }
    public void GameOnClose() //выключает выбор уровней
    {
        Game.SetActive(false);
    }
    public void NewGame() //выбор уровней
    {
        panelTren.SetActive(true);
    }
    public void NewGameClose() //выключает панель уровней
    {
        panelTren.SetActive(false);
    }
    public void Go()
    {

        SceneManager.LoadScene(0);
    }
    public void Level2()
    {
        SceneManager.LoadScene(4);
    }
    //ссылки
    public void GooglePlay()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter");
    }
    public void Facebook()
    {
        Application.OpenURL("https://www.facebook.com/example.studio");
    }
    public void Instagramm()
    {
        Application.OpenURL("https://www.instagram.com/example.studio/");
    }
    public void Youtube()
    {
        Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
    }


    //Звуки
    public void SetMusic(float value)
    {
        // The value is kept only in the static Global field, not in PlayerPrefs, so it lasts only
        // while the app runs.
        Global.musicLevel = value;
    }

    public void SetSound(float value)
    {
        Global.soundLevel = value;
    }

    /// <summary>
    /// Subscribed in Click; shows the ad currently held in the field.
    /// </summary>
    public void OnAdLoaded(object sender, System.EventArgs args)
    {
        ad.Show();
    }

    /// <summary>
    /// Subscribed to OnAdLeavingApplication in Click and does nothing when it fires.
    /// </summary>
    public void OnClickedAd(object sender, System.EventArgs args)
    {

    }



}
