using UnityEngine;

/// <summary>
/// Interstitial ads: one is loaded at start and after each one shown. None is shown while
/// GameManager.removeAds is set.
/// </summary>
public class IronSourceIntegration : MonoBehaviour {

	private static IronSourceIntegration _instance = null;
	public static IronSourceIntegration SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(IronSourceIntegration)) as IronSourceIntegration;
			}
			return _instance;
		}
	}
	void Start () {
		IronSource.Agent.loadInterstitial();
	}
	public void ShowInterstitialButtonClicked () {
		if (GameManager.SharedInstance.removeAds) {
			return;
		}
		if (IronSource.Agent.isInterstitialReady()) {
			IronSource.Agent.showInterstitial();
		}
		IronSource.Agent.loadInterstitial();
	}
}
