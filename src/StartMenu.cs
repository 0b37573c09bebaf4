/*
 * Runs the start screen until GameLogic.GameStart becomes true. Pressing START_BUTTON shrinks it
 * to 0.95 and sets isDone. Releasing over it restores its size and calls startGame, which
 * deactivates the start menu children, activates the in-game UI children and sets GameStart. That
 * ends this script's input and lets Timer count down.
 */
using UnityEngine;

public class StartMenu : MonoBehaviour
{
	private GameLogic gameLogic;
	
	private bool isDone;
	
	public Camera UIcam;
	
	// Use this for initialization
	void Start()
	{
		gameLogic = GameObject.Find ("GameLogic").GetComponent<GameLogic> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!gameLogic.GameStart)
		{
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
			
			if(hit.transform.name == "START_BUTTON"){
				GameObject.Find("START_BUTTON").transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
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
			
			// isDone is not cleared here; the GameStart check in Update stops further clicks
			// instead.
			if(hit.transform.name == "START_BUTTON" && isDone)
			{
				GameObject.Find("START_BUTTON").transform.localScale = new Vector3(1f, 1f, 1f);
				startGame();
			}
			
		}
	}
	
	private void startGame()
	{
		GameObject startMenu = GameObject.Find("GameStartMenu");
		foreach (Transform child in startMenu.transform) {
		    child.gameObject.SetActive(false);
		}
		
		GameObject ingame = GameObject.Find("Ingame");
		foreach (Transform child in ingame.transform) {
		    child.gameObject.SetActive(true);
		}
		
		gameLogic.GameStart = true;
	}
}
