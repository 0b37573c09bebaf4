/*
 * Locks landscape orientation, disables the GUIText of each child of LoadingScreen, then loads the
 * MainMenu scene.
 */
using UnityEngine;

public class GameStart : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		GameObject loadingScreen = GameObject.Find("LoadingScreen");
		foreach(Transform child in loadingScreen.transform) 
		{
			child.gameObject.guiText.enabled = false;
		}
		
		Application.LoadLevel("MainMenu");
	}
}
