/*
 * Serializable transaction direction filter; zero selects all, 1 to 3 one direction each.
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum TransactionType
    {
        All = 0,
        UserToApp = 1,
        AppToUser = 2,
        UserToUser = 3
    }
}
