/*
 * All three members share -1, so at runtime they cannot be told apart.
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    //https://vk.com/dev/users.search
    public enum VKs
    {
        All = -1,
        CurrentUser = -1,
        Ingnore = -1,
    }
}
