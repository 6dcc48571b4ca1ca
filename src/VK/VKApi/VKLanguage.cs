/*
 * Builds the parameter list for language.getValues and passes it to JSCore.Api with the callback's
 * bare method name. api_id, sig and v are always sent. language, keys, all, format and test_mode
 * are each left out when their text is empty or "-1", and none of the values is escaped.
 */
using UnityEngine;
using VK.Core;

namespace VK.VKApi
{
	/// <summary>
	/// Методы для работы с объектом «Языковые переводы».
	/// </summary>
	internal static class VKLanguage
	{
		public static void LanguageGetValues(string api_id, string sig, string v, string language, string keys, int all, string format, int test_mode, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// A null language, keys or format throws NullReferenceException at ToString; pass ""
			// to omit it.
			string myparams = "api_id:" + api_id +
			                  ";sig:" + sig +
			                  ";v:" + v +
			                  (language.ToString() == string.Empty || language.ToString() == "-1" ? string.Empty : ";language:" + language) +
			                  (keys.ToString() == string.Empty || keys.ToString() == "-1" ? string.Empty : ";keys:" + keys) +
			                  (all.ToString() == string.Empty || all.ToString() == "-1" ? string.Empty : ";all:" + all) +
			                  (format.ToString() == string.Empty || format.ToString() == "-1" ? string.Empty : ";format:" + format) +
			                  (test_mode.ToString() == string.Empty || test_mode.ToString() == "-1" ? string.Empty : ";test_mode:" + test_mode);
			JSCore.Api("language.getValues", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}
	}
}
