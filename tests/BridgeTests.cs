/*
 * Checks the JavaScript that the bridge classes print through Application.ExternalEval, first by
 * matching text captured with Output.Of. Where escaping could hide a fault, it goes further:
 * OnPage runs the printed scripts in Jint on a page whose VK object records each call and handler,
 * so values are checked as the page would receive them.
 */
using System;
using System.Globalization;
using UnityEngine;
using VK.Core;
using VK.JSApi;
using VK.VKApi;
using Xunit;

public class BridgeTests
{
    /// <summary>
    /// Passed to the bridge calls as a callback. The asserted scripts carry only its name,
    /// 'OnReply', so its body is empty.
    /// </summary>
    void OnReply(string reply)
    {
    }

    /// <summary>Runs the printed scripts on a page whose VK object keeps the API calls and handlers.</summary>
    static Jint.Engine OnPage(string printed)
    {
        var page = new Jint.Engine();
        // removeCallback splices out the same function object that addCallback pushed, so a remove
        // script must pass back the very handler it added or handlers keeps it.
        page.Execute("var calls = [], handlers = []; var VK = { api: function(method, pars) { calls.push(pars); }, " +
            "addCallback: function(name, handler) { handlers.push(handler); }, " +
            "removeCallback: function(name, handler) { if (handlers.indexOf(handler) >= 0) handlers.splice(handlers.indexOf(handler), 1); } };");
        // Each captured call reads "ExternalEval: " plus the script and a newline. Splitting on
        // the prefix gives one script per call, and RemoveEmptyEntries drops the empty piece
        // before the first prefix.
        foreach (string script in printed.Split("ExternalEval: ", StringSplitOptions.RemoveEmptyEntries))
            page.Execute(script);
        return page;
    }

    [Fact]
    public void InitHandsThePageTheCallback()
    {
        string script = Output.Of(() => JSCore.Init("OnInit"));
        Assert.Contains("VK.init(", script);
        // The page is wired to call back into the Communicator object by the given method name,
        // here OnInit, with an empty message.
        Assert.Contains("unity.SendMessage('Communicator', 'OnInit', '')", script);
    }

    [Fact]
    public void WindowCallHandsThePageMethodAndParameters()
    {
        string script = Output.Of(() => JSApi.ResizeWindow(800, 600));
        // Width and height travel as one comma-joined string: 800 and 600 give '800,600'.
        Assert.Contains("VKCallMethod('resizeWindow', '800,600')", script);
    }

    [Fact]
    public void EventHandlerIsAddedThenRemovedByName()
    {
        string added = Output.Of(() => JSEvents.OnSettingsChanged(OnReply));
        // The true argument switches OnSettingsChanged from adding the handler to removing it.
        string removed = Output.Of(() => JSEvents.OnSettingsChanged(OnReply, true));
        Assert.Contains("VK.addCallback('onSettingsChanged'", added);
        Assert.Contains("unity.SendMessage('Communicator', 'OnReply', prs)", added);
        Assert.Contains("VK.removeCallback('onSettingsChanged'", removed);
        Assert.Contains("'OnReply'", removed);
        // One push followed by one splice of the same handler leaves 0, so the remove script must
        // find the handler that the add script registered.
        Assert.Equal("0", OnPage(added + removed).Evaluate("handlers.length").ToString());
    }

    [Fact]
    public void ApiCallHandsThePageMethodParametersAndCallback()
    {
        string profiles = Output.Of(() => VKUsers.GetProfiles("1,2", UsrFields.first_name | UsrFields.photo, NameCase.gen, OnReply));
        string domains = Output.Of(() => VKUsers.GetProfiles("someone", UsrFields.Default, NameCase.nom_Default, OnReply, true));
        string friends = Output.Of(() => VKFriends.Get(5, UsrFields.Default, NameCase.dat, -1, -1, OnReply));
        // Pairs are name:value joined by ';'. The flags first_name | photo become
        // 'fields:first_name,photo'.
        Assert.Contains("VKAPI('getProfiles', 'uids:1,2;fields:first_name,photo;name_case:gen', 'OnReply');", profiles);
        // With the last argument true, the id string is sent as domains. The Default fields and
        // nom_Default case are left out entirely.
        Assert.Contains("VKAPI('getProfiles', 'domains:someone', 'OnReply');", domains);
        // The -1 arguments and UsrFields.Default are omitted, leaving only uid and name_case.
        Assert.Contains("VKAPI('friends.get', 'uid:5;name_case:dat', 'OnReply');", friends);
    }

    [Fact]
    public void ApiValuesReachThePageAsGiven()
    {
        Jint.Engine page = OnPage(Output.Of(() =>
        {
            VKNotes.NotesAdd("Callback; later", "Plan: eat; sleep 100%", Privacy.OnlyMe, Privacy.Default, OnReply);
            VKNotes.NotesCreateComment(7, -1, -1, "Yes; see: %3B", OnReply);
            VKExecute.Execute("1", "sig", "3.0", "var a = API.getProfiles({uids: 1}); return a;", "-1", -1, OnReply);
        }));
        // The values contain ';', ':' and '%', the same characters that join the pairs. So they
        // are read back from the page's parameter objects rather than from the raw script.
        Assert.Equal("Callback; later", page.Evaluate("calls[0].title").ToString());
        Assert.Equal("Plan: eat; sleep 100%", page.Evaluate("calls[0].text").ToString());
        // Privacy.OnlyMe arrives as "3", while Privacy.Default is not sent, so comment_privacy is
        // undefined.
        Assert.Equal("3", page.Evaluate("calls[0].privacy").ToString());
        Assert.Equal("undefined", page.Evaluate("calls[0].comment_privacy").ToString());
        Assert.Equal("Yes; see: %3B", page.Evaluate("calls[1].message").ToString());
        Assert.Equal("var a = API.getProfiles({uids: 1}); return a;", page.Evaluate("calls[2].code").ToString());
    }

    [Fact]
    public void PlacesCarryFractionalCoordinatesWithAPoint()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // ru-RU writes decimals with a comma. Switching to it proves that coordinates are
        // formatted with a point whatever the current culture is.
        CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
        try
        {
            string script = Output.Of(() =>
            {
                VKPlaces.PlacesAdd("Cafe", 55.7558f, 37.6173f, 1, -1, -1, "", OnReply);
                VKPlaces.PlacesSearch(55.7558f, 37.6173f, "", RadiusType._100m, OnReply);
                VKPlaces.PlacesCheckin(3, "", 55.7558f, -37.6173f, OnReply);
            });
            Assert.Contains("'title:Cafe;latitude:55.7558;longitude:37.6173;type:1'", script);
            Assert.Contains("'latitude:55.7558;longitude:37.6173;radius:_100m'", script);
            // A negative longitude keeps its minus sign. The empty-string and -1 arguments produce
            // no pairs, and RadiusType._100m is sent by its enum name.
            Assert.Contains("'place_id:3;latitude:55.7558;longitude:-37.6173'", script);
        }
        finally
        {
            // Restored in finally so that a failed assert cannot leave later tests running under
            // ru-RU.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void GetParamsSendsEachPairToTheCallback()
    {
        string script = Output.Of(() => JSCore.GetParams("OnParam"));
        Assert.Contains("location.search", script);
        // The script walks location.search and sends OnParam one 'name=value' message per
        // parameter.
        Assert.Contains("unity.SendMessage('Communicator', 'OnParam', i2 + '=' + param[i2])", script);
    }

    [Fact]
    public void ValuesAreEscapedForTheScript()
    {
        string script = Output.Of(() => JSApi.SetTitle("Pig's \"best\"\nscore"));
        // An apostrophe or newline would end or break the single-quoted JS string, so they become
        // \' and \n. Double quotes are left as they are.
        Assert.Contains("VKCallMethod('setTitle', 'Pig\\'s \"best\"\\nscore')", script);
    }
}
