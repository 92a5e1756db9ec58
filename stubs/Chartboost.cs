// Stand-in for the Chartboost ad service (not rebuilt, no network): an interstitial is only printed.
using UnityEngine;

namespace Chartboost
{
    public static class CBBinding
    {
        public static void init() { }
        public static void showInterstitial(string location) { Engine.Print("ad: interstitial"); }
    }
}
