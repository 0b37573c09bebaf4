/*
 * Counts down from 90 seconds and writes the time as mm:ss to the "Time" object's TextMesh on
 * frames when the game is started, unpaused and not won. Once time reaches zero and the game is
 * not lost, each frame runs camCheck and then dogCheck. These end in the lost state either at once
 * or after scrolling the camera right 4 units over 20 frames. The lost state stops both blocks and
 * hands input to LostMenu.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
	public float time;
	
	private GameLogic gameLogic;
	
	public Camera cam;
	public Camera UIcam;
	
	private GameObject timer;
	
	private int timer2 = 0;
	
	private GameObject dog;
	
	private bool camScroll = false;
	
	// Use this for initialization
	void Start()
	{
		gameLogic = GameObject.Find ("GameLogic").GetComponent<GameLogic> ();
		
		dog = GameObject.Find ("dogidle02");
		
		timer = GameObject.Find("Time");
		
		time = 90;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!gameLogic.GamePaused && gameLogic.GameStart && !gameLogic.Victory)
		{
			// Determine the number of minutes and seconds
		    string minutes, seconds;
		    // For example, time 75.4 gives Floor(1.26) = 1 and Floor(15.4) = 15, shown as "01:15".
		    // The text is written before the decrement, so it shows the time at the start of the
		    // frame.
		    minutes = Mathf.Floor(time / 60).ToString("00");
		    seconds = Mathf.Floor(time % 60).ToString("00");
			
		    // Assign the countdown timer variable the value from our countdown variable.
		    timer.GetComponent<TextMesh>().text = (minutes + ":" + seconds);
			
		    // Run a countdown timer using Time.deltaTime.
		    time -= Time.deltaTime;
		}	
		
		if(!gameLogic.Lost && gameLogic.GameStart && !gameLogic.Victory && time <= 0)
		{
			camCheck ();
			dogCheck();
		}
	}
	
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
			showLostMenu();
		}
	}
	
	private void camCheck()
	{
		if(camScroll)
		{
			if(timer2 < 20)
			{
				renderer.enabled = false;
				cam.transform.Translate(Vector3.right * 0.2f);
				timer2++;
			}else
			{
				timer2 = 0;
				camScroll = false;
				gameLogic.GamePaused = true;
				hideIngameUI();
				showLostMenu();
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
	
	private void showLostMenu()
	{
		GameObject lostMenu = GameObject.Find("LostMenu");
		foreach (Transform child in lostMenu.transform) {
	    	child.gameObject.SetActive(true);
		}
		
		if(GameObject.Find("SoundOn").audio.isPlaying)
			GameObject.Find("SoundOn").audio.Stop();
		if(!GameObject.Find("LostAudio").audio.isPlaying)
			GameObject.Find("LostAudio").audio.Play();
		
		AdMob.createBanner("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_BANNER_ID",AdMobBanner.SmartBanner,AdMobLocation.BottomCenter);
		
		// Clears this object's own TextMesh, which is separate from the "Time" object updated in
		// Update.
		gameObject.GetComponent<TextMesh>().text = string.Empty;
		
		gameLogic.Lost = true;
	}
}
