/*
 * Wraps older platform methods (user info, activity status and history, and news) as static calls.
 * Each builds a semicolon-separated 'name:value' list and passes it to JSCore.Api with the
 * callback's bare method name. getUserInfo and getUserInfoEx assemble identical lists and differ
 * only in the method string. The activity methods send a single value, except getNews, which sends
 * up to three.
 */
using UnityEngine;
using VK.Core;

namespace VK.VKApi
{
	/// <summary>
	/// Устаревшие методы.
	/// </summary>
	internal static class VKObsolete
	{
		public static void getUserInfo(string api_id, string sig, string v, string format, int test_mode, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// api_id, sig and v are always sent. format and test_mode drop out when empty or "-1".
			string myparams = "api_id:" + api_id +
			                  ";sig:" + sig +
			                  ";v:" + v +
			                  (format.ToString() == string.Empty || format.ToString() == "-1" ? string.Empty : ";format:" + format) +
			                  (test_mode.ToString() == string.Empty || test_mode.ToString() == "-1" ? string.Empty : ";test_mode:" + test_mode);
			JSCore.Api("getUserInfo", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void getUserInfoEx(string api_id, string sig, string v, string format, int test_mode, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = "api_id:" + api_id +
			                  ";sig:" + sig +
			                  ";v:" + v +
			                  (format.ToString() == string.Empty || format.ToString() == "-1" ? string.Empty : ";format:" + format) +
			                  (test_mode.ToString() == string.Empty || test_mode.ToString() == "-1" ? string.Empty : ";test_mode:" + test_mode);
			JSCore.Api("getUserInfoEx", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void activityget(int uid, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// uid -1 sends an empty list, leaving the choice of user to the called method.
			string myparams = uid.ToString() == string.Empty || uid.ToString() == "-1" ? string.Empty : "uid:" + uid;
			JSCore.Api("activity.get", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void activityset(string text, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// text is escaped and always sent, so an empty string still sends the key.
			string myparams = "text:" + JSCore.EscapeParam(text);
			JSCore.Api("activity.set", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void activitygetHistory(int uid, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = uid.ToString() == string.Empty || uid.ToString() == "-1" ? string.Empty : "uid:" + uid;
			JSCore.Api("activity.getHistory", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void activitygetNews(string timestamp, int offset, int count, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// Every value is optional, and timestamp is a string that must not be null. timestamp
			// "T", offset -1 and count 10 give 'timestamp:T;count:10'.
			string myparams = (timestamp.ToString() == string.Empty || timestamp.ToString() == "-1" ? string.Empty : "timestamp:" + timestamp) +
			                  (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset) +
			                  (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count);
			JSCore.Api("activity.getNews", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}
	}
}
