/*
 * Runs single level scripts through frames of chosen length and checks what they draw, show or
 * destroy. PlayerLoop.Reset clears the scene and time but not Screen, Main or the scripts'
 * statics, so each test sets the ones it relies on.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void ScorePopupRisesSpeedsUpAndExpires()
	{
		PlayerLoop.Reset();
		Screen.SetResolution(1024, 600, false);
		GameObject popup = new GameObject("ScorePopup");
		scoreUp score = popup.AddComponent<scoreUp>();
		score.customSkin1 = new GUISkin();
		score.customSkin1.label.normal.textColor = new Color(1, 1, 1, 0.5f);
		score.X = 100;
		score.Y = 200;
		score.DX = 8;
		score.DY = -16;
		score.Timeout = 0.25f;
		score.Text = "+50";
		// With init false, a whole second passes with no move and no label, so the popup waits for
		// init.
		PlayerLoop.Frame(1);
		Assert.Equal(100, score.X);
		Assert.Empty(GUI.labels);

		score.init = true;
		PlayerLoop.Frame(0.125f);
		Assert.Equal(new Vector3(101, 198, 0), new Vector3(score.X, score.Y, 0));
		// Two steps of 0.05 s in the frame: x1.1 twice.
		Assert.Equal(9.68f, score.DX, 0.001f);
		Assert.Equal(24, GUI.labels.Count);
		Assert.Equal(new Color(0, 0, 0, 0.1f), GUI.labels[0].color);
		// The last of the 24 labels is the text at the moved spot, and it keeps the skin colour's
		// alpha of 0.5.
		Assert.Equal(new DrawnLabel(new Rect(101, 198, 300, 100), "+50", new Color(1, 0.3f, 0, 0.5f), TextAnchor.UpperLeft), GUI.labels[23]);

		Time.timeScale = 0;
		// A Time.timeScale of 0 makes deltaTime 0, so nothing is drawn and the popup stays.
		PlayerLoop.Frame(0.125f);
		Assert.Empty(GUI.labels);
		Assert.Same(popup, GameObject.Find("ScorePopup"));

		Time.timeScale = 1;
		// Game time since init is now 0.125 + 0 + 0.125 = 0.25 s, which is the Timeout, so the
		// popup is gone after this frame.
		PlayerLoop.Frame(0.125f);
		Assert.Null(GameObject.Find("ScorePopup"));
	}

	[Fact]
	public void AchievementIconsFollowViewAchiAndFade()
	{
		PlayerLoop.Reset();
		Main.ViewAchi = 0;
		// Achi is static and Reset keeps it, so both entries read below are set here.
		Main.Achi[0] = true;
		Main.Achi[1] = false;
		NewAchi earned = new GameObject("Achi1").AddComponent<NewAchi>();
		earned.cislo = 1;
		NewAchi notEarned = new GameObject("Achi2").AddComponent<NewAchi>();
		notEarned.cislo = 2;
		PlayerLoop.Frame(0.1f);
		Assert.False(earned.renderer.enabled);

		Main.ViewAchi = 1;
		PlayerLoop.Frame(0.1f);
		Assert.True(earned.renderer.enabled);
		Assert.False(notEarned.renderer.enabled);

		Main.ViewAchi = 0;
		PlayerLoop.Frame(0.1f);
		Assert.False(earned.renderer.enabled);

		earned.zhasni = true;
		// Forty frames of 0.1 s give 4 s of fading from the material's default alpha of 1.
		for (int i = 0; i < 40; i++) PlayerLoop.Frame(0.1f);
		Assert.True(earned.renderer.material.color.a < 0.5f);
	}

	[Fact]
	public void PictureGetsItsOwnTextureCopy()
	{
		PlayerLoop.Reset();
		Texture art = new Texture { name = "blank" };
		GameObject picture = new GameObject("Picture");
		picture.AddComponent<NewInstantiateScript>().instTextura = art;
		PlayerLoop.Frame(0.1f);
		Assert.Equal("blank", picture.renderer.material.mainTexture.name);
		Assert.NotSame(art, picture.renderer.material.mainTexture);
	}

	[Fact]
	public void InterlacedObjectShowsAfterAHundredthOfASecond()
	{
		PlayerLoop.Reset();
		GameObject late = new GameObject("ShownLate");
		late.renderer.enabled = false;
		late.AddComponent<NewInterlaced_Solution>();
		PlayerLoop.Frame(0.02f);
		// Start ran in the first frame at Time.time 0.02. This frame reaches 0.025, which is too
		// early, and the next reaches 0.035, which is 0.015 s on.
		PlayerLoop.Frame(0.005f);
		Assert.False(late.renderer.enabled);
		PlayerLoop.Frame(0.01f);
		Assert.True(late.renderer.enabled);
	}
}
