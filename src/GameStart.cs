using UnityEngine;

public class GameStart : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		GameObject thegameobject = GameObject.Find("LoadingScreen");
		foreach(Transform child in thegameobject.transform) 
		{
			child.gameObject.guiText.enabled = false;
		}
		
		Application.LoadLevel("MainMenu");
	}
}
