/*
 * Checks that SaveScript keeps the higher score for each mode: Easy keeps 30 over 20, Hard keeps
 * 50, and a Free score changes neither field.
 */
using UnityEngine;
using Xunit;

public class SaveTests
{
    [Fact]
    public void KeepsTheHigherScoreForEachModeAndIgnoresAnother()
    {
        Output.NewRun();
        SaveScript save = new GameObject("GameController").AddComponent<SaveScript>();
        Output.Of(() =>
        {
            save.Save("Easy", 30);
            save.Save("Easy", 20);
            save.Save("Hard", 50);
            save.Save("Free", 90);
        });
        Assert.Equal(30, save.easyScore);
        Assert.Equal(50, save.hardScore);
    }
}
