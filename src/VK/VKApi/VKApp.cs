/*
 * Wraps the application methods (stored variables, high scores, user score, messages, server time,
 * ads and the menu name) as static calls. Each call builds a 'name:value' list joined by ';' and
 * passes it to JSCore.Api together with a fixed method string. Every method reduces its callback
 * to a bare method name through reflection, and only that name is forwarded, not the delegate.
 * Optional integers left at -1 are dropped from the list, and free-text values go through
 * JSCore.EscapeParam first. No state is kept between calls.
 */
using UnityEngine;
using VK.Core;

namespace VK.VKApi
{
	/// <summary>
	/// Методы для работы с играми и приложениями.
	/// </summary>
	internal static class VKApp
	{
		/// <summary>
		/// key is always sent. user_id and session are added only when they are not -1; an int's
		/// ToString is never empty, so -1 is the only value that drops them. For key 7, user_id -1
		/// and session 2 the list is 'key:7;session:2'.
		/// </summary>
		public static void GetVariable(int key, int user_id, int session, ResponseCallback callback)
		{
			// MethodInfo.ToString gives the return type, a space, the name and the parameter list.
			// Dropping five characters strips a 'Void ' prefix, and the Substring before '(' keeps
			// only the name, so 'Void OnVar(System.String)' becomes 'OnVar'. A null callback
			// throws NullReferenceException here, before anything is sent.
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = "key:" + key +
			                  (user_id.ToString() == string.Empty || user_id.ToString() == "-1" ? string.Empty : ";user_id:" + user_id) +
			                  (session.ToString() == string.Empty || session.ToString() == "-1" ? string.Empty : ";session:" + session);
			JSCore.Api("getVariable", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		/// <summary>
		/// count is always sent right after key. For key 10, count 3, user_id 42 and session -1 the
		/// list is 'key:10;count:3;user_id:42'.
		/// </summary>
		public static void GetVariables(int key, int count, int user_id, int session, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = "key:" + key +
			                  ";count:" + count +
			                  (user_id.ToString() == string.Empty || user_id.ToString() == "-1" ? string.Empty : ";user_id:" + user_id) +
			                  (session.ToString() == string.Empty || session.ToString() == "-1" ? string.Empty : ";session:" + session);
			JSCore.Api("getVariables", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void PutVariable(int key, string value, int user_id, int session, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// Only value is escaped; key and the ids are numbers and are concatenated as they are.
			string myparams = "key:" + key +
			                  ";value:" + JSCore.EscapeParam(value) +
			                  (user_id.ToString() == string.Empty || user_id.ToString() == "-1" ? string.Empty : ";user_id:" + user_id) +
			                  (session.ToString() == string.Empty || session.ToString() == "-1" ? string.Empty : ";session:" + session);
			JSCore.Api("putVariable", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void GetHighScores(ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = string.Empty;
			JSCore.Api("getHighScores", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void SetUserScore(string score, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// score is a string sent unescaped and unconditionally, so an empty score still
			// produces 'score:'.
			string myparams = "score:" + score;
			JSCore.Api("setUserScore", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void GetMessages(int messages_to_get, int session, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// Both parts can drop out. With both arguments at -1 the list is empty; with
			// messages_to_get 5 and session -1 it is 'messages_to_get:5'.
			string myparams = (messages_to_get.ToString() == string.Empty || messages_to_get.ToString() == "-1" ? string.Empty : "messages_to_get:" +
                                                                                                                               messages_to_get) +
			                  (session.ToString() == string.Empty || session.ToString() == "-1" ? string.Empty : ";session:" + session);
			JSCore.Api("getMessages", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void SendMessage(string message, int session, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = "message:" + JSCore.EscapeParam(message) +
			                  (session.ToString() == string.Empty || session.ToString() == "-1" ? string.Empty : ";session:" + session);
			JSCore.Api("sendMessage", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void GetServerTime(ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = string.Empty;
			JSCore.Api("getServerTime", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void GetAds(int count, AdsType type, string apps_ids, int min_price, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// type is an enum, so its member name is written, not its number. Its '-1' check can
			// only match a value with no defined name. apps_ids is a string, and a null value
			// throws NullReferenceException at ToString; pass "" or "-1" to leave it out.
			string myparams = (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : "count:" + count) +
			                  (type.ToString() == string.Empty || type.ToString() == "-1" ? string.Empty : ";type:" + type) +
			                  (apps_ids.ToString() == string.Empty || apps_ids.ToString() == "-1" ? string.Empty : ";apps_ids:" + apps_ids) +
			                  (min_price.ToString() == string.Empty || min_price.ToString() == "-1" ? string.Empty : ";min_price:" + min_price);
			JSCore.Api("getAds", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void SetNameInMenu(string name, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = "name:" + JSCore.EscapeParam(name);
			JSCore.Api("setNameInMenu", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}
	}
}
