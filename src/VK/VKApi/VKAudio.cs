/*
 * Wraps the audio methods (listing, lookup by id, lyrics, upload server, save, search, add,
 * delete, edit, restore and reorder) as static calls. Each call builds a semicolon-separated
 * 'name:value' list and hands it to JSCore.Api with the fixed method string and the callback's
 * bare method name. Optional parameters are skipped when their text is empty or "-1"; required
 * ones are concatenated unconditionally. Only artist, title, text and the search query pass
 * through JSCore.EscapeParam.
 */
using UnityEngine;
using VK.Core;

namespace VK.VKApi
{
	/// <summary>
	/// Методы для работы с аудиозаписями.
	/// </summary>
	internal static class VKAudio
	{
		/// <summary>
		/// Every argument here is optional. With uid 5, gid -1, aids "" and need_user 1 the list is
		/// 'uid:5;need_user:1'.
		/// </summary>
		public static void AudioGet(int uid, int gid, string aids, int need_user, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = (uid.ToString() == string.Empty || uid.ToString() == "-1" ? string.Empty : "uid:" + uid) +
			                  (gid.ToString() == string.Empty || gid.ToString() == "-1" ? string.Empty : ";gid:" + gid) +
			                  (aids.ToString() == string.Empty || aids.ToString() == "-1" ? string.Empty : ";aids:" + aids) +
			                  (need_user.ToString() == string.Empty || need_user.ToString() == "-1" ? string.Empty : ";need_user:" + need_user);
			JSCore.Api("audio.get", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void AudioGetById(string audios, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// audios is the only argument, so "" or "-1" sends an empty list. Calling ToString on
			// a null string throws NullReferenceException, so null cannot be used to omit it.
			string myparams = audios.ToString() == string.Empty || audios.ToString() == "-1" ? string.Empty : "audios:" + audios;
			JSCore.Api("audio.getById", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void AudioGetLyrics(string lyrics_id, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = lyrics_id.ToString() == string.Empty || lyrics_id.ToString() == "-1" ? string.Empty : "lyrics_id:" + lyrics_id;
			JSCore.Api("audio.getLyrics", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void AudioGetUploadServer(ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = string.Empty;
			JSCore.Api("audio.getUploadServer", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void AudioSave(string server, string audio, string hash, string artist, string title, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// server, audio and hash are always sent and are not escaped. artist and title are
			// escaped and appear only when they are neither empty nor "-1". For server "s", audio
			// "a", hash "h", artist "" and a non-empty title, the list is
			// 'server:s;audio:a;hash:h;title:' followed by the escaped title.
			string myparams = "server:" + server +
			                  ";audio:" + audio +
			                  ";hash:" + hash +
			                  (artist.ToString() == string.Empty || artist.ToString() == "-1" ? string.Empty : ";artist:" + JSCore.EscapeParam(artist)) +
			                  (title.ToString() == string.Empty || title.ToString() == "-1" ? string.Empty : ";title:" + JSCore.EscapeParam(title));
			JSCore.Api("audio.save", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void AudioSearch(string q, SortType sort, string lyrics, int count, int offset, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// q is always sent and escaped. sort goes in by member name. count and offset drop out
			// at -1, but 0 is still sent, e.g. ';offset:0'.
			string myparams = "q:" + JSCore.EscapeParam(q) +
			                  (sort.ToString() == string.Empty || sort.ToString() == "-1" ? string.Empty : ";sort:" + sort) +
			                  (lyrics.ToString() == string.Empty || lyrics.ToString() == "-1" ? string.Empty : ";lyrics:" + lyrics) +
			                  (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count) +
			                  (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
			JSCore.Api("audio.search", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void AudioAdd(string api_id, string sig, string v, int aid, int oid, int gid, string format, int test_mode, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// api_id, sig, v, aid and oid are always sent, in that order; gid, format and
			// test_mode are optional. With gid -1, format "" and test_mode 1, the list ends in
			// ';oid:' plus oid, then ';test_mode:1'.
			string myparams = "api_id:" + api_id +
			                  ";sig:" + sig +
			                  ";v:" + v +
			                  ";aid:" + aid +
                              ";oid:" + oid +
			                  (gid.ToString() == string.Empty || gid.ToString() == "-1" ? string.Empty : ";gid:" + gid) +
			                  (format.ToString() == string.Empty || format.ToString() == "-1" ? string.Empty : ";format:" + format) +
			                  (test_mode.ToString() == string.Empty || test_mode.ToString() == "-1" ? string.Empty : ";test_mode:" + test_mode);
			JSCore.Api("audio.add", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void AudioDelete(int aid, int oid, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = "aid:" + aid +
			                  ";oid:" + oid;
			JSCore.Api("audio.delete", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void AudioEdit(int aid, int oid, string artist, string title, string text, int no_search, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// All six values are sent unconditionally, and artist, title and text are escaped.
			// Passing -1 or an empty string does not omit any of them; an empty title is still
			// sent under its key.
			string myparams = "aid:" + aid +
			                  ";oid:" + oid +
			                  ";artist:" + JSCore.EscapeParam(artist) +
			                  ";title:" + JSCore.EscapeParam(title) +
			                  ";text:" + JSCore.EscapeParam(text) +
			                  ";no_search:" + no_search;
			JSCore.Api("audio.edit", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void AudioRestore(int aid, int oid, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// aid is required and oid is optional, whereas AudioDelete always sends both.
			string myparams = "aid:" + aid +
			                  (oid.ToString() == string.Empty || oid.ToString() == "-1" ? string.Empty : ";oid:" + oid);
			JSCore.Api("audio.restore", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void AudioReorder(string api_id, string sig, string v, int aid, int oid, int after, int before, string format, int test_mode, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// after and before are sent even when they are -1. oid, format and test_mode drop out
			// when empty or -1. So aid 3, oid -1, after 0 and before 9 give
			// '...;aid:3;after:0;before:9', followed by any format or test_mode.
			string myparams = "api_id:" + api_id +
			                  ";sig:" + sig +
			                  ";v:" + v +
			                  ";aid:" + aid +
			                  (oid.ToString() == string.Empty || oid.ToString() == "-1" ? string.Empty : ";oid:" + oid) +
			                  ";after:" + after +
			                  ";before:" + before +
			                  (format.ToString() == string.Empty || format.ToString() == "-1" ? string.Empty : ";format:" + format) +
			                  (test_mode.ToString() == string.Empty || test_mode.ToString() == "-1" ? string.Empty : ";test_mode:" + test_mode);
			JSCore.Api("audio.reorder", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}
	}
}
