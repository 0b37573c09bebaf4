/*
 * Handles the victory screen's OK button with a press and release raycast through UIcam. A press
 * shrinks the button to 0.95 and sets isDone. A release while isDone is set restores scale 1 and
 * checks the "RateCount" preference. At 5 it resets the count to 0, activates RatingMenu's
 * children and deactivates VictoryMenu's children. Otherwise it adds one and endGame shows
 * Chartboost's more-apps page and loads MainMenu.
 */
using UnityEngine;

public class VictoryMenu : MonoBehaviour {
	
	private bool isDone;
	public Camera UIcam;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButtonDown(0))
		{
			Ray r = UIcam.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast(r.origin, r.direction);
			if(hit.transform == null)
				return;

			if(hit.transform.name == "OK_BUTTON")
			{
				GameObject.Find("OK_BUTTON").transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
				isDone = true;
			}
			
		}
		if(Input.GetMouseButtonUp(0))
		{
			Ray r = UIcam.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast(r.origin, r.direction);
			if(hit.transform == null)
				return;
			Debug.Log(hit.transform.name);

			if(hit.transform.name == "OK_BUTTON" && isDone == true)
			{
				GameObject.Find("OK_BUTTON").transform.localScale = new Vector3(1f, 1f, 1f);
				
				// Starting with nothing stored (0), releases one to five raise the count to 5 and
				// each ends the game; the sixth sees 5, resets the count and shows the rating box
				// instead.
				if(PlayerPrefs.GetInt("RateCount", 0) == 5)
				{
					PlayerPrefs.SetInt("RateCount", 0);
					showRateBox();
					hideVictoryMenu();
				}
				else
				{
					PlayerPrefs.SetInt("RateCount", PlayerPrefs.GetInt("RateCount", 0) + 1);
					endGame();
				}
			}
		}
	}

	void hideVictoryMenu()
	{
		GameObject victoryMenu = GameObject.Find("VictoryMenu");
		// Only the children are switched off, so the VictoryMenu object itself stays active.
		foreach(Transform child in victoryMenu.transform)
		{
			child.gameObject.SetActive(false);
		}
	}

	void showRateBox()
	{
		GameObject ratingMenu = GameObject.Find("RatingMenu");
		foreach(Transform child in ratingMenu.transform)
		{
			child.gameObject.SetActive(true);
		}
	}

	void endGame()
	{
		Chartboost.showMoreApps();
		Application.LoadLevel("MainMenu");
	}
}
