using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>One class, so the tests run one after another on the stand-in's static state.</summary>
public class JobTests
{
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        world.curlevel = 1;
        world.newlevel = "level1";
        Time.timeScale = 1;
        Console.SetOut(output);
    }

    [Fact]
    public void GemsAndFinishOnLevel1AddToScoreAndUnlockLevel2()
    {
        Program.Run("level1", "hit body Gem", "hit body Gem", "hit finish deadhit", "wait 2");

        Assert.Equal(100, world.score);
        Assert.Equal(100, PlayerPrefs.GetInt("score"));
        Assert.Equal(2, PlayerPrefs.GetInt("levelsgehaald"));
    }
}
