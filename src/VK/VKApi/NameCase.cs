/*
 * Serializable selector of six name forms, where zero is the default.
 */
using System;

namespace VK.VKApi
{
    [Serializable]
    public enum NameCase
    {
        nom_Default = 0,
        gen = 1,
        dat = 2,
        acc = 3,
        ins = 4,
        abl = 5
    }
}
