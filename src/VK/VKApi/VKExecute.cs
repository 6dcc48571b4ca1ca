/*
 * Sends an execute request. api_id, sig and v are always sent unescaped, followed by the code
 * string escaped through JSCore.EscapeParam. format and test_mode are appended only when they are
 * not empty and not "-1", and the callback is reduced to its bare method name.
 */
using UnityEngine;
using VK.Core;

namespace VK.VKApi
{
	/// <summary>
	/// Методы для выполнения последовательности API-запросов на одной странице.
	/// </summary>
	internal static class VKExecute
	{
		public static void Execute(string api_id, string sig, string v, string code, string format, int test_mode, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = "api_id:" + api_id +
			                  ";sig:" + sig +
			                  ";v:" + v +
			                  ";code:" + JSCore.EscapeParam(code) +
			                  (format.ToString() == string.Empty || format.ToString() == "-1" ? string.Empty : ";format:" + format) +
			                  (test_mode.ToString() == string.Empty || test_mode.ToString() == "-1" ? string.Empty : ";test_mode:" + test_mode);
			JSCore.Api("execute", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}
	}
}
