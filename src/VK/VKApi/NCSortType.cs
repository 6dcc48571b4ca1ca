/*
 * Serializable date sort order: 0 ascending, 1 descending, like ASortType.
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum NCSortType
    {
        DateInc = 0,
        DateDec = 1
    }
}
