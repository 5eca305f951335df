// Stand-in of the game's bridge to an ad network, which is not rebuilt: each request is logged and
// no ad is shown.
using UnityEngine;

public class adsManager : MonoBehaviour
{
    public void StartAds()
    {
        print("ads: started, no ad network here");
    }

    public void RequestBanner()
    {
        print("ads: banner requested, none shown");
    }

    public void RequestInterstitial()
    {
        print("ads: interstitial requested, none shown");
    }
}
