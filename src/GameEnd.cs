/*
 * Ends the level in victory when a trigger on this object touches one of four objects matched by
 * exact name. It hides the in-game UI children, shows the victory menu children, swaps the
 * background audio for the win sound, and sets GameLogic.Victory, which halts Timer's countdown.
 */
using UnityEngine;

public class GameEnd : MonoBehaviour
{
	private GameLogic gameLogic;
	
	// Use this for initialization
	void Start ()
	{
		gameLogic = GameObject.Find ("GameLogic").GetComponent<GameLogic> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnTriggerEnter2D(Collider2D collision)
    {
		Debug.Log("collision " + collision.name);
        if (collision.name == "wisp_bob_full1" || collision.name == "wisp_bob_full2" || collision.name == "wisp_bob_full3" || collision.name == "wisp_bob_full4")
		 {
			hideIngameUI();
			showVictoryMenu();
			
			if(GameObject.Find("SoundOn").audio.isPlaying)
				GameObject.Find("SoundOn").audio.Stop();
			if(!GameObject.Find("WinAudio").audio.isPlaying)
				GameObject.Find("WinAudio").audio.Play();
			
			gameLogic.Victory = true;
        }
    }
	
	private void hideIngameUI()
	{
		GameObject inGameUI = GameObject.Find("Ingame");
		// Only the children are deactivated, so "Ingame" itself stays active; GameObject.Find
		// skips inactive objects, and other scripts look this object up again by name.
		foreach (Transform child in inGameUI.transform) {
	    	child.gameObject.SetActive(false);
		}
	}
	
	private void showVictoryMenu()
	{
		GameObject victoryMenu = GameObject.Find("VictoryMenu");
		foreach (Transform child in victoryMenu.transform) {
	    	child.gameObject.SetActive(true);
		}
	}
}
