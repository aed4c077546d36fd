/*
 * Runs a three-step tutorial of panels that pauses play while shown. The Player entering the
 * trigger shows tp and sets timeScale to 0. NextPanel and NextNextPanel move on to tp2 and tp3 and
 * keep time at 0. Any close method hides its panel and restores timeScale to 1. StartGame and Menu
 * also restore time before loading scenes 2 and 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PanelsGame : MonoBehaviour {
	public GameObject tp;
	public GameObject tp2;
	public GameObject tp3;
	AudioSource chek;
	void Start () {
		chek = GetComponent<AudioSource> ();
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
			tp.SetActive (true);
			// Time stays stopped until a ClosePanel method, StartGame or Menu runs.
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
		
}
