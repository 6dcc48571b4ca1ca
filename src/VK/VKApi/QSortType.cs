/*
 * Serializable three-way sort: update descending, then creation ascending and descending.
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum QSortType
    {
        UpdateDec = 0,
        CreationInc = 1,
        CreationDec = 2
    }
}
