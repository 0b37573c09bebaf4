/*
 * Tests that drive the game with scripted input commands passed to Run, then check printed lines,
 * object positions, pause flags and audio state. Each assertion depends on the state left by the
 * Run calls before it, so their order matters.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void ReleaseWithoutAPressDoesNothingAndEmptySpaceIsIgnored()
	{
		// A release over the start button with no press before it, and clicks on empty space, must
		// not load the level.
		Run("frames 3", "down nothing", "up GameStartButton", "click nothing");
		Assert.Equal(0, Printed("level Game loaded"));
		Run("click GameStartButton", "frames 1", "click nothing", "click START_BUTTON", "hold nothing 2", "click MENU_BUTTON", "click nothing");
		Assert.Equal(1, Printed("level Game loaded"));
		Assert.True(Logic.GamePaused);
		Assert.Equal(0, Printed("Exception"));
	}

	[Fact]
	public void WallBlocksOnlyItsDirectionUntilTheDogLeavesIt()
	{
		StartRound();
		Run("hold Arrow_White_Special_Left 5");
		Assert.Equal(-5.6, X("dogidle02"), 3);
		Run("hold Arrow_White_Special_Up 5");
		Assert.Equal(0.6, Any("dogidle02").transform.position.y, 3);
		Run("hold Arrow_White_Special_Down 6");
		Assert.Equal(-0.6, Any("dogidle02").transform.position.y, 3);
		// The left wall still blocks leftward moves after the dog goes down, so x stays at -5.6
		// while y rises from -0.6 to -0.4.
		Run("hold Arrow_White_Special_Right 0", "hold Arrow_White_Special_Left 0", "hold Arrow_White_Special_Up 0");
		Assert.Equal(-5.6, X("dogidle02"), 3);
		Assert.Equal(-0.4, Any("dogidle02").transform.position.y, 3);
	}

	[Fact]
	public void PastMinusThreePointFiveMenusOpenAfterTheCameraScroll()
	{
		StartRound();
		Run("hold Arrow_White_Special_Right 8", "click MENU_BUTTON", "frames 20");
		Assert.Equal(4, X("MainCamera"), 3);
		Assert.False(Logic.GamePaused);
		// The pause takes effect one frame after the 20-frame camera scroll.
		Run("frames 1");
		Assert.True(Logic.GamePaused && Active("CONTINUE_BUTTON"));
		Run("click CONTINUE_BUTTON", "frames 20");
		Assert.Equal(0, X("MainCamera"), 3);
		Assert.True(Logic.GamePaused);
		Run("frames 1");
		Assert.False(Logic.GamePaused);
		// The round is lost between 4480 and 4520 frames after resuming.
		Run("frames 4480");
		Assert.False(Logic.Lost);
		Run("frames 40");
		Assert.True(Logic.Lost && Active("RETRY_BUTTON"));
		Assert.Equal(4, X("MainCamera"), 3);
	}

	[Fact]
	public void SoundChoiceIsReadBackOnTheNextStart()
	{
		Run("frames 3", "click SoundOn");
		// Restarting the first level reads the sound choice back, so a muted choice leaves the
		// listener paused at volume zero.
		Engine.Start(Levels.First);
		Run("frames 3");
		Assert.True(AudioListener.pause);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Any("SoundOn").renderer.enabled || Playing("SoundOn"));
		Run("click SoundOn");
		Assert.True(Playing("SoundOn"));
		Engine.Start(Levels.First);
		Run("frames 3");
		Assert.False(AudioListener.pause);
		Assert.Equal(0.4f, AudioListener.volume);
		Assert.True(Any("SoundOn").renderer.enabled && Playing("SoundOn"));
	}
}
