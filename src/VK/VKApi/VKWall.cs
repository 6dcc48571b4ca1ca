using System;
using VK.Core;

namespace VK.VKApi
{
	/// <summary>
	/// Wall VKAPI methods.
	/// </summary>
	public static class VKWall
	{
		/// <summary>
		/// Returns the server address for photo upload onto a user's wall.
		/// </summary>
		/// <param name="callback">
		/// Object that must implement ResponseCallback. 
		/// </param>
		public static void GetPhotoUploadServer(ResponseCallback callback) 
        {
			string methodName = callback.Method.ToString().Remove(0, 5);
            JSCore.Api("wall.getPhotoUploadServer", string.Empty, methodName.Substring(0, methodName.IndexOf('(')));
        }
		
		/// <summary>
        /// Saves a photo after being successfully uploaded.
        /// </summary>
        public static void SavePost(int wall_id, string post_id, string server, string photo, string hash, string photo_id, string message, ResponseCallback callback) 
        {
			string methodName = callback.Method.ToString().Remove(0, 5);
	        // wall_id and photo are always sent. Every other pair is dropped only when its string
	        // is exactly "". Example: wall_id 5, photo "p", and the rest empty gives
	        // "wall_id:5;photo:p".
	        string p = "wall_id:" + wall_id + (post_id == string.Empty ? string.Empty : ";post_id:" + post_id) + (server == string.Empty ? string.Empty : ";server:" + server) + ";photo:" + photo + (hash == string.Empty ? string.Empty : ";hash:" + hash) + (photo_id == string.Empty ? string.Empty : ";photo_id:" + photo_id) + (message == string.Empty ? string.Empty : ";message:" + JSCore.EscapeParam(message));
            JSCore.Api("wall.savePost", p, methodName.Substring(0, methodName.IndexOf('(')));
        }
	}
}
