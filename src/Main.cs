using UnityEngine;

// The game's shared state, read and set by the scripts.
public static class Main
{
	public static bool Its_iOS = Application.platform == RuntimePlatform.IPhonePlayer;
	public static bool SETTING_Music = true;
	// The level played next, from 1.
	public static int Map_played = 1;
	public static int ViewScore;
	public static bool loading;
	// 1 while the achievement icons are on show, 0 when they are hidden.
	public static int ViewAchi;
	// Earned achievements; icon cislo reads Achi[cislo-1].
	public static bool[] Achi = new bool[20];
}
