/*
 * Flags enum of user fields, each a single bit from 1 << 0 to 1 << 19, so fields combine with |;
 * Default is 0, with no bits set.
 */
using System;

namespace VK.VKApi
{
    [Flags]
    [Serializable]
    public enum UsrFields
    {
        Default     = 0,
        uid         = 1 << 0,
        first_name  = 1 << 1,
        last_name   = 1 << 2,
        nickname    = 1 << 3,
        domain      = 1 << 4,
        sex         = 1 << 5,
        bdate       = 1 << 6,
        city        = 1 << 7,
        country     = 1 << 8,
        timezone    = 1 << 9,
        photo       = 1 << 10,
        photo_medium = 1 << 11,
        photo_big   = 1 << 12,
        has_mobile  = 1 << 13,
        rate        = 1 << 14,
        contacts    = 1 << 15,
        education   = 1 << 16,
        photo_rec   = 1 << 17,
        online      = 1 << 18,
        /// <summary>
        /// The highest bit, 1 &lt;&lt; 19, is 524288, so all twenty fields together fit easily in
        /// an int.
        /// </summary>
        lists       = 1 << 19
    }
}
