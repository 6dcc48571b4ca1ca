/*
 * Serializable choice between sorting by date (0) and by duration (1).
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum SortType
    {
        Date = 0,
        Duration = 1
    }
}
