/*
 * Manages Chartboost rewarded videos through a static instance set in Awake. Handlers subscribed
 * in OnEnable and removed in OnDisable track whether a video is cached. Completing a video adds 50
 * to the saved Coins count and requests the next video.
 */
using ChartboostSDK;
using UnityEngine;

public class ChartboostScriptGuy : MonoBehaviour
{
	public static ChartboostScriptGuy instance;
	/// <summary>
	/// Starts true, so a video reads as cached before the first cache callback arrives.
	/// </summary>
	public bool ChartBoostVideoCached = true;

	void Awake()
	{
		// Each instance overwrites this on wake, so the last one to wake is the one reachable
		// here.
		instance = this;
	}
	void OnEnable()
	{
		Chartboost.didCacheRewardedVideo += didCacheRewardedVideoChartboost;
		Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideoChartboost;
	}

	// Use this for initialization
	void Start()
	{
		print ("tessss");
		// cache ads
		CacheVideo ();
		Chartboost.cacheMoreApps (CBLocation.Default);
	}



	#region Chartboost Delegate Methods

	#region Start Callbacks

	void didCacheRewardedVideoChartboost(CBLocation location)
	{
		ChartBoostVideoCached = true;
	}

	void didCompleteRewardedVideoChartboost(CBLocation location, int reward)
	{
		// For example, 120 saved coins become 170, and a missing Coins key reads as 0, giving 50.
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins")+50);
		print ("yay");
		ChartBoostVideoCached = false;
		CacheVideo ();
	}
	#endregion
	#endregion

	public void CacheVideo()
	{
		print ("cahced");
		Chartboost.cacheRewardedVideo (CBLocation.Default);
	}

	public void ShowVideoChartboost()
	{
		print ("showvideo");
		Chartboost.cacheRewardedVideo (CBLocation.Default);
		Chartboost.showRewardedVideo (CBLocation.Default);
	}

	public void ShowInterstitialAd()
	{
		Chartboost.showInterstitial (CBLocation.Default);
	}

	public void ShowMoreApps()
	{
		Chartboost.showMoreApps (CBLocation.Default);
	}


	void OnDisable()
	{
		Chartboost.didCacheRewardedVideo -= didCacheRewardedVideoChartboost;
		Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideoChartboost;
	}
}
