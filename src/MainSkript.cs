// The state of the running game.
public static class MainSkript
{
	// 0 while playing.
	public static int StavHry;
}
