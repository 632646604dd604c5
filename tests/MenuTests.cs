/*
 * Checks the menu buttons through clicks. Menu builds the scene and runs one frame so that each
 * script's Start has run, and then each test clicks and runs frames. Click calls OnMouseDown at
 * once, outside any frame, so whatever a click sets can be checked right after it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state and the scripts' flags are static, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	// The menu as its scene holds it: four buttons, Back hidden.
	internal static void Menu()
	{
		PlayerLoop.Reset();
		GameObject buttonNew = new GameObject("ButtonNew");
		buttonNew.AddComponent<AudioSource>();
		buttonNew.AddComponent<MenuStart>();
		new GameObject("ButtonScore").AddComponent<phpScore>();
		new GameObject("ButtonQuit").AddComponent<MenuQuit>();
		new GameObject("ButtonBack").AddComponent<MenuBack>();
		GameObject.Find("ButtonBack").renderer.enabled = false;
		// Reset does not touch these statics, and other tests set them to true, so the menu's
		// start state is fixed here.
		phpScore.mamData = false;
		Main.Its_iOS = false;
		PlayerLoop.Frame(0.5f);
	}

	internal static bool[] Shown()
	{
		return new[] { "ButtonNew", "ButtonScore", "ButtonQuit", "ButtonBack" }.Select(name => GameObject.Find(name).renderer.enabled).ToArray();
	}

	[Fact]
	public void NewGameLoadsTheLevelAfterTheStartSound()
	{
		Menu();
		Main.SETTING_Music = true;
		Main.Map_played = 3;
		Main.ViewScore = 7;
		Main.loading = false;
		PlayerLoop.Click(GameObject.Find("ButtonNew"));
		Assert.Equal(0, Main.ViewScore);
		Assert.True(Main.loading);
		Assert.True(GameObject.Find("ButtonNew").GetComponents<AudioSource>()[0].isPlaying);
		PlayerLoop.Frame(0.5f);
		PlayerLoop.Frame(0.25f);
		Assert.Null(Application.loadedLevelName);
		PlayerLoop.Frame(0.25f);
		// The level loads only once a full second has passed since the click (0.5 + 0.25 + 0.25),
		// and its name comes from Map_played 3.
		Assert.Equal("level3", Application.loadedLevelName);
	}

	[Fact]
	public void NewGameIsSilentWithMusicOff()
	{
		Menu();
		Main.SETTING_Music = false;
		PlayerLoop.Click(GameObject.Find("ButtonNew"));
		PlayerLoop.Frame(1);
		Assert.False(GameObject.Find("ButtonNew").GetComponents<AudioSource>()[0].isPlaying);
		Assert.NotNull(Application.loadedLevelName);
	}

	[Fact]
	public void QuitAsksToQuitExceptOniOS()
	{
		Menu();
		PlayerLoop.Click(GameObject.Find("ButtonQuit"));
		Assert.True(Application.quitRequested);

		// Its_iOS is set before the frame that runs Start on a fresh button, and Reset clears
		// quitRequested from the first half.
		PlayerLoop.Reset();
		Main.Its_iOS = true;
		GameObject button = new GameObject("ButtonQuit");
		button.AddComponent<MenuQuit>();
		PlayerLoop.Frame(0.5f);
		Assert.False(button.renderer.enabled);
		Assert.False(button.collider.enabled);
		// The click does nothing, since PlayerLoop.Click skips an object whose collider is
		// disabled.
		PlayerLoop.Click(button);
		Assert.False(Application.quitRequested);
	}

	[Fact]
	public void BackLeavesTheScoreBoard()
	{
		Menu();
		phpScore.mamData = true;
		// Sets the state the score board shows: the three buttons hidden and Back shown.
		foreach (string name in new[] { "ButtonNew", "ButtonScore", "ButtonQuit" }) GameObject.Find(name).renderer.enabled = false;
		GameObject.Find("ButtonBack").renderer.enabled = true;
		PlayerLoop.Click(GameObject.Find("ButtonBack"));
		Assert.False(phpScore.mamData);
		Assert.Equal(new[] { true, true, true, false }, Shown());
	}

	[Fact]
	public void ContinueResumesThePausedGame()
	{
		PlayerLoop.Reset();
		GameObject button = new GameObject("ButtonContinue");
		button.AddComponent<NewContinueScript>();
		PlayerLoop.Frame(0.1f);
		MainSkript.StavHry = 1;
		// A timeScale of 0 is the paused game, and the click must set it back to 1.
		Time.timeScale = 0;
		PlayerLoop.Click(button);
		Assert.Equal(0, MainSkript.StavHry);
		Assert.Equal(1, Time.timeScale);
	}
}
