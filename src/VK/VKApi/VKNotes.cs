/*
 * Wraps the notes methods (listing, lookup, friends' notes, add, edit, delete, and comment create,
 * edit, delete and restore) as static calls. Each call builds a semicolon-separated 'name:value'
 * list, escapes titles, texts and messages through JSCore.EscapeParam, and passes the list to
 * JSCore.Api with the callback's bare method name. Optional ints and strings drop out when their
 * text is empty or "-1". Privacy settings drop out at Privacy.Default and are otherwise sent as
 * numbers.
 */
using UnityEngine;
using VK.Core;

namespace VK.VKApi
{
	/// <summary>
	/// Методы для работы с объектом «notes».
	/// </summary>
	internal static class VKNotes
	{
		public static void NotesGet(int uid, string nids, NSortType sort, int count, int offset, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// Every argument is optional, and nids must be "" rather than null to be skipped. uid
			// 4, nids "", count 20, offset 0 and a sort member named S give
			// 'uid:4;sort:S;count:20;offset:0'.
			string myparams = (uid.ToString() == string.Empty || uid.ToString() == "-1" ? string.Empty : "uid:" + uid) +
			                  (nids.ToString() == string.Empty || nids.ToString() == "-1" ? string.Empty : ";nids:" + nids) +
			                  (sort.ToString() == string.Empty || sort.ToString() == "-1" ? string.Empty : ";sort:" + sort) +
			                  (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count) +
			                  (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
			JSCore.Api("notes.get", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void NotesGetById(int nid, int owner_id, string need_wiki, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// nid is always sent. need_wiki is a string, so it is omitted only as "" or "-1".
			string myparams = "nid:" + nid +
			                  (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : ";owner_id:" + owner_id) +
			                  (need_wiki.ToString() == string.Empty || need_wiki.ToString() == "-1" ? string.Empty : ";need_wiki:" + need_wiki);
			JSCore.Api("notes.getById", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void NotesGetFriendsNotes(int count, int offset, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : "count:" + count) +
			                  (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
			JSCore.Api("notes.getFriendsNotes", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void NotesAdd(string title, string text, Privacy privacy, Privacy comment_privacy, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// Privacy values are cast to int, so the list carries numbers rather than member
			// names, unlike the sort enums in this class. Privacy.Default leaves the key out
			// entirely.
			string myparams = "title:" + JSCore.EscapeParam(title) +
			                  ";text:" + JSCore.EscapeParam(text) +
			                  (privacy == Privacy.Default ? string.Empty : ";privacy:" + (int)privacy) +
			                  (comment_privacy == Privacy.Default ? string.Empty : ";comment_privacy:" + (int)comment_privacy);
			JSCore.Api("notes.add", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void NotesEdit(int nid, string title, string text, Privacy privacy, Privacy comment_privacy, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// Same layout as NotesAdd with nid in front. title and text are always sent, even when
			// empty.
			string myparams = "nid:" + nid +
			                  ";title:" + JSCore.EscapeParam(title) +
			                  ";text:" + JSCore.EscapeParam(text) +
			                  (privacy == Privacy.Default ? string.Empty : ";privacy:" + (int)privacy) +
			                  (comment_privacy == Privacy.Default ? string.Empty : ";comment_privacy:" + (int)comment_privacy);
			JSCore.Api("notes.edit", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void NotesDelete(int nid, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = "nid:" + nid;
			JSCore.Api("notes.delete", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void NotesGetComments(int nid, int owner_id, NCSortType sort, int count, int offset, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// sort here is an NCSortType and goes in by member name. owner_id, count and offset
			// drop out at -1.
			string myparams = "nid:" + nid +
			                  (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : ";owner_id:" + owner_id) +
			                  (sort.ToString() == string.Empty || sort.ToString() == "-1" ? string.Empty : ";sort:" + sort) +
			                  (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count) +
			                  (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
			JSCore.Api("notes.getComments", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void NotesCreateComment(int nid, int owner_id, int reply_to, string message, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// message comes last and is always sent, after the optional owner_id and reply_to. nid
			// 8, owner_id -1 and reply_to 3 give 'nid:8;reply_to:3;message:' followed by the
			// escaped message.
			string myparams = "nid:" + nid +
			                  (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : ";owner_id:" + owner_id) +
			                  (reply_to.ToString() == string.Empty || reply_to.ToString() == "-1" ? string.Empty : ";reply_to:" + reply_to) +
			                  ";message:" + JSCore.EscapeParam(message);
			JSCore.Api("notes.createComment", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void NotesEditComment(string cid, int owner_id, string message, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// cid is a string sent unescaped and unconditionally, unlike the int nid used by the
			// note methods.
			string myparams = "cid:" + cid +
			                  (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : ";owner_id:" + owner_id) +
			                  ";message:" + JSCore.EscapeParam(message);
			JSCore.Api("notes.editComment", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void NotesDeleteComment(string cid, int owner_id, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			string myparams = "cid:" + cid +
			                  (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : ";owner_id:" + owner_id);
			JSCore.Api("notes.deleteComment", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}

		public static void NotesRestoreComment(string cid, int owner_id, ResponseCallback callback)
		{
			var methodName = callback.Method.ToString().Remove(0, 5);
			// Builds the same list as NotesDeleteComment; only the method string differs.
			string myparams = "cid:" + cid +
			                  (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : ";owner_id:" + owner_id);
			JSCore.Api("notes.restoreComment", myparams, methodName.Substring(0, methodName.IndexOf('(')));
		}
	}
}
