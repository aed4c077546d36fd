/*
 * Shows a default Unity ad and logs it, but only when one is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour {

	public void ShowAd(){
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
			Debug.Log("ADS");
		}
	}
}
