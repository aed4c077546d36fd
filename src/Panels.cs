using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class Panels : MonoBehaviour {
	public GameObject tp;
	public GameObject tp2;
	public GameObject tp3;
	AudioSource chek;
	private const string gameOverAD = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	private InterstitialAd ad;

	void Start () {
		chek = GetComponent<AudioSource> ();
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
			tp.SetActive (true);
			// Play stays frozen until a close method or a scene load sets timeScale back to 1.
			Time.timeScale = 0f;
		}
	}


	public void ClosePanel(){
		tp.SetActive (false);
		Time.timeScale = 1f;
	}

	public void ClosePanel2(){
		tp2.SetActive (false);
		Time.timeScale = 1f;
	}

	public void ClosePanel3(){
		tp3.SetActive (false);	
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Steps through the three panels in order, keeping play frozen between them.
	/// </summary>
	public void NextPanel(){
		tp.SetActive (false);
		tp2.SetActive (true);
		Time.timeScale = 0f;
	}
	public void NextNextPanel(){
		tp2.SetActive(false);
		tp3.SetActive (true);
		Time.timeScale = 0f;
	}

	public void StartGame(){
		Time.timeScale = 1f;
		SceneManager.LoadScene (2);
	}

	public void Menu(){
		Time.timeScale = 1f;
		SceneManager.LoadScene (0);
	}

	/// <summary>
	/// Normal time is restored before loading because timeScale is global and survives scene loads.
	/// </summary>
	public void Level2()
	{
		tp.SetActive (false);
		Time.timeScale = 1f;
		SceneManager.LoadScene (4);
	}
	public void Level3()
	{
		Time.timeScale = 1f;
		SceneManager.LoadScene (6);
		tp.SetActive (false);
	}

	public void LOADEDSCENE()
	{
		Time.timeScale = 1f;
		SceneManager.LoadScene ("LOADING");

		// LoadScene only takes effect later, so this object still creates and requests the
		// interstitial before it unloads; an earlier one of this object is destroyed first.
		if (this.ad != null) {
			this.ad.Destroy ();
		}
		this.ad = new InterstitialAd(gameOverAD);
		AdRequest request = new AdRequest.Builder().Build();
		this.ad.LoadAd(request);
		ad.OnAdLoaded += OnAdLoaded;
		ad.OnAdLeavingApplication += OnClickedAd;

	}

	/// <summary>
	/// The ad shows as soon as it loads, whatever scene is current by then.
	/// </summary>
	public void OnAdLoaded(object sender, System.EventArgs args)
	{
		ad.Show();
	}

	public void OnClickedAd(object sender, System.EventArgs args)
	{
	}

}
