/*
 * Pauses the game from the in-game menu button. Update works only while GamePaused is false, so
 * once the pause takes effect PauseMenu takes over input. A press over MENU_BUTTON shrinks it to
 * 0.95, and a release over it restores it and calls dogCheck. Pausing hides the in-game UI
 * children, shows the pause menu children, sets up ads, and pauses rather than stops the "SoundOn"
 * audio.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour
{
	private bool isDone;
	
	private GameObject menuButton;
	
	private GameObject dog;
	
	public Camera cam;
	public Camera UIcam;
	
	private int timer = 0;
	
	private bool camScroll = false;
	
	private GameLogic gameLogic;
	
	// Use this for initialization
	void Start ()
	{
		menuButton = GameObject.Find("MENU_BUTTON");
		
		dog = GameObject.Find("dogidle02");
		
		gameLogic = GameObject.Find ("GameLogic").GetComponent<GameLogic> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!gameLogic.GamePaused)
		{
			camCheck ();
			
			mouseInput ();
		}
	}
	
	private void mouseInput()
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = UIcam.ScreenPointToRay (Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
			if(hit.transform == null)
				return;
			
			if(hit.transform.name == "MENU_BUTTON"){
				Debug.Log("clicked");
				menuButton.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
				isDone = true;
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = UIcam.ScreenPointToRay (Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
			if(hit.transform == null)
				return;
			
			if(hit.transform.name == "MENU_BUTTON" && isDone)
			{
				menuButton.transform.localScale = new Vector3(1f, 1f, 1f);
				dogCheck();
				isDone = false;
			}
			
		}
	}

	/// <summary>
	/// With the dog right of x = -3.5, the camera scrolls right first and the pause waits for
	/// camCheck; otherwise the pause happens at once.
	/// </summary>
	private void dogCheck()
	{
		if(dog.transform.position.x > -3.5f)
		{
			camScroll = true;
		}
		else
		{
			gameLogic.GamePaused = true;
			hideIngameUI();
			showPauseMenu();
		}
	}
	
	private void camCheck()
	{
		if(camScroll)
		{
			// Counter values 0 to 19 give 20 moves of 0.2, 4 units in all. The 21st call resets
			// and pauses, and PauseMenu scrolls the same 4 units back left on continue.
			if(timer < 20)
			{
				cam.transform.Translate(Vector3.right * 0.2f);
				timer++;
			}else
			{
				timer = 0;
				camScroll = false;
				gameLogic.GamePaused = true;
				hideIngameUI();
				showPauseMenu();
			}
		}
	}
	
	private void hideIngameUI()
	{
		GameObject inGameUI = GameObject.Find("Ingame");
		foreach (Transform child in inGameUI.transform) {
	    	child.gameObject.SetActive(false);
		}
	}
	
	private void showPauseMenu()
	{
		GameObject pauseMenu = GameObject.Find("PauseMenu");
		foreach (Transform child in pauseMenu.transform) {
	    	child.gameObject.SetActive(true);
		}
		AdMob.createBanner("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_BANNER_ID",AdMobBanner.SmartBanner,AdMobLocation.BottomCenter);
		AdMob.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
			
		if(GameObject.Find("SoundOn").audio.isPlaying)
			GameObject.Find("SoundOn").audio.Pause();
	}
}
