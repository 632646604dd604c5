// Stand-in for the Chartboost ad SDK: no ad is ever shown here.
namespace ChartboostSDK
{
	public class Chartboost
	{
		public static bool isImpressionVisible() { return false; }
	}
}
