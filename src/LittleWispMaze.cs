using UnityEngine;

public class LittleWispMaze : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		Application.LoadLevel("GameStart");
	}
}
