using UnityEngine;

/// <summary>
/// Shared state flags read by the menus, Timer and Control. The countdown runs only while GameStart
/// is set and neither GamePaused nor Victory is set.
/// </summary>
public class GameLogic : MonoBehaviour
{
	public bool GameStart;
	public bool GamePaused;
	public bool Lost;
	public bool Victory;
	
	private string platform = "null";
	
	// Use this for initialization
	void Start()
	{	
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		platform = "Android";
		    
		// Logs the screen name "LittleWisp:maze_Android_InGame".
		GoogleAnalytics.instance.LogScreen("LittleWisp:maze_" + platform + "_InGame");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
