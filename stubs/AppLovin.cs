// Stand-in for the AppLovin ad SDK: no network and no ads; each call prints what it is told.
using System;

public static class AppLovin
{
    public static void SetSdkKey(string sdkKey) => Console.WriteLine($"AppLovin: SDK key {sdkKey}");

    public static void InitializeSdk() => Console.WriteLine("AppLovin: initialized");

    public static void PreloadInterstitial() => Console.WriteLine("AppLovin: interstitial preloaded");

    public static void SetUnityAdListener(string gameObjectName) => Console.WriteLine($"AppLovin: listener {gameObjectName}");

    public static void ShowInterstitial() => Console.WriteLine("AppLovin: an interstitial shows");
}
