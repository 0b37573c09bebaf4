/*
 * Runs the lost screen's two buttons on each frame that GameLogic.Lost is true. A press over a
 * button grows it to 1.25 and sets isDone. A release over either button then scales it to 1.3,
 * destroys the ad banner and loads "Game"; for the main menu it shows an interstitial first and
 * loads "MainMenu".
 */
using UnityEngine;

public class LostMenu : MonoBehaviour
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
		if(gameLogic.Lost)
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
			
			if(hit.transform.name == "RETRY_BUTTON"){
				GameObject.Find("RETRY_BUTTON").transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
				isDone = true;
			}
			else if(hit.transform.name == "MAIN_MENU_BUTTON")
			{
				GameObject.Find("MAIN_MENU_BUTTON").transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
				isDone = true;
			}
		}
		// isDone is not tied to one button, so pressing one and releasing over the other still
		// fires the other. It is never cleared, because either release leaves the scene.
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = UIcam.ScreenPointToRay (Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
			if(hit.transform == null)
				return;
			
			Debug.Log(hit.transform.name);
			
			if(hit.transform.name == "RETRY_BUTTON" && isDone)
			{
				GameObject.Find("RETRY_BUTTON").transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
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
		if(dog.transform.position.x > -3.5f)
		{
			camScroll = true;
		}else
			gameLogic.GamePaused = false;
	}
	
	/// <summary>
	/// When camScroll is set, moves the camera 0.2 left per frame for 20 frames, 4 units in all. On
	/// the 21st call it resets the counter and clears GamePaused.
	/// </summary>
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
			}
		}
	}
}
