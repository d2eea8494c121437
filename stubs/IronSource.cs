// Stand-in for the IronSource ad SDK, with only the interstitial calls that IronSourceIntegration
// makes. No ad is ever fetched or shown: a load is ready at once, and showing one prints a line.
using System;

public class IronSource
{
	public static readonly IronSource Agent = new IronSource ();
	bool isLoaded;

	public void loadInterstitial ()
	{
		isLoaded = true;
	}

	public bool isInterstitialReady ()
	{
		return isLoaded;
	}

	public void showInterstitial ()
	{
		isLoaded = false;
		Console.WriteLine ("interstitial shown");
	}
}
