/*
 * Serializable creation sort where 0 means descending, unlike the date sorts.
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum NSortType
    {
        CreationDec = 0,
        CreationInc = 1
    }
}
