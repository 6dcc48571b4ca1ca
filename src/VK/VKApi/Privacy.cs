/*
 * Serializable visibility level from 0 to 3, plus -1 for default.
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum Privacy
    {
        Default = -1,
        All = 0,
        Friends = 1,
        FnFs = 2,
        OnlyMe = 3
    }
}
