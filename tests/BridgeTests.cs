using UnityEngine;
using VK.Core;
using VK.JSApi;
using VK.VKApi;
using Xunit;

public class BridgeTests
{
    void OnReply(string reply)
    {
    }

    [Fact]
    public void InitHandsThePageTheCallback()
    {
        string script = Output.Of(() => JSCore.Init("OnInit"));
        Assert.Contains("VK.init(", script);
        Assert.Contains("unity.SendMessage('Communicator', 'OnInit', '')", script);
    }

    [Fact]
    public void WindowCallHandsThePageMethodAndParameters()
    {
        string script = Output.Of(() => JSApi.ResizeWindow(800, 600));
        Assert.Contains("VKCallMethod('resizeWindow', '800,600')", script);
    }

    [Fact]
    public void EventHandlerIsAddedThenRemovedByName()
    {
        string added = Output.Of(() => JSEvents.OnSettingsChanged(OnReply));
        string removed = Output.Of(() => JSEvents.OnSettingsChanged(OnReply, true));
        Assert.Contains("VK.addCallback('onSettingsChanged'", added);
        Assert.Contains("unity.SendMessage('Communicator', 'OnReply', prs)", added);
        Assert.Contains("VK.removeCallback('onSettingsChanged'", removed);
        Assert.Contains("'OnReply'", removed);
    }

    [Fact]
    public void ApiCallHandsThePageMethodParametersAndCallback()
    {
        string profiles = Output.Of(() => VKUsers.GetProfiles("1,2", UsrFields.first_name | UsrFields.photo, NameCase.gen, OnReply));
        string domains = Output.Of(() => VKUsers.GetProfiles("someone", UsrFields.Default, NameCase.nom_Default, OnReply, true));
        string friends = Output.Of(() => VKFriends.Get(5, UsrFields.Default, NameCase.dat, -1, -1, OnReply));
        Assert.Contains("VKAPI('getProfiles', 'uids:1,2;fields:first_name,photo;name_case:gen', 'OnReply');", profiles);
        Assert.Contains("VKAPI('getProfiles', 'domains:someone', 'OnReply');", domains);
        Assert.Contains("VKAPI('friends.get', 'uid:5;name_case:dat', 'OnReply');", friends);
    }

    [Fact]
    public void GetParamsSendsEachPairToTheCallback()
    {
        string script = Output.Of(() => JSCore.GetParams("OnParam"));
        Assert.Contains("location.search", script);
        Assert.Contains("unity.SendMessage('Communicator', 'OnParam', i2 + '=' + param[i2])", script);
    }

    [Fact]
    public void ValuesAreEscapedForTheScript()
    {
        string script = Output.Of(() => JSApi.SetTitle("Pig's \"best\"\nscore"));
        Assert.Contains("VKCallMethod('setTitle', 'Pig\\'s \"best\"\\nscore')", script);
    }
}
