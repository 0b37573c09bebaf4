/*
 * Sets up the Chartboost SDK on Start, then caches the more-apps page and a default-location
 * interstitial so later show calls have them ready.
 */
using UnityEngine;

public class Chartboost_ad : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		Chartboost.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE",
		                "YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE", true);
		
		Chartboost.cacheMoreApps();
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
}
