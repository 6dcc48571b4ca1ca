/*
 * Wraps the offers methods as static calls. They cover editing, opening and closing an offer,
 * fetching and searching offers, listing inbound and outbound responses, and accepting, refusing,
 * marking viewed or deleting responses. Each builds a semicolon-separated 'name:value' list,
 * escapes free-text values through JSCore.EscapeParam, and passes the list to JSCore.Api with the
 * callback's bare method name. Optional values drop out when their text is empty or "-1"; for ints
 * that means -1 only.
 */
using UnityEngine;
using VK.Core;

namespace VK.VKApi
{
	/// <summary>
	/// Методы для работы с объектом «offers».
	/// </summary>
	internal static class VKOffers
	{
		public static void OffersEdit(string message, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// message is escaped and always sent, even when empty.
			string myparams = "message:" + JSCore.EscapeParam(message);
			JSCore.Api("offers.edit", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void OffersOpen(ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// OffersOpen and OffersClose send no parameters, only their method strings.
			string myparams = string.Empty;
			JSCore.Api("offers.open", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void OffersClose(ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = string.Empty;
			JSCore.Api("offers.close", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void OffersGet(string uids, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// uids is the only argument. "" or "-1" sends an empty list, while null throws
			// NullReferenceException at ToString.
			string myparams = uids.ToString() == string.Empty || uids.ToString() == "-1" ? string.Empty : "uids:" + uids;
			JSCore.Api("offers.get", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		/// <summary>
		/// There are twenty-three filters, each optional. They are appended in the fixed order of
		/// the parameter list, so the output order does not depend on which ones are set.
		/// </summary>
		public static void OffersSearch(int count, string text, int age_from, int age_to, int city, int country, int sex, string online, string photo, int status,
		                                int politic, int university, int edu_form, int edu_status, int school, int district, int station, int group, string company,
		                                string position, string religion, string interests, string name, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// Text-like filters (text, company, position, religion, interests and name) are
			// escaped; online and photo are also strings but are sent as given. count 10, age_from
			// 18, sex 1 and everything else at -1 or "" give 'count:10;age_from:18;sex:1'.
			string myparams = (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : "count:" + count) +
			                  (text.ToString() == string.Empty || text.ToString() == "-1" ? string.Empty : ";text:" + JSCore.EscapeParam(text)) +
			                  (age_from.ToString() == string.Empty || age_from.ToString() == "-1" ? string.Empty : ";age_from:" + age_from) +
			                  (age_to.ToString() == string.Empty || age_to.ToString() == "-1" ? string.Empty : ";age_to:" + age_to) +
			                  (city.ToString() == string.Empty || city.ToString() == "-1" ? string.Empty : ";city:" + city) +
			                  (country.ToString() == string.Empty || country.ToString() == "-1" ? string.Empty : ";country:" + country) +
			                  (sex.ToString() == string.Empty || sex.ToString() == "-1" ? string.Empty : ";sex:" + sex) +
			                  (online.ToString() == string.Empty || online.ToString() == "-1" ? string.Empty : ";online:" + online) +
			                  (photo.ToString() == string.Empty || photo.ToString() == "-1" ? string.Empty : ";photo:" + photo) +
			                  (status.ToString() == string.Empty || status.ToString() == "-1" ? string.Empty : ";status:" + status) +
			                  (politic.ToString() == string.Empty || politic.ToString() == "-1" ? string.Empty : ";politic:" + politic) +
			                  (university.ToString() == string.Empty || university.ToString() == "-1" ? string.Empty : ";university:" + university) +
			                  (edu_form.ToString() == string.Empty || edu_form.ToString() == "-1" ? string.Empty : ";edu_form:" + edu_form) +
			                  (edu_status.ToString() == string.Empty || edu_status.ToString() == "-1" ? string.Empty : ";edu_status:" + edu_status) +
			                  (school.ToString() == string.Empty || school.ToString() == "-1" ? string.Empty : ";school:" + school) +
			                  (district.ToString() == string.Empty || district.ToString() == "-1" ? string.Empty : ";district:" + district) +
			                  (station.ToString() == string.Empty || station.ToString() == "-1" ? string.Empty : ";station:" + station) +
			                  (group.ToString() == string.Empty || group.ToString() == "-1" ? string.Empty : ";group:" + group) +
			                  (company.ToString() == string.Empty || company.ToString() == "-1" ? string.Empty : ";company:" + JSCore.EscapeParam(company)) +
			                  (position.ToString() == string.Empty || position.ToString() == "-1" ? string.Empty : ";position:" + JSCore.EscapeParam(position)) +
			                  (religion.ToString() == string.Empty || religion.ToString() == "-1" ? string.Empty : ";religion:" + JSCore.EscapeParam(religion)) +
			                  (interests.ToString() == string.Empty || interests.ToString() == "-1" ? string.Empty : ";interests:" + JSCore.EscapeParam(interests)) +
			                  (name.ToString() == string.Empty || name.ToString() == "-1" ? string.Empty : ";name:" + JSCore.EscapeParam(name));
			JSCore.Api("offers.search", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void OffersGetInboundResponses(int count, int offset, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// Both values are optional. count 0 is still sent as 'count:0', because only -1 is
			// skipped.
			string myparams = (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : "count:" + count) +
			                  (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
			JSCore.Api("offers.getInboundResponses", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void OffersGetOutboundResponses(int count, int offset, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// Builds the same list as the inbound variant; only the method string differs.
			string myparams = (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : "count:" + count) +
			                  (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
			JSCore.Api("offers.getOutboundResponses", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void OffersAccept(int uid, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// uid is required and sent as it is, including -1.
			string myparams = "uid:" + uid;
			JSCore.Api("offers.accept", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void OffersRefuse(string api_id, string sig, string v, int uid, string format, int test_mode, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// api_id, sig, v and uid are always sent, and uid is not checked against -1 here.
			// format and test_mode are optional.
			string myparams = "api_id:" + api_id +
			                  ";sig:" + sig +
			                  ";v:" + v +
			                  ";uid:" + uid +
			                  (format.ToString() == string.Empty || format.ToString() == "-1" ? string.Empty : ";format:" + format) +
			                  (test_mode.ToString() == string.Empty || test_mode.ToString() == "-1" ? string.Empty : ";test_mode:" + test_mode);
			JSCore.Api("offers.refuse", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void OffersSetResponseViewed(string api_id, string sig, string v, string uids, string format, int test_mode, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// uids is concatenated directly, without the empty or "-1" check that OffersGet
			// applies. An empty uids still sends 'uids:', and since string concatenation treats
			// null as empty, a null uids does not throw here.
			string myparams = "api_id:" + api_id +
			                  ";sig:" + sig +
			                  ";v:" + v +
			                  ";uids:" + uids +
			                  (format.ToString() == string.Empty || format.ToString() == "-1" ? string.Empty : ";format:" + format) +
			                  (test_mode.ToString() == string.Empty || test_mode.ToString() == "-1" ? string.Empty : ";test_mode:" + test_mode);
			JSCore.Api("offers.setResponseViewed", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void OffersDeleteResponses(string api_id, string sig, string v, string uids, string format, int test_mode, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// Builds the same list as OffersSetResponseViewed; only the method string differs.
			string myparams = "api_id:" + api_id +
			                  ";sig:" + sig +
			                  ";v:" + v +
			                  ";uids:" + uids +
			                  (format.ToString() == string.Empty || format.ToString() == "-1" ? string.Empty : ";format:" + format) +
			                  (test_mode.ToString() == string.Empty || test_mode.ToString() == "-1" ? string.Empty : ";test_mode:" + test_mode);
			JSCore.Api("offers.deleteResponses", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}
	}
}
