/*
 * Serializable two-value sort order: date ascending (0) or descending (1).
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum ASortType
    {
        DateInc = 0,
        DateDec = 1
    }
}
