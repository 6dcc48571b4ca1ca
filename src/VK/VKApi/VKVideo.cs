/*
 * Wraps the video.* remote methods: each method flattens its arguments into one
 * "key:value;key:value" string and hands it to JSCore.Api together with the method name and the
 * name of the supplied callback. Optional arguments use -1 (or, for strings, also an empty string)
 * as the "leave out" marker, so such pairs are dropped rather than sent. Free-text arguments go
 * through JSCore.EscapeParam before being joined, while numeric ids are appended as plain decimal
 * text. None of the methods keeps state between calls.
 */
using System.Collections.Generic;
using System;
using VK.Core;

namespace VK.VKApi
{
    /// <summary>
    /// Every method repeats the same three steps: derive the callback name, build the parameter
    /// string, then call JSCore.Api.
    /// </summary>
    static class VKVideo
    {
        public static void VideoGet(string videos, int uid, int width,int count,int offset,ResponseCallback callback)
        {
            // MethodInfo.ToString() yields the return type, a space, then the name and parameter
            // list, so removing five characters assumes a five-character type such as "Void "
            // before the name.
            string functionname = callback.Method.ToString().Remove(0, 5);
            // Only the exact value -1 omits an int; zero is sent. For example videos "", uid 5,
            // width -1, count 10, offset 0 gives ";uid:5;count:10;offset:0", which begins with a
            // separator because the first pair was dropped. A null videos string throws
            // NullReferenceException at ToString().
            string values =
                            (videos.ToString() == string.Empty || videos.ToString() == "-1" ? string.Empty : "videos:" + videos)
                            + (uid.ToString() == string.Empty || uid.ToString() == "-1" ? string.Empty : ";uid:" + uid)
                            + (width.ToString() == string.Empty || width.ToString() == "-1" ? string.Empty : ";width:" + width)
                            + (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count)
                            + (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
            // Cutting at the first '(' leaves the bare method name; only that name reaches
            // JSCore.Api, never the delegate instance itself.
            JSCore.Api("video.get", values, functionname.Substring(0, functionname.IndexOf('(')));
        }

        /// <summary>
        /// name and desc are always sent, even when empty, whereas format and test_mode drop out at
        /// "" or -1.
        /// </summary>
        public static void VideoEdit(int vid,int oid, string name, string desc, string format, int test_mode, ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            // vid and oid lead the string unconditionally, so the optional pairs that follow
            // always attach after a valid first pair.
            string values =
                "vid:" + vid +
                ";oid:" + oid +
                ";name:" + JSCore.EscapeParam(name) +
                ";desc:" + JSCore.EscapeParam(desc) +
                (format.ToString() == string.Empty || format.ToString() == "-1" ? string.Empty : ";format:" + format) +
                (test_mode.ToString() == string.Empty || test_mode.ToString() == "-1" ? string.Empty : ";test_mode:" + test_mode);
             JSCore.Api("video.edit", values, functionname.Substring(0, functionname.IndexOf('(')));

        }

        /// <summary>
        /// vid and oid are both mandatory, so the parameter string has a fixed two-pair shape, e.g.
        /// "vid:3;oid:7".
        /// </summary>
        public static void VideoAdd(int vid,int oid,ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            string values =
                "vid:" + vid +
                ";oid:" + oid;
             JSCore.Api("video.add", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
        public static void VideoDelete(int vid,int oid,ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            string values =
                "vid:" + vid +
                ";oid:" + oid;
             JSCore.Api("video.delete", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
        /// <summary>
        /// q is required and escaped; sort, hd, count and offset are optional.
        /// </summary>
        public static void VideoSearch(string q, SortType sort,int hd,int count,int offset, ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            // The enum is written by its ToString() form, normally the member name; it is only
            // omitted when that text is exactly "-1", which happens for an undefined value of -1.
            string values =
                "q:" + JSCore.EscapeParam(q) +
                (sort.ToString() == string.Empty || sort.ToString() == "-1" ? string.Empty : ";sort:" + sort) +
                (hd.ToString() == string.Empty || hd.ToString() == "-1" ? string.Empty : ";hd:" + hd) +
                (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count) +
                (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
            JSCore.Api("video.search", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
        /// <summary>
        /// Every argument is optional here, so passing -1 for all three sends an empty parameter
        /// string.
        /// </summary>
        public static void VideoGetUserVideoS(int uid,int offset,int count, ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            string values =
                (uid.ToString() == string.Empty || uid.ToString() == "-1" ? string.Empty : "uid:" + uid) +
                (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset) +
                (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count);
            JSCore.Api("video.getUserVideoS", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
        /// <summary>
        /// vid is always present; owner_id, offset and count are dropped at -1.
        /// </summary>
        public static void VideoGetComments(int vid, int owner_id,int offset, int count, ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            string values =
                "vid:" + vid +
                (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : ";owner_id:" + owner_id) +
                (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset) +
                (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count);
            JSCore.Api("video.getComments", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
        /// <summary>
        /// The message is always appended and escaped, after the optional owner_id pair.
        /// </summary>
        public static void VideoCreateComment(int vid,int owner_id,string message,ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            string values =
                "vid:" + vid +
                (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : ";owner_id:" +owner_id) +
                ";message:" + JSCore.EscapeParam(message);
             JSCore.Api("video.createComment", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
        /// <summary>
        /// cid is a string appended as is, without EscapeParam; when owner_id is -1 the string
        /// starts with ";cid:".
        /// </summary>
        public static void VideoEditComment(int owner_id,string cid,string message,ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            string values =
                (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : "owner_id:" + owner_id) +
                ";cid:" + cid +
                ";message:" + JSCore.EscapeParam(message);
            JSCore.Api("video.editComment", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
        /// <summary>
        /// Dropping owner_id leaves the form ";cid:N", with a leading separator.
        /// </summary>
        public static void VideoDeleteComment(int owner_id,int cid, ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            string values =
                (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : "owner_id:" + owner_id) +
                ";cid:" + cid;
            JSCore.Api("video.deleteComment", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
        /// <summary>
        /// With owner_id -1 the values read ";vid:N", otherwise "owner_id:M;vid:N".
        /// </summary>
        public static void VideoGetTags(int owner_id,int vid, ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            string values =
                (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : "owner_id:" + owner_id) +
                ";vid:" + vid;
            JSCore.Api("video.getTags", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
        /// <summary>
        /// vid and uid are always sent; only owner_id can be left out.
        /// </summary>
        public static void VideoPutTag(int owner_id,int vid,int uid, ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            string values =
                (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : "owner_id:" + owner_id) +
                ";vid:" + vid +
                ";uid:" + uid;
            JSCore.Api("video.putTag", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
        /// <summary>
        /// Same layout as VideoPutTag, with tag_id in place of uid.
        /// </summary>
        public static void VideoRemoveTag(int owner_id,int vid,int tag_id, ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            string values =
                (owner_id.ToString() == string.Empty || owner_id.ToString() == "-1" ? string.Empty : "owner_id:" + owner_id) +
                ";vid:" + vid +
                ";tag_id:" + tag_id;
            JSCore.Api("video.removeTag", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
        /// <summary>
        /// All three arguments are optional; name and description are escaped only when they are
        /// kept.
        /// </summary>
        public static void VideoSave(string name,string description,int gid,ResponseCallback callback)
        {
            string functionname = callback.Method.ToString().Remove(0, 5);
            // The comparison runs on the raw text, before escaping, so a description of literally
            // "-1" is dropped rather than sent.
            string values =
                (name.ToString() == string.Empty || name.ToString() == "-1" ? string.Empty : "name:" + JSCore.EscapeParam(name)) +
                (description.ToString() == string.Empty || description.ToString() == "-1" ? string.Empty : ";description:" + JSCore.EscapeParam(description)) +
                (gid.ToString() == string.Empty || gid.ToString() == "-1" ? string.Empty : ";gid:" + gid);
                
            // If name is omitted but description is kept, the string starts with ";description:".
            JSCore.Api("video.save", values, functionname.Substring(0, functionname.IndexOf('(')));
        }
    }
}
