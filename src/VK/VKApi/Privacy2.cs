/*
 * Serializable three-member access setting numbered 0 to 2, with All last.
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum Privacy2
    {
        OnlyLeaders = 0,
        OnlyMembers = 1,
        All = 2
    }
}
