// The host's part: builds the scene in code, as the engine would load it, and runs the player
// loop of the engine stand-in, clicking the objects named on the command line in order.
using System;
using System.Linq;
using System.Threading;
using UnityEngine;

Screen.SetResolution(1280, 768, false);
GameObject buttonNew = new GameObject("ButtonNew");
AudioSource startSound = buttonNew.AddComponent<AudioSource>();
buttonNew.AddComponent<MenuStart>();
GameObject buttonScore = new GameObject("ButtonScore");
buttonScore.AddComponent<phpScore>().scoreboardSkin = new GUISkin();
GameObject buttonQuit = new GameObject("ButtonQuit");
buttonQuit.AddComponent<MenuQuit>();
GameObject buttonBack = new GameObject("ButtonBack");
buttonBack.AddComponent<MenuBack>();
buttonBack.renderer.enabled = false;
GameObject buttonContinue = new GameObject("ButtonContinue");
buttonContinue.AddComponent<NewContinueScript>();
GameObject achievement = new GameObject("Achievement");
achievement.AddComponent<NewAchi>().cislo = 1;
GameObject popup = new GameObject("ScorePopup");
scoreUp score = popup.AddComponent<scoreUp>();
score.customSkin1 = new GUISkin();
score.X = 480;
score.Y = 300;
score.DY = -40;
score.Text = "+100";
score.Timeout = 0.5f;
score.init = true;
GameObject picture = new GameObject("Picture");
// Blank placeholder for the picture's art.
picture.AddComponent<NewInstantiateScript>().instTextura = new Texture { name = "blank" };
GameObject shownLate = new GameObject("ShownLate");
shownLate.AddComponent<NewInterlaced_Solution>();
shownLate.renderer.enabled = false;
GameObject[] scene = { buttonNew, buttonScore, buttonQuit, buttonBack, buttonContinue, achievement, popup, picture, shownLate };

Run("start");
foreach (string name in args)
{
	PlayerLoop.Click(GameObject.Find(name));
	Run("after " + name);
}

// About a second of frames at 50 a second, then what the player shows.
void Run(string title)
{
	for (int i = 0; i < 50; i++)
	{
		PlayerLoop.Frame(0.02f);
		Thread.Sleep(20);
	}
	Console.WriteLine(title + ":");
	Console.WriteLine("  shown: " + string.Join(", ", scene.Where(g => GameObject.Find(g.name) == g && g.renderer.enabled).Select(g => g.name)));
	foreach (DrawnLabel label in GUI.labels)
	{
		Console.WriteLine("  label at " + label.rect.x + "," + label.rect.y + ": " + label.text.Replace("\n", " | "));
	}
	Console.WriteLine("  level loaded: " + (Application.loadedLevelName ?? "none") + ", start sound: " + startSound.isPlaying + ", quit asked: " + Application.quitRequested);
}
