using UnityEngine;

/// <summary>
/// The host's part of the levels: engine scenes are not written and art is blank, so each builder
/// creates in code just the objects that the scripts look up, with the components, tags and cameras
/// they use. Buttons lie in a row at y = 100 before the UI camera, away from the maze.
/// </summary>
public static class Levels
{
	public const string First = "LittleWispMaze";

	public static void Register()
	{
		Engine.Register(First, BuildFirst);
		Engine.Register("GameStart", BuildGameStart);
		Engine.Register("MainMenu", BuildMainMenu);
		Engine.Register("Game", BuildGame);
	}

	static void BuildFirst()
	{
		Make("LittleWispMaze", 0, 0).AddComponent<LittleWispMaze>();
		GameObject ads = Make("Chartboost", 0, 0);
		ads.AddComponent<Chartboost_ad>();
		ads.AddComponent<DontDestroy>();
	}

	static void BuildGameStart()
	{
		GameObject loading = Make("LoadingScreen", 0, 0);
		Make("LoadingText", 0, 0, loading).AddComponent<GUIText>();
		Make("LoadingHint", 0, 0, loading).AddComponent<GUIText>();
		Make("GameStart", 0, 0).AddComponent<GameStart>();
	}

	static void BuildMainMenu()
	{
		Camera ui = Cam("UICamera", 100);
		Button("GameStartButton", 0);
		Button("MoreGamesButton", 2);
		SoundOn(ui, 4);
		Make("MainMenu", 0, 0).AddComponent<MainMenu>().UIcamera = ui;
	}

	static void BuildGame()
	{
		GameObject logic = Make("GameLogic", 0, 0);
		logic.AddComponent<GameLogic>();
		logic.AddComponent<randomWisp>();
		Camera cam = Cam("MainCamera", 0), ui = Cam("UICamera", 100);

		GameObject start = Make("GameStartMenu", 0, 100);
		Button("START_BUTTON", 0, start);
		start.AddComponent<StartMenu>().UIcam = ui;

		GameObject ingame = Make("Ingame", 0, 100);
		Button("Arrow_White_Special_Up", -2, ingame);
		Button("Arrow_White_Special_Down", -4, ingame);
		Button("Arrow_White_Special_Left", -6, ingame);
		Button("Arrow_White_Special_Right", -8, ingame);
		MenuButton menu = Button("MENU_BUTTON", -10, ingame).AddComponent<MenuButton>();
		menu.cam = cam;
		menu.UIcam = ui;
		GameObject time = Make("Time", -12, 100, ingame);
		time.AddComponent<TextMesh>();
		time.AddComponent<Renderer>();
		Timer timer = time.AddComponent<Timer>();
		timer.cam = cam;
		timer.UIcam = ui;
		foreach (Transform child in ingame.transform)
			child.gameObject.SetActive(false);

		GameObject pause = Make("PauseMenu", 0, 100);
		Button("CONTINUE_BUTTON", 2, pause, false);
		Button("RESTART_BUTTON", 4, pause, false);
		Button("MAIN_MENU_BUTTON", 6, pause, false);
		PauseMenu pauseMenu = pause.AddComponent<PauseMenu>();
		pauseMenu.cam = cam;
		pauseMenu.UIcam = ui;

		GameObject lost = Make("LostMenu", 0, 100);
		Button("RETRY_BUTTON", 8, lost, false);
		Button("MAIN_MENU_BUTTON", 10, lost, false);
		LostMenu lostMenu = lost.AddComponent<LostMenu>();
		lostMenu.cam = cam;
		lostMenu.UIcam = ui;

		GameObject victory = Make("VictoryMenu", 0, 100);
		Button("OK_BUTTON", 12, victory, false);
		victory.AddComponent<VictoryMenu>().UIcam = ui;

		GameObject rating = Make("RatingMenu", 0, 100);
		Button("RATE_BUTTON", 14, rating, false);
		Button("close_popup_x", 16, rating, false);
		rating.AddComponent<RatingMenu>().UIcam = ui;

		SoundOn(ui, 18);
		Make("WinAudio", 0, 0).AddComponent<AudioSource>();
		Make("LostAudio", 0, 0).AddComponent<AudioSource>();
		BuildMaze(cam, ui);
	}

	/// <summary>
	/// The dog starts at x = -5 with a wall above, below and to its left; the wisps stand in a row to
	/// its right, past x = 0, and the right wall past the last of them.
	/// </summary>
	static void BuildMaze(Camera cam, Camera ui)
	{
		GameObject dog = Make("dogidle02", -5, 0);
		dog.AddComponent<Collider2D>();
		Animator animator = dog.AddComponent<Animator>();
		animator.defaultState = "Base Layer.Dog_Idle";
		foreach (string run in new[] { "RunUp", "RunDown", "RunLeft", "RunRight" })
			animator.states[run] = "Base Layer.Dog_" + run;
		Control control = dog.AddComponent<Control>();
		control.camera = cam.transform;
		control.UIcam = ui;
		dog.AddComponent<GameEnd>();
		dog.AddComponent<PlayerLogic>();

		for (int i = 1; i <= 4; i++)
			Make("wisp_bob_full" + i, 2 * i, 0).AddComponent<Collider2D>();
		Wall("topCollider", -5, 1.5f);
		Wall("bottomCollider", -5, -1.5f);
		Wall("leftCollider", -6.5f, 0);
		Wall("rightCollider", 10, 0);
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.transform.parent = parent?.transform;
		return o;
	}

	static GameObject Button(string name, float x, GameObject parent = null, bool active = true)
	{
		GameObject button = Make(name, x, 100, parent);
		button.SetActive(active);
		button.AddComponent<Collider2D>();
		return button;
	}

	static Camera Cam(string name, float y)
	{
		GameObject o = Make(name, 0, y);
		o.transform.position = new Vector3(0, y, -10);
		return o.AddComponent<Camera>();
	}

	static void SoundOn(Camera ui, float x)
	{
		GameObject sound = Button("SoundOn", x);
		sound.AddComponent<AudioSource>();
		sound.AddComponent<Renderer>();
		sound.AddComponent<AudioControl>().UIcamera = ui;
	}

	static void Wall(string tag, float x, float y)
	{
		GameObject wall = Make(tag, x, y);
		wall.tag = tag;
		wall.AddComponent<Collider2D>();
	}
}
