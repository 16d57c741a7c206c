// Stand-in for the StartApp ad SDK, an ad service that can't be had here: it writes what it would do.
namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void showAd()
		{
			System.Console.WriteLine("ad shown");
		}
		public static void loadAd()
		{
			System.Console.WriteLine("ad loaded");
		}
	}
}
