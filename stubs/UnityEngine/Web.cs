// Stand-in for the Unity engine (UnityEngine): the web page around the player, web requests,
// waits, the RequireComponent attribute and PlayerPrefs. A plain stand-in that lets the game's
// scripts run; WWW posts for real through HttpClient.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }

        /// <summary>Prints the script that the web page around the player would run.</summary>
        public static void ExternalEval(string script)
        {
            Console.WriteLine("ExternalEval: " + script);
        }
    }

    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        readonly MultipartFormDataContent files = new MultipartFormDataContent();
        bool hasFiles;

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            var part = new ByteArrayContent(contents);
            part.Headers.ContentType = new MediaTypeHeaderValue(mimeType);
            files.Add(part, fieldName, fileName);
            hasFiles = true;
        }

        /// <summary>Url-encoded, or multipart when there is binary data.</summary>
        internal HttpContent Content()
        {
            if (!hasFiles)
                return new FormUrlEncodedContent(fields);
            foreach (KeyValuePair<string, string> field in fields)
                files.Add(new StringContent(field.Value), field.Key);
            return files;
        }
    }

    /// <summary>A coroutine that yields it resumes when the answer is in.</summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task request;

        public string text;
        public string error;

        public WWW(string url, WWWForm form)
        {
            request = Post(url, form.Content());
        }

        internal bool isDone => request.IsCompleted;

        async Task Post(string url, HttpContent content)
        {
            try
            {
                HttpResponseMessage response = await client.PostAsync(url, content);
                text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                    error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }

    /// <summary>Kept in a small file in the working folder, so that they last from one run to the next.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(FileName)
                        ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
                        : new Dictionary<string, int>();
                }
                return values;
            }
        }

        internal static void Reload()
        {
            values = null;
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
