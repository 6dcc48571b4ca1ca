using System;
using VK.Core;

namespace VK.VKApi
{
    /// <summary>
    /// Users VKAPI methods.
    /// </summary>
    public static class VKUsers
    {
        #region
        /// <summary>
        /// Checks whether a user installed the application.
        /// </summary>
        /// <param name="uid">ID of the user about whom information is requested.</param>
        /// <param name="callback">
        /// Object that must implement ResponseCallback. 
        /// </param>
        public static void IsAppUser(int uid, ResponseCallback callback) 
        {
            // Same name extraction as elsewhere: "Void OnReply(System.String)" becomes "OnReply",
            // and only that name goes to the bridge.
            string methodName = callback.Method.ToString().Remove(0, 5);
            // -1 stands for "no user given". The call then goes out with no parameters at all
            // rather than as "uid:-1".
            if (uid == -1)
            {
                JSCore.Api("isAppUser", string.Empty, methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.Api("isAppUser", "uid:" + uid, methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        
		
		/// <summary>
        /// Returns information about users.
        /// </summary>
        /// <param name="users">
        /// List of user IDs (no more 1000 users at a time).
        /// IDs or short domains should be submitted separated by commas.
        /// </param>
		/// <param name="fields">Profile fields to return.</param>
		/// <param name="nameCase">Case for declension of user name and surname.</param>
        /// <param name="callback">
        /// Object that must implement ResponseCallback. 
        /// </param>
        public static void GetProfiles(string users, UsrFields fields, NameCase nameCase, ResponseCallback callback, params bool[] useDomains) 
        {
			string methodName = callback.Method.ToString().Remove(0, 5);
			// The optional flag picks the key. No flag, or false, sends the list as "uids:", and
			// true sends it as "domains:". Fields and name case equal to 0 are omitted. Combined
			// field names print as "A, B", so spaces are removed to send "A,B".
			string p = ((useDomains.Length == 0 || (useDomains.Length != 0 && !useDomains[0])) ? "uids:" : "domains:") + users + ((int)fields == 0 ? string.Empty : ";fields:" + fields.ToString().Replace(" ", string.Empty)) + ((int)nameCase == 0 ? string.Empty : ";name_case:" + nameCase);
            JSCore.Api("getProfiles", p, methodName.Substring(0, methodName.IndexOf('(')));
        }
		
		/// <summary>
        /// Returns the current user balance in votes.
        /// </summary>
        /// <param name="callback">
        /// Object that must implement ResponseCallback. 
        /// </param>
        public static void GetUserBalance(ResponseCallback callback) 
        {
            string methodName = callback.Method.ToString().Remove(0, 5);
            JSCore.Api("getUserBalance", string.Empty, methodName.Substring(0, methodName.IndexOf('(')));
        }
		
		/// <summary>
        /// Return user settings.
        /// </summary>
        /// <param name="callback">
        /// Object that must implement ResponseCallback. 
        /// </param>
        public static void GetUserSettings(ResponseCallback callback) 
        {
            string methodName = callback.Method.ToString().Remove(0, 5);
            JSCore.Api("getUserSettings", string.Empty, methodName.Substring(0, methodName.IndexOf('(')));
        }
		
		/// <summary>
        /// Returns a list of communities to which a user belongs.
        /// </summary>
        /// <param name="callback">
        /// Object that must implement ResponseCallback. 
        /// </param>
        public static void GetGroups(ResponseCallback callback) 
        {
            string methodName = callback.Method.ToString().Remove(0, 5);
            JSCore.Api("getGroups", string.Empty, methodName.Substring(0, methodName.IndexOf('(')));
        }
		
		/// <summary>
        /// Returns full information about communities to which a user belongs.
        /// </summary>
        /// <param name="callback">
        /// Object that must implement ResponseCallback. 
        /// </param>
        public static void GetGroupsFull(ResponseCallback callback) 
        {
            string methodName = callback.Method.ToString().Remove(0, 5);
            JSCore.Api("getGroupsFull", string.Empty, methodName.Substring(0, methodName.IndexOf('(')));
        }
		#endregion
    }
}
