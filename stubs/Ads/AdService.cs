// Stand-in for the ad service (namespace SelteMex, beside the game's rewarded-ad callback): no ads are
// served here, so an interstitial is only logged.
using UnityEngine;

namespace SelteMex
{
    public static class AdService
    {
        public static void ShowInterstitial()
        {
            Debug.Log("Interstitial ad shown");
        }
    }
}
