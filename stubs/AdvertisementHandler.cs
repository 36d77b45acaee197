// Stand-in for the ad service: shows no ad, only counts how often the game asked for ads.
public static class AdvertisementHandler
{
	public static int requests;

	public static void EnableAds()
	{
		requests++;
	}
}
