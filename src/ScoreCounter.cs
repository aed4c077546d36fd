/*
 * Syncs the coin count in GameManager with the "Score" key in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreCounter : MonoBehaviour {
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when no "Score" has been saved.
	/// </summary>
	void Start () {
		GameManager.Instance.CollectedCoins = PlayerPrefs.GetInt ("Score");
	}

	public void gotomenusave(){
		if (PlayerPrefs.GetInt ("Score") < GameManager.Instance.CollectedCoins) {
			PlayerPrefs.SetInt ("Score", GameManager.Instance.CollectedCoins);
		}
		// Together with the check above, any mismatch ends with the stored Score equal to
		// CollectedCoins; for example, stored 50 and collected 30 saves 30.
		if (PlayerPrefs.GetInt ("Score") > GameManager.Instance.CollectedCoins) {
			PlayerPrefs.SetInt ("Score", GameManager.Instance.CollectedCoins);
		}
	}
}
