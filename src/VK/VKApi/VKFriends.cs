/*
 * Wraps four friends methods as static calls that build a 'name:value;...' list and pass it to
 * JSCore.Api with the callback's bare method name. Optional values here are tested directly: ints
 * against -1 and enums against their default members, so omission does not go through ToString.
 * This class is public, while the other wrapper classes are internal.
 */
using UnityEngine;
using VK.Core;

namespace VK.VKApi
{
    /// <summary>
    /// Методы для работы с объектом «друзья».
    /// </summary>
    public static class VKFriends
    {
        public static void Get(int uid, UsrFields fields, NameCase nameCase, int count, int offset, ResponseCallback callback)
        {
            var methodName = callback.Method.ToString().Remove(0, 5);
            // If UsrFields is a flags enum, a combined value prints as 'A, B', and removing the
            // spaces gives 'A,B'. nameCase is written as its member name and is left out at
            // NameCase.nom_Default. For uid 9 with everything else at its default or -1, the list
            // is 'uid:9'.
            string myparams = "uid:" + uid +
                              (fields == UsrFields.Default ? string.Empty : ";fields:" + fields.ToString().Replace(" ", string.Empty)) +
                              (nameCase == NameCase.nom_Default ? string.Empty : ";name_case:" + nameCase) +
                              (count == -1 ? string.Empty : ";count:" + count) +
                              (offset == -1 ? string.Empty : ";offset:" + offset);
            JSCore.Api("friends.get", myparams, methodName.Substring(0, methodName.IndexOf('(')));
        }

        public static void GetAppUsers(ResponseCallback callback)
        {
            var methodName = callback.Method.ToString().Remove(0, 5);
            JSCore.Api("friends.getAppUsers", string.Empty, methodName.Substring(0, methodName.IndexOf('(')));
        }

        public static void GetOnline(int uid, ResponseCallback callback)
        {
            var methodName = callback.Method.ToString().Remove(0, 5);
            JSCore.Api("friends.getOnline", uid == -1 ? string.Empty : "uid:" + uid, methodName.Substring(0, methodName.IndexOf('(')));
        }

        public static void GetMutual(int target_uid, int source_uid, ResponseCallback callback)
        {
            var methodName = callback.Method.ToString().Remove(0, 5);
            string myparams = "target_uid:" + target_uid +
                              (source_uid == -1 ? string.Empty : ";source_uid:" + source_uid);
            JSCore.Api("friends.getMutual", myparams, methodName.Substring(0, methodName.IndexOf('(')));
        }
    }
}
