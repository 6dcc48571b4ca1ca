/*
 * Serializable choice between ordering by date (0) or by comments (1).
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum QSortType2
    {
        Date = 0,
        Comments = 1
    }
}
