/*
 * Runs the main menu. Start logs a Google Analytics screen view, locks landscape, finds both
 * buttons, caches a Chartboost interstitial if none is cached and creates an AdMob smart banner at
 * bottom center. Update treats a press and its release as one click. A press on a button grows it
 * to scale 2 and sets isDone. A release over a button while isDone is set grows that button to 2.1
 * and acts: start loads Game and more-games shows Chartboost's more-apps page.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	private bool isDone;
	
	private GameObject gameStartButton;
	private GameObject moreGamesButton;
	
	public Camera UIcamera;
	
	string platform = "null";

	// Use this for initialization
	void Start () 
	{
		platform = "Android";
		
		// platform is fixed just above, so the logged screen name is "LittleWisp:maze_Android_Main
		// Menu".
		GoogleAnalytics.instance.LogScreen("LittleWisp:maze_"+platform+"_Main Menu");
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		gameStartButton = GameObject.Find("GameStartButton");
		moreGamesButton = GameObject.Find("MoreGamesButton");
		
		//capturing the interstitial earlier
		if (!Chartboost.hasCachedInterstitial(CBLocation.Default))
		{
			Chartboost.cacheInterstitial(CBLocation.Default);
		}
		
		AdMob.createBanner("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_BANNER_UNIT_ID", AdMobBanner.SmartBanner, AdMobLocation.BottomCenter);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray r = UIcamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast(r.origin, r.direction);
			// An early return on a miss also skips the release check below for that frame.
			if(hit.transform == null)
				return;

			if(hit.transform.name == "GameStartButton")
			{
				gameStartButton.transform.localScale = new Vector3(2, 2, 2);

				isDone = true;
			}
			else if(hit.transform.name == "MoreGamesButton")
			{
				moreGamesButton.transform.localScale = new Vector3(2, 2, 2);

				isDone = true;
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
			Ray r = UIcamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast(r.origin, r.direction);
			if(hit.transform == null)
				return;

			// isDone is cleared only after an action runs, so pressing one button and releasing on
			// the other still acts on the second.
			if(hit.transform.name == "GameStartButton" && isDone == true)
			{
				gameStartButton.transform.localScale = new Vector3(2.1f, 2.1f, 2.1f);
				
				// Start creates a new banner each time this scene loads, so it is removed before
				// switching to Game.
				AdMob.destroyBanner();
				
				Application.LoadLevel("Game");
				
				isDone = false;
			}
			else if(hit.transform.name == "MoreGamesButton" && isDone == true)
			{
				moreGamesButton.transform.localScale = new Vector3(2.1f, 2.1f, 2.1f);
				
				Chartboost.showMoreApps();
				
				isDone= false;
			}
		}
	}
}
