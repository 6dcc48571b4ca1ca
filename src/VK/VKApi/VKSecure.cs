/*
 * Wraps the server-side secure methods of the VK API as static calls that each flatten their
 * arguments into one string of name:value pairs joined by semicolons. Each call passes that string
 * to JSCore.Api together with the API method name and the name of the callback's method. The
 * callback itself is never invoked here; only its method name is passed on. Optional arguments are
 * dropped from the string when their text is empty or "-1", so callers use those values to mean
 * "not set". The methods share no state and can be called in any order.
 */
using System;
using VK.Core;

namespace VK.VKApi
{
    internal static class VKSecure 
    {
        public static void SecureSendNotification(string timestamp, int random, string uids, string message, ResponseCallback callback)
		{
			// Remove(0, 5) drops the first five characters of the MethodInfo text, and the
			// Substring below cuts at the first '(' so only the bare method name is sent. For a
			// void handler, "Void OnSend(System.String)" becomes "OnSend(System.String)" and then
			// "OnSend". Every method in this class repeats this step.
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // Only message goes through JSCore.EscapeParam; timestamp and uids are inserted as
	           // given, so they must not contain the ';' separator.
	           string p = "timestamp:" + timestamp + ";random:" + random + ";uids:" + uids + ";message:" + JSCore.EscapeParam(message);
	           JSCore.Api("secure.sendNotification", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureSaveAppStatus(string timestamp, int random, int uid, string status, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // All four pairs are required here, and status is escaped before it is appended.
	           string p = "timestamp:" + timestamp + ";random:" + random + ";uid:" + uid + ";status:" + JSCore.EscapeParam(status);
	           JSCore.Api("secure.saveAppStatus", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureGetAppStatus(string timestamp, int random, int uid, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           string p = "timestamp:" + timestamp + ";random:" + random + ";uid:" + uid;
	           JSCore.Api("secure.getAppStatus", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureGetAppBalance(string timestamp, int random, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // Only the timestamp and random pairs are sent, since this call takes no user id.
	           string p = "timestamp:" + timestamp + ";random:" + random;
	           JSCore.Api("secure.getAppBalance", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureGetBalance(string timestamp, int random, int uid, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           string p = "timestamp:" + timestamp + ";random:" + random + ";uid:" + uid;
	           JSCore.Api("secure.getBalance", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureWithdrawVotes(string timestamp, int random, int uid, int votes, int test_mode, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // Only -1 omits test_mode, because int text is never empty. With uid=7, votes=10
	           // and test_mode=-1 the string ends "uid:7;votes:10"; with test_mode=0 it ends
	           // "votes:10;test_mode:0".
	           string p = "timestamp:" + timestamp + ";random:" + random + ";uid:" + uid + ";votes:" + votes + ((test_mode.ToString() == string.Empty || test_mode.ToString() == "-1") ? string.Empty : ";test_mode:" + test_mode);
	           JSCore.Api("secure.withdrawVotes", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureGetTransactionsHistory(string timestamp, int random, TransactionType type, int uid_from, int uid_to, string date_from, string date_to, int limit, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // Each filter is appended only when its text is neither empty nor "-1". With
	           // uid_from=-1, uid_to=5, limit=20, empty dates and a type whose text is "-1", the
	           // result is "timestamp:T;random:R;uid_to:5;limit:20". Calling ToString on a null
	           // date string throws, so pass an empty string to omit a date.
	           string p = "timestamp:" + timestamp + ";random:" + random + ((type.ToString() == string.Empty || type.ToString() == "-1") ? string.Empty : ";type:" + type) + ((uid_from.ToString() == string.Empty || uid_from.ToString() == "-1") ? string.Empty : ";uid_from:" + uid_from) + ((uid_to.ToString() == string.Empty || uid_to.ToString() == "-1") ? string.Empty : ";uid_to:" + uid_to) + ((date_from.ToString() == string.Empty || date_from.ToString() == "-1") ? string.Empty : ";date_from:" + date_from) + ((date_to.ToString() == string.Empty || date_to.ToString() == "-1") ? string.Empty : ";date_to:" + date_to) + ((limit.ToString() == string.Empty || limit.ToString() == "-1") ? string.Empty : ";limit:" + limit);
	           JSCore.Api("secure.getTransactionsHistory", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureAddRating(string timestamp, int random, int uid, int rate, string message, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // Unlike in the notification calls, message is optional here: an empty or "-1"
	           // message is left out, and any other value is escaped.
	           string p = "timestamp:" + timestamp + ";random:" + random + ";uid:" + uid + ";rate:" + rate + ((message.ToString() == string.Empty || message.ToString() == "-1") ? string.Empty : ";message:" + JSCore.EscapeParam(message));
	           JSCore.Api("secure.addRating", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureSetCounter(string timestamp, int random, int uid, int counter, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // Both uid and counter are always sent, so 0 and -1 are passed through as numbers.
	           string p = "timestamp:" + timestamp + ";random:" + random + ";uid:" + uid + ";counter:" + counter;
	           JSCore.Api("secure.setCounter", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureGetSMSHistory(string timestamp, int random, int uid, string date_from, string date_to, int limit, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // Here uid is optional: with uid=-1 the uid pair is left out entirely, while in
	           // SecureSendSMSNotification it is always sent.
	           string p = "timestamp:" + timestamp + ";random:" + random + ((uid.ToString() == string.Empty || uid.ToString() == "-1") ? string.Empty : ";uid:" + uid) + ((date_from.ToString() == string.Empty || date_from.ToString() == "-1") ? string.Empty : ";date_from:" + date_from) + ((date_to.ToString() == string.Empty || date_to.ToString() == "-1") ? string.Empty : ";date_to:" + date_to) + ((limit.ToString() == string.Empty || limit.ToString() == "-1") ? string.Empty : ";limit:" + limit); 
	           JSCore.Api("secure.getSMSHistory", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureSendSMSNotification(string timestamp, int random, int uid, string message, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // Both uid and the escaped message are required and always appended.
	           string p = "timestamp:" + timestamp + ";random:" + random + ";uid:" + uid + ";message:" + JSCore.EscapeParam(message);
	           JSCore.Api("secure.sendSMSNotification", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureGetSMS(string timestamp, int random, int uid, string date_from, string date_to, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // Applies the same filters as SecureGetSMSHistory but without a limit.
	           string p = "timestamp:" + timestamp + ";random:" + random + ((uid.ToString() == string.Empty || uid.ToString() == "-1") ? string.Empty : ";uid:" + uid) + ((date_from.ToString() == string.Empty || date_from.ToString() == "-1") ? string.Empty : ";date_from:" + date_from) + ((date_to.ToString() == string.Empty || date_to.ToString() == "-1") ? string.Empty : ";date_to:" + date_to); 
	           JSCore.Api("secure.getSMS", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureSetLanguageValue(string api_id, string sig, string v, string timestamp, int random, string key, string value, string locale, string description, string format, int test_mode, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // Unlike the other methods, api_id, sig and v are supplied by the caller and placed
	           // first in the parameter string. The key is required and inserted unescaped, while
	           // value and description are escaped. Locale, format and test_mode are added only
	           // when set.
	           string p = "api_id:" + api_id + ";sig:" + sig + ";v:" + v + ";timestamp:" + timestamp + ";random:" + random + ";key:" + key + ";value:" + JSCore.EscapeParam(value) + ((locale.ToString() == string.Empty || locale.ToString() == "-1") ? string.Empty : ";locale:" + locale) + ((description.ToString() == string.Empty || description.ToString() == "-1") ? string.Empty : ";description:" + JSCore.EscapeParam(description)) + ((format.ToString() == string.Empty || format.ToString() == "-1") ? string.Empty : ";format:" + format) + ((test_mode.ToString() == string.Empty || test_mode.ToString() == "-1") ? string.Empty : ";test_mode:" + test_mode);
	           JSCore.Api("secure.setLanguageValue", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
                
		public static void SecureDeleteLanguageValue(string api_id, string sig, string v, string timestamp, int random, string key, string format, int test_mode, ResponseCallback callback)
		{
			string methodName = callback.Method.ToString().Remove(0, 5);
	           // The key is always sent. Format and test_mode are appended only when their text is
	           // neither empty nor "-1", so test_mode=0 still adds ";test_mode:0".
	           string p = "api_id:" + api_id + ";sig:" + sig + ";v:" + v + ";timestamp:" + timestamp + ";random:" + random + ";key:" + key + ((format.ToString() == string.Empty || format.ToString() == "-1") ? string.Empty : ";format:" + format) + ((test_mode.ToString() == string.Empty || test_mode.ToString() == "-1") ? string.Empty : ";test_mode:" + test_mode);
	           JSCore.Api("secure.deleteLanguageValue", p, methodName.Substring(0, methodName.IndexOf('(')));
		}
    }
}
