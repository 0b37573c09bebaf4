using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of shared/jobs.md, in its order.</summary>
public class JobTests : GameTest
{
	const string Right = "Arrow_White_Special_Right";

	[Fact]
	public void LaunchSetsLandscapeHidesTheLoadingTextAndKeepsChartboost()
	{
		Run("frames 1");
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		GUIText[] texts = Any("LoadingScreen").transform.Cast<Transform>().Select(t => t.gameObject.guiText).ToArray();
		Run("frames 1");
		Assert.All(texts, t => Assert.False(t.enabled));
		Assert.Equal(1, Printed("level MainMenu loaded"));
		Run("click GameStartButton");
		Assert.True(Active("Chartboost"));
		Assert.Equal(1, Printed("Chartboost: set up"));
	}

	[Fact]
	public void MainMenuLogsShowsABannerAndItsButtonsAct()
	{
		Run("frames 3");
		Assert.Equal(1, Printed("screen logged: LittleWisp:maze_Android_Main Menu"));
		Assert.Equal(1, Printed("interstitial cached"));
		Assert.Equal(1, Printed("banner shown"));
		Run("click MoreGamesButton");
		Assert.Equal(1, Printed("more-apps page shown"));
		Run("click GameStartButton");
		Assert.Equal(1, Printed("banner removed"));
		Assert.Equal(1, Printed("level Game loaded"));
	}

	[Fact]
	public void SoundToggleFlipsTheListenerAndTheSetting()
	{
		Run("frames 3");
		Assert.Equal("true", PlayerPrefs.GetString("SoundOn"));
		Assert.False(AudioListener.pause);
		Assert.Equal(0.4f, AudioListener.volume);
		Assert.True(Playing("SoundOn"));
		Run("click SoundOn");
		Assert.Equal("false", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Any("SoundOn").renderer.enabled);
		Run("click SoundOn");
		Assert.Equal("true", PlayerPrefs.GetString("SoundOn"));
		Assert.False(AudioListener.pause);
		Assert.True(Any("SoundOn").renderer.enabled);
	}

	[Fact]
	public void StartButtonSwapsTheMenusAndLeavesOneWisp()
	{
		StartRound();
		Assert.False(Active("START_BUTTON"));
		Assert.True(Active("Arrow_White_Special_Up") && Active("MENU_BUTTON") && Active("Time"));
		Assert.True(Logic.GameStart);
		Assert.Equal(1, Printed("screen logged: LittleWisp:maze_Android_InGame"));
		Assert.Single(Enumerable.Range(1, 4), i => Active("wisp_bob_full" + i));
	}

	[Fact]
	public void ArrowMovesTheDogAndTheCameraFollowsPastZero()
	{
		StartRound();
		Animator animator = Any("dogidle02").GetComponent<Animator>();
		Run("down " + Right, "frames 1");
		Assert.Equal(-4.6, X("dogidle02"), 3);
		Assert.Equal("Base Layer.Dog_RunRight", animator.state);
		Run("up " + Right);
		Assert.Equal("Base Layer.Dog_Idle", animator.state);
		Run("hold " + Right + " 23");
		Assert.Equal(0.2, X("dogidle02"), 3);
		Assert.Equal(0, X("MainCamera"), 3);
		Run("hold " + Right + " 1");
		Assert.Equal(0.6, X("dogidle02"), 3);
		Assert.Equal(0.4, X("MainCamera"), 3);
	}

	[Fact]
	public void CountdownRunsFromNinetySecondsToTheLostMenu()
	{
		StartRound();
		TextMesh text = Any("Time").GetComponent<TextMesh>();
		Assert.Equal("01:30", text.text);
		Run("frames 50");
		Assert.Equal("01:29", text.text);
		Assert.True(Playing("SoundOn"));
		Forget();
		Run("frames 4500");
		Assert.True(Logic.Lost && Active("RETRY_BUTTON"));
		Assert.False(Active("MENU_BUTTON"));
		Assert.Equal(0, X("MainCamera"), 3);
		Assert.False(Playing("SoundOn"));
		Assert.True(Playing("LostAudio"));
		Assert.Equal(1, Printed("banner shown"));
		Assert.Equal("", text.text);
	}

	[Fact]
	public void LostMenuRetriesOrGoesToTheMainMenu()
	{
		StartRound();
		Run("frames 4560");
		Forget();
		Run("click nothing", "click RETRY_BUTTON");
		Assert.Equal(0, Printed("Exception"));
		Assert.Equal(1, Printed("banner removed"));
		Assert.Equal(1, Printed("level Game loaded"));
		Run("frames 1", "click START_BUTTON", "frames 4560");
		Forget();
		Run("click MAIN_MENU_BUTTON");
		Assert.NotEqual(0, Printed("banner removed"));
		Assert.NotEqual(0, Printed("interstitial shown"));
		Assert.Equal(1, Printed("level MainMenu loaded"));
	}

	[Fact]
	public void MenuButtonPausesAtOnceWithTheDogAtItsStart()
	{
		StartRound();
		Forget();
		Run("click MENU_BUTTON");
		Assert.True(Logic.GamePaused && Active("CONTINUE_BUTTON"));
		Assert.False(Active("MENU_BUTTON"));
		Assert.Equal(0, X("MainCamera"), 3);
		Assert.Equal(1, Printed("banner shown"));
		Assert.Equal(1, Printed("interstitial requested"));
		Assert.False(Playing("SoundOn"));
	}

	[Fact]
	public void PauseMenuContinuesWithMusicRestartsOrLeaves()
	{
		StartRound();
		Run("click MENU_BUTTON");
		Forget();
		Run("click CONTINUE_BUTTON");
		Assert.False(Logic.GamePaused || Active("CONTINUE_BUTTON"));
		Assert.True(Active("MENU_BUTTON"));
		Assert.Equal(0, X("MainCamera"), 3);
		Assert.Equal(1, Printed("banner removed"));
		Assert.True(Playing("SoundOn"));
		Run("click MENU_BUTTON", "click RESTART_BUTTON");
		Assert.Equal(1, Printed("level Game loaded"));
		Run("frames 1", "click START_BUTTON", "click MENU_BUTTON", "click MAIN_MENU_BUTTON", "frames 1");
		Assert.Equal(1, Printed("interstitial shown"));
		Assert.Equal(1, Printed("level MainMenu loaded"));
		Assert.Equal(1, Printed("interstitial cached"));
	}

	[Fact]
	public void ReachingTheWispWinsAndStopsTheCountdown()
	{
		StartRound();
		Run("hold " + Right + " 70");
		Assert.True(Logic.Victory && Active("OK_BUTTON"));
		Assert.False(Active("MENU_BUTTON"));
		Assert.False(Playing("SoundOn"));
		Assert.True(Playing("WinAudio"));
		Run("frames 4600");
		Assert.False(Logic.Lost || Active("RETRY_BUTTON"));
	}

	[Fact]
	public void VictoryOkCountsAndGoesToTheMainMenu()
	{
		StartRound();
		Run("hold " + Right + " 70");
		Forget();
		Run("click OK_BUTTON");
		Assert.Equal(1, PlayerPrefs.GetInt("RateCount", 0));
		Assert.Equal(1, Printed("more-apps page shown"));
		Assert.Equal(1, Printed("level MainMenu loaded"));
	}

	[Fact]
	public void RatingPopupComesAtTheFifthCountThenRatesOrCloses()
	{
		PlayerPrefs.SetInt("RateCount", 5);
		StartRound();
		Run("hold " + Right + " 70");
		Forget();
		Run("click OK_BUTTON");
		Assert.Equal(0, PlayerPrefs.GetInt("RateCount", 0));
		Assert.True(Active("RATE_BUTTON"));
		Assert.False(Active("OK_BUTTON"));
		Run("click RATE_BUTTON");
		Assert.Equal(1, Printed("store review page opened"));
		Assert.Equal(0, Printed("level MainMenu loaded"));
		Run("click close_popup_x");
		Assert.Equal(1, Printed("more-apps page shown"));
		Assert.Equal(1, Printed("level MainMenu loaded"));
	}
}
