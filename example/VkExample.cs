/*
 * Exercises the VK library once. It first makes page-bridge calls straight away, then sends three
 * requests through a VKRequests component to a local VkApiServer, and finally one request to a
 * port with no server. OnReply and OnError count down the shared pending counter that
 * WaitForReplies watches, so each wait must be given exactly the number of requests sent before
 * it.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using VK.Core;
using VK.JSApi;
using VK.VKApi;

/// <summary>
/// One short run of the VK library: the page bridge prints the scripts it hands the page, and
/// VKRequests posts to the VK API server stand-in on a free loopback port.
/// </summary>
public static class VkExample
{
    static int pending;
    static VKRequests requests;

    public static int FreePort()
    {
        // Port 0 asks the system for any free loopback port; the listener is stopped before
        // returning so the server can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Runs frames until every request sent has its answer, or 10 s have passed.</summary>
    public static void WaitForReplies(int count)
    {
        pending = count;
        Stopwatch watch = Stopwatch.StartNew();
        // Frames keep running until pending reaches 0 or 10 seconds pass, with a 5 ms pause per
        // frame; a timeout returns silently.
        while (pending > 0 && watch.Elapsed.TotalSeconds < 10)
        {
            Engine.Frame();
            System.Threading.Thread.Sleep(5);
        }
    }

    static void OnInit(string reply)
    {
    }

    static void OnProfiles(string reply)
    {
    }

    static void OnSettingsChanged(string settings)
    {
    }

    static void OnReply(string reply)
    {
        pending--;
        Console.WriteLine("Reply:");
        // DecodeJSON turns the reply into key and value pairs, printed one per line.
        foreach (var pair in requests.DecodeJSON(reply))
            Console.WriteLine("  {0} = {1}", pair.Key, pair.Value);
    }

    static void OnError(string error)
    {
        pending--;
        Console.WriteLine("Error: " + error);
    }

    public static void Run()
    {
        Engine.Reset(Environment.TickCount);
        JSCore.Init("OnInit");
        VKUsers.GetProfiles("1", UsrFields.first_name | UsrFields.last_name, NameCase.gen, OnProfiles);
        JSEvents.OnSettingsChanged(OnSettingsChanged);
        JSEvents.OnSettingsChanged(OnSettingsChanged, true);
        JSApi.ResizeWindow(800, 600);

        int port = FreePort();
        var server = new VkApiServer(port);
        requests = new GameObject("Communicator").AddComponent<VKRequests>();
        requests.OnError += OnError;
        requests.Init("http://127.0.0.1:" + port + "/method", "4321", "1", RequestFormat.JSON, "secret", "api-secret", "session");
        requests.SendRequest("getProfiles", OnReply, "uids=1", "fields=first_name");
        requests.SendSecureRequest("secure.getBalance", OnReply, "uid=1");
        requests.UploadPhotoToWall("http://127.0.0.1:" + port + "/upload", new Texture2D(8, 8) { name = "blank" }, OnReply);
        WaitForReplies(3);

        // No server is started on this second free port, so this request is expected to come back
        // through OnError, which counts it.
        requests.Init("http://127.0.0.1:" + FreePort() + "/method", "4321", "1", RequestFormat.JSON, "secret", "api-secret", "session");
        requests.SendRequest("getProfiles", OnReply, "uids=1");
        WaitForReplies(1);
        server.Stop();
    }
}
