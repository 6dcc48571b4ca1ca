/*
 * Sends real HTTP posts from VKRequests to a local VkApiServer, which echoes each posted field
 * back as flat JSON, so tests can check what was sent and how it was signed. xUnit builds a new
 * instance per test: the constructor starts a server on a free port and initialises a Communicator
 * with known ids and secrets, and Dispose stops the server. Answers arrive through Engine.Frame,
 * so Wait pumps frames until OnReply or OnError fires.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

public class RequestTests : IDisposable
{
    readonly int port = VkExample.FreePort();
    readonly VkApiServer server;
    readonly VKRequests requests;
    string reply;
    string error;

    public RequestTests()
    {
        Engine.Reset(1);
        server = new VkApiServer(port);
        requests = new GameObject("Communicator").AddComponent<VKRequests>();
        requests.OnError += e => error = e;
        // These values reappear in the signatures checked below: "77" opens the standalone
        // signature, "secret" closes it, "api-secret" closes the secure one, and "session" is sent
        // as sid.
        requests.Init("http://127.0.0.1:" + port + "/method", "4321", "77", RequestFormat.JSON, "secret", "api-secret", "session");
    }

    public void Dispose()
    {
        server.Stop();
    }

    void OnReply(string text)
    {
        reply = text;
    }

    /// <summary>Runs frames until the answer or the error is in, at most 10 s.</summary>
    void Wait()
    {
        Stopwatch watch = Stopwatch.StartNew();
        // The 10 s cap keeps a request that never completes from hanging the test.
        while (reply == null && error == null && watch.Elapsed.TotalSeconds < 10)
            Engine.Frame();
    }

    Dictionary<string, string> Reply()
    {
        Wait();
        // A failed post sets error and leaves reply null, so error is checked before decoding.
        Assert.Null(error);
        return requests.DecodeJSON(reply);
    }

    static string MD5Of(string text)
    {
        // Gives the lowercase hex MD5 of the UTF-8 text, in the form that sig is compared against.
        return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text)));
    }

    [Fact]
    public void StandaloneRequestSignsViewerPairsAndSecret()
    {
        requests.SendRequest("getProfiles", OnReply, "uids=1,2", "fields=first_name");
        Dictionary<string, string> fields = Reply();
        Assert.Equal("4321", fields["api_id"]);
        Assert.Equal("getProfiles", fields["method"]);
        Assert.Equal("1,2", fields["uids"]);
        Assert.Equal("3.0", fields["v"]);
        Assert.Equal("session", fields["sid"]);
        // The JSON format is the default and is not sent. The sid is sent but is absent from the
        // signature.
        Assert.False(fields.ContainsKey("format"));
        // The signature concatenates "77", then every sent pair except sid, sorted by key (api_id,
        // fields, method, uids, v=3.0) with no separators, and then "secret".
        Assert.Equal(MD5Of("77api_id=4321fields=first_namemethod=getProfilesuids=1,2v=3.0secret"), fields["sig"]);
    }

    [Fact]
    public void SecureRequestSignsPairsAndApiSecret()
    {
        requests.Format = RequestFormat.XML;
        requests.SendSecureRequest("secure.getBalance", OnReply, "uid=1");
        Dictionary<string, string> fields = Reply();
        Assert.Equal("XML", fields["format"]);
        Assert.False(fields.ContainsKey("sid"));
        // A secure request signs format=XML but has no sid and no "77" prefix, and "api-secret"
        // ends the string.
        Assert.Equal(MD5Of("api_id=4321format=XMLmethod=secure.getBalanceuid=1v=3.0api-secret"), fields["sig"]);
    }

    [Fact]
    public void ValueWithAnEqualsSignIsSentAndSignedWhole()
    {
        requests.SendSecureRequest("secure.setAppStatus", OnReply, "status=a=b");
        Dictionary<string, string> fields = Reply();
        // Only the first '=' splits a pair, so the value a=b is sent and signed whole.
        Assert.Equal("a=b", fields["status"]);
        Assert.Equal(MD5Of("api_id=4321method=secure.setAppStatusstatus=a=bv=3.0api-secret"), fields["sig"]);
    }

    [Fact]
    public void PhotoArrivesAsAPngFilePart()
    {
        var photo = new Texture2D(8, 8) { name = "blank" };
        byte[] png = photo.EncodeToPNG();
        requests.UploadPhotoToWall("http://127.0.0.1:" + port + "/upload", photo, OnReply);
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
        // The photo goes to /upload as a multipart file part named photo, named after the texture
        // plus ".png". The echoed size must equal the byte count from EncodeToPNG.
        Assert.Equal("blank.png (" + png.Length + " bytes)", Reply()["photo"]);
    }

    [Fact]
    public void FailedRequestReachesOnError()
    {
        // Init points at a freshly picked port where nothing listens, so the connection fails.
        requests.Init("http://127.0.0.1:" + VkExample.FreePort() + "/method", "4321", "77", RequestFormat.JSON, "secret", string.Empty, "session");
        requests.SendRequest("getProfiles", OnReply, "uids=1");
        Wait();
        // The connection failure's message reaches OnError, and OnReply is not called.
        Assert.Contains("refused", error);
        Assert.Null(reply);
    }

    [Fact]
    public void DecodeJSONReadsAFlatReply()
    {
        Dictionary<string, string> fields = requests.DecodeJSON("{\"server\": \"http://127.0.0.1:80/upload\", \"photo\": \"a.png (70 bytes)\", \"hash\": \"9f\"}");
        // Keys keep their order, and a URL with colons and slashes stays whole.
        Assert.Equal(new[] { "server", "photo", "hash" }, fields.Keys);
        Assert.Equal("http://127.0.0.1:80/upload", fields["server"]);
        Assert.Equal("9f", fields["hash"]);
        Assert.Empty(requests.DecodeJSON("{}"));
        Dictionary<string, string> compact = requests.DecodeJSON("{\"uid\":1,\"server\":\"http://127.0.0.1:80/upload\",\"count\":3}");
        // Compact JSON without spaces, and unquoted numbers, come back as their digit strings.
        Assert.Equal(new[] { "1", "http://127.0.0.1:80/upload", "3" }, new[] { compact["uid"], compact["server"], compact["count"] });
    }
}
