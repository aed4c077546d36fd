/*
 * Static helpers that initialise Unity Ads and show at most one ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnitAdAd : MonoBehaviour 
{

	public static bool FuncDone;
    public static void UnitAdInitial()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_GAME_ID", false);
        }
    }
	public static void UnitAdPokaz()
	{
		// FuncDone is set only after Show succeeds, so a call made while no ad is ready can retry
		// later. Nothing shown here resets it.
		if (FuncDone == false)
		{
			if (Advertisement.IsReady())
			{
				Advertisement.Show();
				FuncDone = true;
			}
		}
	}
}
