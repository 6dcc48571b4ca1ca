/*
 * Declares a serializable callback that takes one string and returns nothing.
 */
using System;

namespace VK.Core
{

    [Serializable]
    public delegate void ResponseCallback(string s);
}
