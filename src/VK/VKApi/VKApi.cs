/*
 * Wraps VK API methods for wiki pages, photos, places, questions and SMS prefixes as static calls.
 * Each call builds a parameter string and passes it to JSCore.Api along with the API method name
 * and the name of the callback's target method. Parameters are written as name:value pairs joined
 * by semicolons. Optional ones are left out when the caller passes a sentinel: -1, an empty
 * string, or Privacy.Default. The callback delegate is never invoked here; only its method name is
 * derived and passed on. Every method derives that name the same way, so changing the format means
 * editing each method.
 */
using System;
using System.Globalization;
using VK.Core;

namespace VK.VKApi
{
    /// <summary>
    /// Wiki page calls. pid and gid are always sent, and need_html is optional.
    /// </summary>
    internal static class VKPages
    {
        public static void PagesGet(string pid, int gid, string need_html, ResponseCallback callback)
        {
            // MethodInfo.ToString renders the return type, a space, the method name and the
            // parameter list. Remove(0, 5) drops a four-letter return type such as Void plus its
            // space, and the Substring in the Api call keeps everything before the first '('. For
            // a void callback method named OnPage this yields "OnPage".
            var fields = callback.Method.ToString().Remove(0, 5);
            // need_html is left out when it is empty or "-1". With pid "12", gid 5 and need_html
            // "1" the result is "pid:12;gid:5;need_html:1"; with need_html "-1" it is
            // "pid:12;gid:5".
            string param = "pid:" + pid + ";gid:" + gid + (need_html.ToString() == string.Empty || need_html.ToString() == "-1" ? string.Empty : ";need_html:" + need_html);
            JSCore.Api("pages.get", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PagesSave(string pid, int gid, string Text, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Only Text goes through JSCore.EscapeParam; pid and gid are concatenated as given.
            // All three keys are always sent, even when Text is empty.
            string param = "pid:" + pid + ";gid:" + gid + ";Text:" + JSCore.EscapeParam(Text);
            JSCore.Api("pages.save", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PagesSaveAccess(int pid, int gid, Privacy2 view, Privacy2 edit, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // The Privacy2 values are cast to int, so view and edit carry the enum's numeric value
            // rather than its member name.
            string param = "pid:" + pid + ";gid:" + gid + ";view:" + (int)view + ";edit:" + (int)edit;
            JSCore.Api("pages.saveAccess", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PagesGetVersion(string hid, int gid, string need_html, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Same shape as PagesGet, keyed by hid instead of pid. need_html is dropped for "" or
            // "-1".
            string param = "hid:" + hid + ";gid:" + gid + (need_html.ToString() == string.Empty || need_html.ToString() == "-1" ? string.Empty : ";need_html:" + need_html);
            JSCore.Api("pages.getVersion", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PagesGetHistory(int pid, int gid, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Both ids are required and sent as plain integers, e.g. pid 3 and gid 5 give
            // "pid:3;gid:5".
            string param = "pid:" + pid + ";gid:" + gid;
            JSCore.Api("pages.getHistory", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PagesGetTitles(int gid, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // The only parameter is the group id.
            string param = "gid:" + gid;
            JSCore.Api("pages.getTitles", param, fields.Substring(0, fields.IndexOf('(')));
        }

    } // VKPages


    /// <summary>
    /// Photo and album calls. Optional integers use -1 and optional strings use the empty string to
    /// mean "leave out". Privacy.Default suppresses the privacy keys.
    /// </summary>
    public static class VKPhotos
    {
        public static void GetAlbums(int uid, string aids, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // aids is appended only when non-empty, so uid 7 with aids "" gives "uid:7", and with
            // aids "1,2" gives "uid:7;aids:1,2".
            string param = "uid:" + uid + (aids == string.Empty ? string.Empty : ";aids:" + aids);
            JSCore.Api("photos.getAlbums", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void Get(int uid, int aid, string pids, int limit, int offset, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Each optional part is its own conditional, and only -1 omits a number, so 0 for
            // limit or offset is still sent. uid 7, aid 3, pids "", limit 10 and offset -1 give
            // "uid:7;aid:3;limit:10".
            string param = "uid:" + uid + ";aid:" + aid + (pids == string.Empty ? string.Empty : ";pids:" + pids) + (limit == -1 ? string.Empty : ";limit:" + limit) + (offset == -1 ? string.Empty : ";offset:" + offset);
            JSCore.Api("photos.get", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void GetById(string photos, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // An empty photos argument produces an empty parameter string rather than a bare
            // "photos:".
            string param = photos == string.Empty ? string.Empty : "photos:" + photos;
            JSCore.Api("photos.getById", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void CreateAlbum(string title, Privacy privacy, Privacy comment_privacy, string description, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // title is always sent and escaped. Each privacy key carries its enum cast to int
            // unless it equals Privacy.Default. description is escaped and sent only when
            // non-empty, so an empty description adds nothing.
            string param = "title:" + JSCore.EscapeParam(title) + (privacy == Privacy.Default ? string.Empty : ";privacy:" + (int)privacy) + (comment_privacy == Privacy.Default ? string.Empty : ";comment_privacy:" + (int)comment_privacy) + (description == string.Empty ? string.Empty : ";description:" + JSCore.EscapeParam(description));
            JSCore.Api("photos.createAlbum", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void EditAlbum(int aid, string title, Privacy privacy, Privacy comment_privacy, string description, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Same rules as CreateAlbum, with the album id always sent first.
            string param = "aid:" + aid + ";title:" + JSCore.EscapeParam(title) + (privacy == Privacy.Default ? string.Empty : ";privacy:" + (int)privacy) + (comment_privacy == Privacy.Default ? string.Empty : ";comment_privacy:" + (int)comment_privacy) + (description == string.Empty ? string.Empty : ";description:" + JSCore.EscapeParam(description));
            JSCore.Api("photos.editAlbum", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void GetUploadServer(int aid, int gid, bool save_big, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // save_big is sent only as save_big:1 when true; false adds nothing. A gid of -1 omits
            // gid, so aid 4, gid -1 and save_big true give "aid:4;save_big:1".
            string param = "aid:" + aid + (gid == -1 ? string.Empty : ";gid:" + gid) + (save_big == true ? ";save_big:1" : string.Empty);
            JSCore.Api("photos.getUploadServer", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void Save(string aid, string server, string photos_list, string hash, int gid, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // aid is a string here. server, photos_list and hash are appended without EscapeParam,
            // so their characters enter the joined string exactly as supplied. gid is appended
            // only when it is not -1.
            string param = "aid:" + aid + ";server:" + server + ";photos_list:" + photos_list + ";hash:" + hash + (gid == -1 ? string.Empty : ";gid:" + gid);
            JSCore.Api("photos.save", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void GetProfileUploadServer(ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // This call takes no parameters, so an empty string is passed straight to JSCore.Api.
            JSCore.Api("photos.getProfileUploadServer", string.Empty, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void SaveProfilePhoto(string server, string photo, string hash, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // All three values are required and appended unescaped, in the order server, photo,
            // hash.
            string param = "server:" + server + ";photo:" + photo + ";hash:" + hash;
            JSCore.Api("photos.saveProfilePhoto", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void Edit(int uid, int pid, string caption, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // The caption is escaped and sent only when non-empty, so passing "" leaves the key
            // out rather than sending an empty caption.
            string param = "uid:" + uid + ";pid:" + pid + (caption == string.Empty ? string.Empty : ";caption:" + JSCore.EscapeParam(caption));
            JSCore.Api("photos.edit", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void Move(int pid, int target_aid, int oid, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // pid and target_aid are always sent; oid is added only when it is not -1.
            string param = "pid:" + pid + ";target_aid:" + target_aid + (oid == -1 ? string.Empty : ";oid:" + oid);
            JSCore.Api("photos.move", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void MakeCover(int pid, int aid, int oid, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Same pattern as Move: pid and aid are required, and oid is optional with -1 meaning
            // omitted.
            string param = "pid:" + pid + ";aid:" + aid + (oid == -1 ? string.Empty : ";oid:" + oid);
            JSCore.Api("photos.makeCover", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void ReorderAlbums(int aid, int before, int after, int oid, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // before and after are always sent as given; only oid is optional. aid 2, before 5,
            // after 6 and oid -1 give "aid:2;before:5;after:6".
            string param = "aid:" + aid + ";before:" + before + ";after:" + after + (oid == -1 ? string.Empty : ";oid:" + oid);
            JSCore.Api("photos.reorderAlbums", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void ReorderPhotos(int pid, int before, int after, int oid, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Identical in shape to ReorderAlbums, keyed by photo id instead of album id.
            string param = "pid:" + pid + ";before:" + before + ";after:" + after + (oid == -1 ? string.Empty : ";oid:" + oid);
            JSCore.Api("photos.reorderPhotos", param, fields.Substring(0, fields.IndexOf('(')));
        }

    } // VKPhotos


    /// <summary>
    /// Places calls. Every optional argument, string or number, is tested by comparing its ToString
    /// form with the empty string and with "-1", so for integers only -1 leaves a key out.
    /// </summary>
    internal static class VKPlaces
    {
        public static void PlacesAdd(string title, float latitude, float longitude, int type, int country, int city, string address, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Coordinates are formatted with the invariant culture so the decimal separator is
            // always '.', whatever the current culture. title and address are escaped. For
            // example, country 1, city -1 and address "" add only ";country:1" after the type.
            string param = "title:" + JSCore.EscapeParam(title) + ";latitude:" + latitude.ToString(CultureInfo.InvariantCulture) + ";longitude:" + longitude.ToString(CultureInfo.InvariantCulture) + ";type:" + type + (country.ToString() == string.Empty || country.ToString() == "-1" ? string.Empty : ";country:" + country) + (city.ToString() == string.Empty || city.ToString() == "-1" ? string.Empty : ";city:" + city) + (address.ToString() == string.Empty || address.ToString() == "-1" ? string.Empty : ";address:" + JSCore.EscapeParam(address));
            JSCore.Api("places.add", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PlacesGetById(string places, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // An empty or "-1" places value yields an empty parameter string.
            string param = places.ToString() == string.Empty || places.ToString() == "-1" ? string.Empty : "places:" + places;
            JSCore.Api("places.getById", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PlacesSearch(float latitude, float longitude, string q, RadiusType radius, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // radius is appended through its ToString, which gives the member name for a named
            // value and the number for an unnamed one. The "-1" test therefore only matches an
            // unnamed value of -1. q is escaped and omitted when empty.
            string param = "latitude:" + latitude.ToString(CultureInfo.InvariantCulture) + ";longitude:" + longitude.ToString(CultureInfo.InvariantCulture) + (q.ToString() == string.Empty || q.ToString() == "-1" ? string.Empty : ";q:" + JSCore.EscapeParam(q)) + (radius.ToString() == string.Empty || radius.ToString() == "-1" ? string.Empty : ";radius:" + radius);
            JSCore.Api("places.search", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PlacesCheckin(int place_id, string text, float latitude, float longitude, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // The "-1" test on latitude and longitude uses their default ToString, while the
            // appended value uses the invariant culture. place_id 9, text "", latitude -1 and
            // longitude -1 give "place_id:9".
            string param = "place_id:" + place_id + (text.ToString() == string.Empty || text.ToString() == "-1" ? string.Empty : ";text:" + JSCore.EscapeParam(text)) + (latitude.ToString() == string.Empty || latitude.ToString() == "-1" ? string.Empty : ";latitude:" + latitude.ToString(CultureInfo.InvariantCulture)) + (longitude.ToString() == string.Empty || longitude.ToString() == "-1" ? string.Empty : ";longitude:" + longitude.ToString(CultureInfo.InvariantCulture));
            JSCore.Api("places.checkin", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PlacesGetCheckins(float latitude, float longitude, string place, int uid, int offset, int count, string timestamp, string friends_only, string need_places, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Every pair here is optional, and the string arguments timestamp, friends_only and
            // need_places are appended unescaped. latitude 55.5, longitude 37.5, uid 1 and every
            // other argument -1 or "" give "latitude:55.5;longitude:37.5;uid:1".
            string param = (latitude.ToString() == string.Empty || latitude.ToString() == "-1" ? string.Empty : "latitude:" + latitude.ToString(CultureInfo.InvariantCulture)) + (longitude.ToString() == string.Empty || longitude.ToString() == "-1" ? string.Empty : ";longitude:" + longitude.ToString(CultureInfo.InvariantCulture)) + (place.ToString() == string.Empty || place.ToString() == "-1" ? string.Empty : ";place:" + place) + (uid.ToString() == string.Empty || uid.ToString() == "-1" ? string.Empty : ";uid:" + uid) + (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset) + (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count) + (timestamp.ToString() == string.Empty || timestamp.ToString() == "-1" ? string.Empty : ";timestamp:" + timestamp) + (friends_only.ToString() == string.Empty || friends_only.ToString() == "-1" ? string.Empty : ";friends_only:" + friends_only) + (need_places.ToString() == string.Empty || need_places.ToString() == "-1" ? string.Empty : ";need_places:" + need_places);
            JSCore.Api("places.getCheckins", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PlacesGetTypes(ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // This API method takes no parameters, so an empty string is sent.
            string param = string.Empty;
            JSCore.Api("places.getTypes", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PlacesGetCountries(string need_full, string code, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // need_full and code are both optional strings. need_full "1" with code "" gives
            // "need_full:1".
            string param = (need_full.ToString() == string.Empty || need_full.ToString() == "-1" ? string.Empty : "need_full:" + need_full) + (code.ToString() == string.Empty || code.ToString() == "-1" ? string.Empty : ";code:" + code);
            JSCore.Api("places.getCountries", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PlacesGetCities(int country, string q, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // country is always sent. q is escaped and added only when it is neither empty nor
            // "-1".
            string param = "country:" + country + (q.ToString() == string.Empty || q.ToString() == "-1" ? string.Empty : ";q:" + JSCore.EscapeParam(q));
            JSCore.Api("places.getCities", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PlacesGetCountryById(string cids, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // cids is always sent, so an empty argument produces "cids:" with no value.
            string param = "cids:" + cids;
            JSCore.Api("places.getCountryById", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void PlacesGetCityById(string cids, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Same as PlacesGetCountryById, with the same "cids" key.
            string param = "cids:" + cids;
            JSCore.Api("places.getCityById", param, fields.Substring(0, fields.IndexOf('(')));
        }


    } // VKPlaces

    
    /// <summary>
    /// Question and answer calls. The sort and name_case enums are appended by member name through
    /// ToString, unlike the int-cast Privacy values in VKPhotos.
    /// </summary>
    internal static class VKQuestions
    {
        public static void QuestionsGet(string uids, int qid, QSortType sort, int need_profiles, NameCase name_case, int count, int offset, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // All seven keys are optional. uids "1,2", qid -1, need_profiles -1, count 20 and
            // offset 0 give "uids:1,2", then the sort and name_case pairs, then
            // ";count:20;offset:0".
            string param = (uids.ToString() == string.Empty || uids.ToString() == "-1" ? string.Empty : "uids:" + uids) + (qid.ToString() == string.Empty || qid.ToString() == "-1" ? string.Empty : ";qid:" + qid) + (sort.ToString() == string.Empty || sort.ToString() == "-1" ? string.Empty : ";sort:" + sort) + (need_profiles.ToString() == string.Empty || need_profiles.ToString() == "-1" ? string.Empty : ";need_profiles:" + need_profiles) + (name_case.ToString() == string.Empty || name_case.ToString() == "-1" ? string.Empty : ";name_case:" + name_case) + (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count) + (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
            JSCore.Api("questions.get", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsEdit(int qid, string text, int type, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // All three keys are required; only text is escaped.
            string param = "qid:" + qid + ";text:" + JSCore.EscapeParam(text) + ";type:" + type;
            JSCore.Api("questions.edit", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsAdd(string text, int type, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Both keys are required; text is escaped and type is sent as a plain integer.
            string param = "text:" + JSCore.EscapeParam(text) + ";type:" + type;
            JSCore.Api("questions.add", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsDelete(int qid, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // The question id is the only parameter and is always sent.
            string param = "qid:" + qid;
            JSCore.Api("questions.delete", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsSearch(string text, QSortType2 sort, int type, int need_profiles, NameCase name_case, int count, int offset, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Follows the QuestionsGet pattern with the search text first. The text is escaped and
            // dropped when empty or "-1".
            string param = (text.ToString() == string.Empty || text.ToString() == "-1" ? string.Empty : "text:" + JSCore.EscapeParam(text)) + (sort.ToString() == string.Empty || sort.ToString() == "-1" ? string.Empty : ";sort:" + sort) + (type.ToString() == string.Empty || type.ToString() == "-1" ? string.Empty : ";type:" + type) + (need_profiles.ToString() == string.Empty || need_profiles.ToString() == "-1" ? string.Empty : ";need_profiles:" + need_profiles) + (name_case.ToString() == string.Empty || name_case.ToString() == "-1" ? string.Empty : ";name_case:" + name_case) + (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count) + (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
            JSCore.Api("questions.search", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsGetTypes(ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            string param = string.Empty;
            JSCore.Api("questions.getTypes", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsGetOutbound(QSortType sort, int need_profiles, NameCase name_case, int count, int offset, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Same optional keys as QuestionsGet minus uids and qid, with sort written first
            // without a leading semicolon.
            string param = (sort.ToString() == string.Empty || sort.ToString() == "-1" ? string.Empty : "sort:" + sort) + (need_profiles.ToString() == string.Empty || need_profiles.ToString() == "-1" ? string.Empty : ";need_profiles:" + need_profiles) + (name_case.ToString() == string.Empty || name_case.ToString() == "-1" ? string.Empty : ";name_case:" + name_case) + (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count) + (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
            JSCore.Api("questions.getOutbound", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsGetAnswers(int qid, ASortType sort, int need_profiles, int count, int offset, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // qid is required. The sort name, need_profiles, count and offset are each added only
            // when their ToString is not "-1".
            string param = "qid:" + qid + (sort.ToString() == string.Empty || sort.ToString() == "-1" ? string.Empty : ";sort:" + sort) + (need_profiles.ToString() == string.Empty || need_profiles.ToString() == "-1" ? string.Empty : ";need_profiles:" + need_profiles) + (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count) + (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
            JSCore.Api("questions.getAnswers", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsAddAnswer(int uid, int qid, string text, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // uid, qid and escaped text are all required.
            string param = "uid:" + uid + ";qid:" + qid + ";text:" + JSCore.EscapeParam(text);
            JSCore.Api("questions.addAnswer", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsDeleteAnswer(int uid, int aid, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // uid and the answer id are required; QuestionsJoinAnswer builds the identical string
            // for a different API method.
            string param = "uid:" + uid + ";aid:" + aid;
            JSCore.Api("questions.deleteAnswer", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsJoinAnswer(int uid, int aid, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // Same parameters as QuestionsDeleteAnswer; only the API method name differs.
            string param = "uid:" + uid + ";aid:" + aid;
            JSCore.Api("questions.joinAnswer", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsGetAnswerVotes(int uid, int aid, ASortType sort, int need_profiles, int count, int offset, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // uid and aid are always sent. The remaining keys follow the "-1" omission rule, so
            // count 10 with the rest -1 adds only ";count:10" after the sort pair.
            string param = "uid:" + uid + ";aid:" + aid + (sort.ToString() == string.Empty || sort.ToString() == "-1" ? string.Empty : ";sort:" + sort) + (need_profiles.ToString() == string.Empty || need_profiles.ToString() == "-1" ? string.Empty : ";need_profiles:" + need_profiles) + (count.ToString() == string.Empty || count.ToString() == "-1" ? string.Empty : ";count:" + count) + (offset.ToString() == string.Empty || offset.ToString() == "-1" ? string.Empty : ";offset:" + offset);
            JSCore.Api("questions.getAnswerVotes", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void QuestionsMarkAsViewed(string aids, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // An empty or "-1" aids value produces an empty parameter string.
            string param = aids.ToString() == string.Empty || aids.ToString() == "-1" ? string.Empty : "aids:" + aids;
            JSCore.Api("questions.markAsViewed", param, fields.Substring(0, fields.IndexOf('(')));
        }

    } // VKQuestions


    /// <summary>
    /// SMS prefix calls. Their API method names carry no dotted group prefix, unlike the other
    /// classes here.
    /// </summary>
    internal static class VKSMS
    {
        public static void SetSMSPrefix(string prefix, ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // The prefix is always sent and appended without EscapeParam.
            string param = "prefix:" + prefix;
            JSCore.Api("setSMSPrefix", param, fields.Substring(0, fields.IndexOf('(')));
        }

        public static void GetSMSPrefix(ResponseCallback callback)
        {
            var fields = callback.Method.ToString().Remove(0, 5);
            // This call takes no parameters, so an empty string is sent.
            string param = string.Empty;
            JSCore.Api("getSMSPrefix", param, fields.Substring(0, fields.IndexOf('(')));
        }

    } // VKSMS
}
