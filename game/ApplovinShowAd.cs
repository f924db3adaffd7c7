/*
 * On wake, caches a Chartboost interstitial, initializes AppLovin and preloads its interstitial,
 * then shows that interstitial immediately only when the loaded scene is Menu.
 */
using UnityEngine;
using ChartboostSDK;

public class ApplovinShowAd : MonoBehaviour
{
	void Awake()
	{
		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		Chartboost.cacheInterstitial (CBLocation.Default);
		print ("Cached");
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();
		// AppLovin callbacks are addressed to this object by its name.
		AppLovin.SetUnityAdListener (this.gameObject.name);
		if (Application.loadedLevelName == "Menu")
		{
			print ("ad");
			ShowAd ();
		}

	}

	void ShowAd()
	{
		print ("show");
		AppLovin.ShowInterstitial ();
	}

	void ShowAdChartboost()
	{
		print ("show1");
		Chartboost.showInterstitial (CBLocation.Default);
	}
}
