// A plain stand-in for the Appodeal ad SDK, which is not rebuilt here: no ad is fetched or shown.
// It remembers the ad types it was initialised with and records each ad it "shows", so a host can
// print it; a rewarded video counts as watched to the end.
using System.Collections.Generic;

namespace AppodealAds.Unity.Api
{
    /// <summary>Told when a rewarded video has been watched to the end.</summary>
    public interface IRewardedVideoAdListener
    {
        void OnVideoFinished();
    }

    public class Appodeal
    {
        public const int INTERSTITIAL = 1;
        public const int REWARDED_VIDEO = 128;

        /// <summary>Each ad type shown, in order, for a host to print and clear.</summary>
        public static readonly List<int> shown = new List<int>();
        /// <summary>The ad types fetched and ready; initialize fetches them at once, and a test may clear them as not yet loaded.</summary>
        public static int loaded;
        static IRewardedVideoAdListener rewardedVideoListener;

        public static void initialize(string appKey, int adTypes) { loaded |= adTypes; }

        public static bool isLoaded(int adTypes) { return adTypes != 0 && (loaded & adTypes) == adTypes; }

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener) { rewardedVideoListener = listener; }

        public static bool show(int adTypes)
        {
            if (!isLoaded(adTypes))
                return false;
            shown.Add(adTypes);
            if (adTypes == REWARDED_VIDEO && rewardedVideoListener != null)
                rewardedVideoListener.OnVideoFinished();
            return true;
        }
    }
}
