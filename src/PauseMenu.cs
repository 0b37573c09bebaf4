/*
 * Runs the pause screen on each frame GamePaused is true, with continue, restart and main menu
 * buttons using the same press-then-release pattern as the other menus. Restart and main menu
 * destroy the banner and load a scene. Continue calls dogCheck, which unpauses either at once or
 * after scrolling the camera 4 units left over 20 frames. It then hides the pause menu children,
 * restores the in-game UI children, destroys the banner and replays "SoundOn" if it is not
 * playing. Once GamePaused is false, this script goes idle and MenuButton and Control resume.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
	private GameObject dog;
	
	public Camera cam;
	public Camera UIcam;
	
	private bool isDone;
	
	private int timer = 0;
	
	private bool camScroll = false;
	
	private GameLogic gameLogic;
	
	// Use this for initialization
	void Start ()
	{
		dog = GameObject.Find("dogidle02");
		
		gameLogic = GameObject.Find ("GameLogic").GetComponent<GameLogic> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(gameLogic.GamePaused)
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
			
			if(hit.transform.name == "CONTINUE_BUTTON"){
				GameObject.Find("CONTINUE_BUTTON").transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
				isDone = true;
			}
			else if(hit.transform.name == "RESTART_BUTTON")
			{
				GameObject.Find("RESTART_BUTTON").transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
				isDone = true;
			}
			else if(hit.transform.name == "MAIN_MENU_BUTTON")
			{
				GameObject.Find("MAIN_MENU_BUTTON").transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
				isDone = true;
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = UIcam.ScreenPointToRay (Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
			if(hit.transform == null)
				return;
			
			Debug.Log(hit.transform.name);
			
			if(hit.transform.name == "CONTINUE_BUTTON" && isDone)
			{
				GameObject.Find("CONTINUE_BUTTON").transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
				// Only continue clears isDone, because the other two buttons leave the scene.
				dogCheck();
				isDone = false;
			}else if(hit.transform.name == "RESTART_BUTTON" && isDone)
			{
				GameObject.Find("RESTART_BUTTON").transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
				AdMob.destroyBanner ();
				Application.LoadLevel("Game");
			}else if(hit.transform.name == "MAIN_MENU_BUTTON" && isDone)
			{
				GameObject.Find("MAIN_MENU_BUTTON").transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
				AdMob.destroyBanner ();
				Chartboost.showInterstitial(CBLocation.Default);
				Application.LoadLevel("MainMenu");
			}
		}
	}
	
	private void dogCheck()
	{
		// Control does not run while paused, so the dog is where it was when MenuButton made the
		// same test. The leftward scroll here therefore offsets that script's rightward one.
		if(dog.transform.position.x > -3.5f)
		{
			camScroll = true;
		}
		else
		{
			gameLogic.GamePaused = false;
			hidePauseMenu();
			showIngameUI();
		}
	}
	
	private void camCheck()
	{
		if(camScroll)
		{
			if(timer < 20)
			{
				cam.transform.Translate(Vector3.left * 0.2f);
				timer++;
			}else
			{
				timer = 0;
				camScroll = false;
				gameLogic.GamePaused = false;
				hidePauseMenu();
				showIngameUI();
			}
		}
	}
	
	private void showIngameUI()
	{
		// The Find call needs "Ingame" itself to be active, which holds because the hiding code
		// deactivates only its children.
		GameObject inGameUI = GameObject.Find("Ingame");
		foreach (Transform child in inGameUI.transform) {
	    	child.gameObject.SetActive(true);
		}
	}
	
	private void hidePauseMenu()
	{
		GameObject pauseMenu = GameObject.Find("PauseMenu");
		foreach (Transform child in pauseMenu.transform) {
	    	child.gameObject.SetActive(false);
		}
		AdMob.destroyBanner ();
		if(!GameObject.Find("SoundOn").audio.isPlaying)
			GameObject.Find("SoundOn").audio.Play();
	}
}
