/*
 * Sends signed calls to a VK REST endpoint and uploads textures as PNG files, each as a WWWForm
 * post run as a coroutine on this component. Init must come before either request method, since it
 * supplies the endpoint, ids and secrets for the form and signature. Every post ends in
 * CallbackOnResponse, which hands the text to the caller's callback or the error to OnError.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using VK.Core;

public class VKRequests : MonoBehaviour {
    /// <summary>
    /// Secret for SendSecureRequest; it can be set on the component, and Init replaces it unless
    /// passed an empty string.
    /// </summary>
    public string API_Secret;
    public RequestFormat Format;

    private string Api_id;
    private string Viewer_id;
    private string Secret;
    private string Sid;
    private string ApiURL;

    public event ResponseCallback OnError;

    public void Init(string api_url, string api_id, string viewer_id, RequestFormat format, string secret, string api_secret,string sid)
    {
        ApiURL = api_url;
        Api_id = api_id;
        Viewer_id = viewer_id;
        Format = format;
        Secret = secret;
        if (api_secret != string.Empty)
        {
            API_Secret = api_secret;
        }
        Sid = sid;
    }

    /// <summary>
    /// Standalone запрос. Требует инициализации.
    /// </summary>
    /// <param name="method"></param>
    /// <param name="callback"></param>
    /// <param name="metParams"></param>
    public void SendRequest(string method,ResponseCallback callback,params string[] metParams)
    {
        string str_pars = string.Empty;
        WWWForm form = new WWWForm();
        List<string> l_pars = new List<string>();
        l_pars.AddRange(metParams);
        l_pars.Add(@"api_id=" + Api_id);
        if (Format != RequestFormat.JSON)
        {
            l_pars.Add(@"format=" + Format.ToString());
        }
        l_pars.Add(@"v=3.0");
        l_pars.Add(@"method=" + method);
        // Items must be "key=value" strings; sorted and joined without separators, they form the
        // signed text. uids=1 with api_id 5 and method getProfiles gives
        // api_id=5method=getProfilesuids=1v=3.0, hashed as viewer_id + that + Secret.
        l_pars.Sort();
        foreach (string item in l_pars)
        {
            str_pars += item;
            // The limit of 2 keeps any '=' inside a value; an item with no '=' makes tmp[1] throw.
            string[] tmp = item.Split(new char[] { '=' }, 2);
            form.AddField(tmp[0], tmp[1]);
        }
        string hash = GetMD5(Viewer_id + str_pars + Secret);
        // sid and sig are added after hashing, so neither is part of the signed text.
        form.AddField(@"sid", Sid);
        form.AddField(@"sig", hash);
        StartCoroutine(CallbackOnResponse(ApiURL, form, callback));
    }
    /// <summary>
    /// Серверный запрос. Требует инициализации API_Secret.
    /// </summary>
    /// <param name="method"></param>
    /// <param name="callback"></param>
    /// <param name="metParams"></param>
    public void SendSecureRequest(string method, ResponseCallback callback, params string[] metParams)
    {
        string str_pars = string.Empty;
        WWWForm form = new WWWForm();
        List<string> l_pars = new List<string>();
        l_pars.AddRange(metParams);
        l_pars.Add("api_id=" + Api_id);
        if (Format != RequestFormat.JSON)
        {
            l_pars.Add(@"format=" + Format.ToString());
        }
        l_pars.Add("v=3.0");
        l_pars.Add("method=" + method);
        l_pars.Sort();
        foreach (string item in l_pars)
        {
            str_pars += item;
            string[] tmp = item.Split(new char[] { '=' }, 2);
            form.AddField(tmp[0], tmp[1]);
        }
        // No viewer_id prefix, API_Secret instead of Secret, and no sid field.
        string hash = GetMD5(str_pars + API_Secret);
        form.AddField(@"sig", hash);
        StartCoroutine(CallbackOnResponse(ApiURL, form, callback));
    }
    /// <summary>
    /// Загрузка фотографии или фотографий на сервер VK
    /// </summary>
    /// <param name="Photos"></param>
    public void UploadPhotos(string URL, Texture2D[] Photos,ResponseCallback callback)
    {
        WWWForm form = new WWWForm();

        for (int i = 0; i < Photos.Length; i++)
        {
            // Fields are named file1 to fileN in array order; an empty array posts a form with no
            // files.
            form.AddBinaryData("file" + (i + 1), Photos[i].EncodeToPNG(), Photos[i].name + ".png", "image/png");
        }

        StartCoroutine(CallbackOnResponse(URL, form, callback));
    }
    /// <summary>
    /// Загрузка на сервер одной фотографии в случае вызова PhotosGetWallUploadServer
    /// </summary>
    /// <param name="Photo"></param>
    public void UploadPhotoToWall(string URL, Texture2D Photo, ResponseCallback callback)
    {
        WWWForm form = new WWWForm();
        form.AddBinaryData(@"photo", Photo.EncodeToPNG(), Photo.name + ".png", "image/png");
        StartCoroutine(CallbackOnResponse(URL, form, callback));
    }
    private IEnumerator CallbackOnResponse(string URL,WWWForm form, ResponseCallback callback)
    {
        WWW www = new WWW(URL, form);
        yield return www;
        // Errors go only to OnError, never to callback; on success with a null callback the text
        // is discarded.
        if (www.error != null)
        {
            if (OnError != null)
            {
                OnError(www.error);
            }
        }
        else if (callback != null)
        {
            callback(www.text);
        }
    }
    /// <summary>
    /// Преобразование JSON-строки в Dictionary
    /// </summary>
    /// <param name="JSONstring"></param>
    /// <returns></returns>
    public Dictionary<string, string> DecodeJSON(string JSONstring)
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        // Reads a flat object whose keys are quoted with no space before the colon. Trace of
        // {"a":"x","b":5}: key a, quoted value cut at ",", giving x; key b, unquoted value cut at
        // }, giving 5. A repeated key makes Add throw.
        string str = JSONstring.Remove(0, 1);
        int ind1 = str.IndexOf(':');
        int ind2 = -1;
        while (ind1 != -1)
        {
            string value = string.Empty;
            string key = str.Substring(1, ind1 - 2);
            str = str.Remove(0, ind1 + 1).TrimStart();
            string quote = str.StartsWith("\"") ? "\"" : string.Empty;
            str = str.Remove(0, quote.Length);
            ind2 = str.IndexOf(quote + ",");
            if (ind2 == -1)
            {
                value = str.Substring(0, str.IndexOf(quote + "}"));
                str = string.Empty;
            }
            else
            {
                value = str.Substring(0, ind2);
                str = str.Remove(0, ind2 + quote.Length + 1).TrimStart();
            }
            ind1 = str.IndexOf(':');
            dic.Add(key, value);
        }
        return dic;
    }
    private string GetMD5(string input)
    {
        MD5 md5Hash = MD5.Create();
        byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
        StringBuilder sBuilder = new StringBuilder();
        for (int i = 0; i < data.Length; i++)
        {
            // Two lowercase hex digits per byte give the 32-character string used as sig.
            sBuilder.Append(data[i].ToString("x2"));
        }
        return sBuilder.ToString();
    }
}
