/*
 * Runs the score button against a real HTTP exchange, either with a ScoreServer on localhost:80
 * serving a temporary file or with no server at all. ClickScoreAndWait sleeps 10 ms between
 * frames, for up to 500 of them, so the request can finish on its own thread before the next frame
 * checks it.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using UnityEngine;
using Xunit;

public class ScoreBoardTests
{
	// Clicks ButtonScore and runs frames until its request is answered.
	static void ClickScoreAndWait(Func<bool> answered)
	{
		PlayerLoop.Click(GameObject.Find("ButtonScore"));
		for (int i = 0; i < 500 && !answered(); i++)
		{
			Thread.Sleep(10);
			PlayerLoop.Frame(0.01f);
		}
	}

	[Fact]
	public void ScoreButtonShowsTheServersTable()
	{
		string table = Path.GetTempFileName();
		// The server sorts by score, so the board lists Boris, Anna, Cyril.
		File.WriteAllLines(table, new[] { "Anna 120", "Boris 300", "Cyril 50" });
		HttpListener server = ScoreServer.Start(table);
		try
		{
			MenuTests.Menu();
			Screen.SetResolution(1280, 768, false);
			ClickScoreAndWait(() => phpScore.mamData);
			Assert.Equal(new[] { false, false, false, true }, MenuTests.Shown());
			PlayerLoop.Frame(0.01f);
			// At 1280x768 the board is not scaled and is centred 128 px to the right.
			Assert.Equal(new[] {
				new DrawnLabel(new Rect(410, 171, 50, 400), "1.\n2.\n3.\n", Color.black, TextAnchor.UpperRight),
				new DrawnLabel(new Rect(480, 171, 300, 400), "Boris\nAnna\nCyril\n", Color.black, TextAnchor.UpperLeft),
				new DrawnLabel(new Rect(690, 171, 160, 400), "300\n120\n50\n", Color.black, TextAnchor.UpperRight),
				new DrawnLabel(new Rect(409, 170, 50, 400), "1.\n2.\n3.\n", Color.white, TextAnchor.UpperRight),
				new DrawnLabel(new Rect(479, 170, 300, 400), "Boris\nAnna\nCyril\n", Color.white, TextAnchor.UpperLeft),
				new DrawnLabel(new Rect(689, 170, 160, 400), "300\n120\n50\n", Color.white, TextAnchor.UpperRight),
			}, GUI.labels);
			// An empty table shows an empty board.
			File.WriteAllText(table, "");
			// Cleared so that the wait below waits for the new answer instead of ending at once.
			phpScore.mamData = false;
			ClickScoreAndWait(() => phpScore.mamData);
			PlayerLoop.Frame(0.01f);
			Assert.Equal(6, GUI.labels.FindAll(label => label.text == "").Count);
		}
		finally
		{
			// Runs even when an assertion fails, so the listener on port 80 is stopped before
			// other tests.
			server.Stop();
			File.Delete(table);
		}
	}

	[Fact]
	public void FailedRequestPrintsItsErrorAndLeavesTheMenu()
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		// Debug.Log writes to Console, so the lines the script prints land in log.
		Console.SetOut(log);
		try
		{
			MenuTests.Menu();
			// The reachability line comes first, then the error.
			ClickScoreAndWait(() => log.ToString().Split('\n').Length > 2);
		}
		finally
		{
			Console.SetOut(console);
		}
		// No server listens here, so the request fails with a refused connection, and that message
		// reaches the log.
		Assert.Contains("refused", log.ToString());
		Assert.False(phpScore.mamData);
		Assert.Equal(new[] { true, true, true, false }, MenuTests.Shown());
		Assert.Empty(GUI.labels);
	}
}
