/*
 * Serializable ad filter starting at 1; AllAds equals the other two summed.
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum AdsType
    {
        OnlyTargetAds = 1,
        OnlyDirectAppAds = 2,
        AllAds = 3
    }
}
