// Stand-in for TsAdsManager, the ad and rating service: it prints what it would show and does
// nothing else.
public static class TsAdsManager
{
	public static void ShowChartboost ()
	{
		System.Console.WriteLine("TsAdsManager: an ad would show here");
	}

	public static void RateUs ()
	{
		System.Console.WriteLine("TsAdsManager: the rating page would open here");
	}
}
