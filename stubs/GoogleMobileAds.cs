// Stand-in for the ads plugin: no ad network is here, so it prints what it would do.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public void RequestInterstitial()
    {
        Console.WriteLine("Interstitial requested");
    }

    public void Destroy()
    {
        Console.WriteLine("Interstitial destroyed");
    }
}

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
