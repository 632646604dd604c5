/*
 * Lists the impression error codes as an enum with explicit integer values, where 7 has no named
 * member.
 */
namespace ChartboostSDK
{
    /***
     * Chartboost impression error enum
     * */

    public enum CBImpressionError
	{
		Internal = 0,
		InternetUnavailable = 1,
		TooManyConnections = 2,
		WrongOrientation = 3,
		FirstSessionInterstitialsDisabled = 4,
		NetworkFailure = 5,
		NoAdFound = 6,
		ImpressionAlreadyVisible = 8,
		NoHostActivity = 9,
		UserCancellation = 10,
	};
}
