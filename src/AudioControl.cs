/*
 * Keeps global audio muted until a "SoundOn" player preference is read, then applies it. A stored
 * "true" unpauses the listener at volume 0.4, shows this object's renderer and plays its
 * AudioSource, and a stored "false" keeps audio muted and hides the renderer. On a left-click
 * release, a 2D raycast through UIcamera that hits an object named "SoundOn" flips the stored
 * preference, the listener state and that object's renderer.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour {
	
	bool soundOn;
	public Camera UIcamera;
	bool isDone;
	string soundSetting;
	int counter = 0;
	
	bool hasFocus = true;

	// Use this for initialization
	void Awake()
	{
		// Muting in Awake means nothing is heard before Start has read the preference.
		AudioListener.pause = true;
		AudioListener.volume = 0;
	}
	void Start () 
	{
		counter = 0;
		AudioListener.pause = true;
		AudioListener.volume = 0;
		
		soundSetting = PlayerPrefs.GetString("SoundOn", "notSet");
		Debug.Log("1");
		if (PlayerPrefs.GetString("SoundOn") == "true")
		{
			AudioListener.pause = false;
			AudioListener.volume = 0.4f;
			if (renderer)
				renderer.enabled = true;
			Debug.Log("2");
			
			audio.Play();
		}
		else if(PlayerPrefs.GetString("SoundOn") == "false")
		{
			AudioListener.pause = true;
			AudioListener.volume = 0;
			if (renderer)
				renderer.enabled = false;
			Debug.Log("3");
		}
		// soundSetting was read with a "notSet" default, so this runs only when no value was
		// stored and neither branch above matched; the preference is then written as "true" and
		// sound starts.
		if(soundSetting == "notSet")
		{
			PlayerPrefs.SetString("SoundOn", "true");
			
			soundSetting = PlayerPrefs.GetString("SoundOn", "notSet");
			
			AudioListener.pause = false;
			AudioListener.volume = 0.4f;
			if (renderer)
				renderer.enabled = true;
			
			Debug.Log("4");
			
			audio.Play();
			
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonUp(0))
		{
			Ray r = UIcamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast(r.origin,r.direction);
			if(hit.transform == null)
				return;
			// The stored value sets the direction, and the else-if makes one click toggle once.
			if(hit.transform.name == "SoundOn" && PlayerPrefs.GetString("SoundOn") == "true")
			{
				GameObject sound = GameObject.Find("SoundOn");
				soundOn = false;
				AudioListener.pause = true;
				AudioListener.volume = 0;
				if (sound.renderer)
					sound.renderer.enabled = false;
				
				PlayerPrefs.SetString("SoundOn", "false");
				Debug.Log("5");
			}
			else if(hit.transform.name == "SoundOn" && PlayerPrefs.GetString("SoundOn") == "false")
			{
				Debug.Log("hit sound button");
				GameObject sound = GameObject.Find("SoundOn");
				soundOn = true;
				if (sound.renderer)
					sound.renderer.enabled = true;
				AudioListener.pause = false;
				AudioListener.volume = 0.4f;

				PlayerPrefs.SetString("SoundOn", "true");
				Debug.Log("6");
				// Checking isPlaying first means a clip that is already running is not restarted.
				if(!audio.isPlaying)
					audio.Play();
			}
		}
	}
}
