using UnityEngine;
using GoogleMobileAds.Api;

public class SawRotate : MonoBehaviour
{
	/// <summary>
	/// Unit id used for each interstitial request made when the player is hit.
	/// </summary>
	private const string gameOverAD = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	private InterstitialAd ad; 
	
	
	private Quaternion originRotation;
    private float angle;
    public GameObject player;
    public GameObject bloodPref;
    public Transform bloodPos;
    // Start is called before the first frame update
    void Start( )
    {
        originRotation = transform.rotation;
    }

    void FixedUpdate( )
    {
        angle += 1f;

        // Turn grows 6 degrees per physics step: 2 from the multiplier, times 3 applications of q;
        // the axis is +Z, the reverse of the assassin circles.
        Quaternion q = Quaternion.AngleAxis( angle * 2, new Vector3( 0, 0, 1 ) );
        transform.rotation = originRotation * q * q;
        transform.rotation *= q;
		
    }
    private void OnTriggerEnter2D( Collider2D other )
    {
        if(other.CompareTag("Player") )
        {
            GameObject blood = Instantiate( bloodPref, bloodPos.transform.position, Quaternion.identity );
            Destroy( blood, 1.5f );
			
			// Each player hit destroys the previous ad, then creates and loads a new one.
			if( ad != null )
			{
				ad.Destroy();
			}
			ad = new InterstitialAd( gameOverAD );
			AdRequest request = new AdRequest.Builder().Build();
			ad.LoadAd(request);
			// The handler is attached after LoadAd, so it relies on loading finishing
			// asynchronously later.
			ad.OnAdLoaded += OnAdLoaded;
			ad.OnAdLeavingApplication += OnClickedAd;
       }
        if ( other.CompareTag("Enemy") )
        {
            GameObject blood = Instantiate( bloodPref, bloodPos.transform.position, Quaternion.identity );
            Destroy( blood, 1.5f );
        }
    }
	
	public void OnAdLoaded( object sender, System.EventArgs args )
	{
		// Earlier ads are destroyed before they load, so the ad in the field is the one that loaded.
		ad.Show(); 
	}
	
	public void OnClickedAd( object sender, System.EventArgs args )
	{
		
	}
	
}
