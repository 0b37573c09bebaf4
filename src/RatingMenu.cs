/*
 * Handles a rating popup every frame, with no game-state check. A press then release over
 * RATE_BUTTON opens the store review page through the Android plugin and clears isDone. A release
 * over close_popup_x, with no press needed, shows the more-apps ad and loads "MainMenu".
 */
using UnityEngine;

public class RatingMenu : MonoBehaviour
{
	private bool isDone;
	
	public Camera UIcam;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = UIcam.ScreenPointToRay (Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
			// Returning on a miss also skips the release check when press and release land in the
			// same frame.
			if (hit.transform == null)
				return;
			if (hit.transform.name == "RATE_BUTTON") {
				GameObject.Find ("RATE_BUTTON").transform.localScale = new Vector3 (0.95f, 0.95f, 0.95f);
				isDone = true;
			}
		}
		if (Input.GetMouseButtonUp (0)) {
			
			Ray ray = UIcam.ScreenPointToRay (Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
			if (hit.transform == null)
				return;
			
			Debug.Log (hit.transform.name);
			
			if (hit.transform.name == "RATE_BUTTON" && isDone) {
				GameObject.Find ("RATE_BUTTON").transform.localScale = new Vector3 (1f, 1f, 1f);
				
				EtceteraAndroid.openReviewPageInPlayStore (false);
				isDone = false;
			}else if (hit.transform.name == "close_popup_x"){
				endGame();
			}
		}
	}
	private void endGame()
	{
		Chartboost.showMoreApps ();
		Application.LoadLevel ("MainMenu");
	}
}
