// Stand-in for the Chartboost ad SDK (ChartboostSDK): no network and no ads. Caching succeeds at once,
// and a shown rewarded video counts as watched to the end.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        readonly string name;

        CBLocation(string name) => this.name = name;

        public override string ToString() => name;
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> videos = new HashSet<CBLocation>();

        public static event Action<CBLocation> didCacheRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;

        public static void cacheInterstitial(CBLocation location) { }

        public static void showInterstitial(CBLocation location) => Console.WriteLine($"Chartboost: interstitial at {location}");

        public static void cacheMoreApps(CBLocation location) { }

        public static void showMoreApps(CBLocation location) => Console.WriteLine($"Chartboost: more apps at {location}");

        public static void cacheRewardedVideo(CBLocation location)
        {
            videos.Add(location);
            didCacheRewardedVideo?.Invoke(location);
        }

        /// <summary>Plays a kept video to the end and uses it up; no dashboard sets a reward here, so it is 0.</summary>
        public static void showRewardedVideo(CBLocation location)
        {
            if (!videos.Remove(location))
                return;
            Console.WriteLine($"Chartboost: rewarded video at {location}");
            didCompleteRewardedVideo?.Invoke(location, 0);
        }
    }
}
