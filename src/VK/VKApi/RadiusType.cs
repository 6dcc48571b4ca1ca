/*
 * Serializable search radius choice; values start at 1 and grow with distance.
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum RadiusType
    {
        _100m = 1,
        _800m = 2,
        _6km = 3,
        _50km = 4
    }
}
