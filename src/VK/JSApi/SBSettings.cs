using System;

namespace VK.JSApi
{

    // For context == games: also you can pass bit mask field instead of settings field.
    // For context == site: In this case you can pass array of separate bits instead of bit mask.

    [Flags]
    [Serializable]
    public enum SBSettings
    {
        All 		= 0,
        Notice 		= 1,
        Friends 	= 2,
        Photos 		= 4,
        Audio 		= 8,
        Video 		= 16,
        Matches 	= 32,
        Questions 	= 64,
        Wiki 		= 128,
        LeftMenu 	= 256,
        WallPublishing = 512,
        Status 		= 1024,
        Notes 		= 2048
    }
}
