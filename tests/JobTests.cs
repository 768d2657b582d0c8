/*
 * Drives the example host through Program.Run and Program.Play, then checks what the scripts did
 * to static state, to the saved prefs and to the lines printed on the console. The constructor
 * resets the statics that scripts carry across scenes and points Console at a fresh StringWriter,
 * so Count sees only this test's output. Event times are real seconds at 0.1 s a frame, while the
 * stub's coroutine clock advances by that times Time.timeScale. A second Run in one test loads a
 * fresh scene, but its printed lines pile onto the same output.
 */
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

    /// <summary>
    /// Splitting on the text gives one piece more than it has matches: two matches give three
    /// pieces, so 2.
    /// </summary>
    int Count(string text) => output.ToString().Split(text).Length - 1;

    static GameObject Find(string name) => GameObject.Find(name);

    static void Loaded(string level) => Assert.Equal(level, Application.loadedLevelName);

    [Fact]
    public void WorldAppliesSettingsAndUnlocksLevel1OnFirstLaunch()
    {
        Application.targetFrameRate = 0;
        Time.fixedDeltaTime = 0;
        RenderSettings.fog = true;
        world.finished = true;
        Program.Run("selectlevel");
        Assert.Equal(45, Application.targetFrameRate);
        Assert.Equal(0.02f, Time.fixedDeltaTime);
        Assert.False(RenderSettings.fog || world.finished);
        Assert.Equal(1, PlayerPrefs.GetInt("levelsgehaald"));
    }

    [Fact]
    public void WorldReadsSavedProgressOnLaterLaunch()
    {
        PlayerPrefs.SetInt("score", 300);
        PlayerPrefs.SetInt("levelsgehaald", 3);
        Program.Run("level2");
        Assert.Equal(300, world.score);
        Assert.Equal(3, world.levelsgehaald);
    }

    [Fact]
    public void GemAddsScoreAndIsRemoved()
    {
        Program.Run("level1");
        GameObject gem = Find("Gem");
        Program.Play("hit body Gem");
        Assert.Equal(50, world.score);
        Assert.NotSame(gem, Find("Gem"));
        // The product is 1 only when the clone line and the sound line each appear exactly once; a
        // missing or doubled effect gives 0 or 2.
        Assert.Equal(1, Count("instantiated gemcollected(Clone)") * Count("sound gem"));
    }

    [Fact]
    public void CrashFreesTruckSlowsTimeAndReloads()
    {
        Program.Run("level1", "hit body terrain");
        GameObject body = Find("body");
        Assert.Equal(RigidbodyConstraints.None, Find("Monster Truck").rigidbody.constraints);
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Equal(1, Count("instantiated CFXM_SmokeExplosionAlt(Clone)") * Count("sound explosion"));
        Program.Play("wait 3.1");
        Assert.NotSame(body, Find("body"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CrashCountsOnceReloadsAfterThreeRealSecondsAndNotAfterFinish()
    {
        // Counting from the first hit, 1 + 1 + 27 frames make 2.9 real seconds, so the body found
        // next is still the old one; the two frames of wait 0.2 pass three seconds and must
        // replace it.
        Program.Run("level1", "hit body terrain", "hit body terrain", "wait 2.7");
        GameObject body = Find("body");
        Program.Play("wait 0.2");
        Assert.NotSame(body, Find("body"));
        // Output is not cleared between the runs, so a count of 1 means this second run printed no
        // smoke clone once the finish came first.
        Program.Run("level1", "hit finish deadhit", "hit body terrain");
        Assert.Equal(1, Count("CFXM_SmokeExplosionAlt(Clone)"));
    }

    [Fact]
    public void FinishCelebratesSavesScoreAndUnlocksNextLevel()
    {
        Program.Run("level1", "hit body Gem", "hit finish deadhit");
        Assert.True(world.finished && Find("flight8").particleSystem.isPlaying);
        Assert.Equal(0.4f, Time.timeScale);
        Assert.Equal(50, PlayerPrefs.GetInt("score"));
        Program.Play("wait 2");
        Assert.Equal(2, PlayerPrefs.GetInt("levelsgehaald"));
        Assert.True(Find("levelcomplete").animation.isPlaying);
        Assert.Equal(1, Count("sound levelcomplete"));
    }

    [Fact]
    public void SecondFinishAndReplayOfEarlierLevelUnlockNothing()
    {
        PlayerPrefs.SetInt("levelsgehaald", 2);
        // Level 2 is unlocked already, so finishing level1 twice must leave the pref at 2, and the
        // level-complete sound must play only once.
        Program.Run("level1", "hit finish deadhit", "wait 2", "hit finish deadhit", "wait 2");
        Assert.Equal(2, PlayerPrefs.GetInt("levelsgehaald"));
        Assert.Equal(1, Count("sound levelcomplete"));
    }

    [Fact]
    public void FinishButtonsGoOnReplayOrChooseLevel()
    {
        // Play sends its message before its frame, and LoadPending runs at that frame's start, so
        // after this Run the scene is already level2 and the body found belongs to it.
        Program.Run("level1", "call finish DoNextLevel");
        GameObject body = Find("body");
        Program.Play("call finish DoReplay");
        Loaded("level2");
        Assert.NotSame(body, Find("body"));
        Program.Play("call finish DoChooseLevels");
        Loaded("loading");
        Assert.Equal("selectlevel", world.newlevel);
    }

    [Fact]
    public void LevelknopLocksHigherLevelsAndLoadsAnUnlockedOne()
    {
        PlayerPrefs.SetInt("levelsgehaald", 2);
        Program.Run("selectlevel", "click levelknop2");
        Assert.Equal(1, Count("instantiated lock(Clone)"));
        Assert.Equal(2, world.curlevel);
        Assert.Equal("level2", world.newlevel);
        Loaded("loading");
    }

    [Fact]
    public void LevelknopIgnoresLockedLevelsAndTouchesOutsideButTakesATap()
    {
        // With prefs cleared and world's first-launch unlock, only level 1 is open, so neither the
        // click on button 2 nor the tap inside button 3 may load anything.
        Program.Run("selectlevel", "click levelknop2", "tap levelknop3");
        Input.touches.Add(new Touch { phase = TouchPhase.Began }); // at (0, 0), outside every button
        Program.Play("wait 0.2");
        Loaded("selectlevel");
        // The tap lands at (121, 21) inside button 1; the load it queues takes effect at the start
        // of the next frame, hence wait 0.1.
        Program.Play("tap levelknop1");
        Program.Play("wait 0.1");
        Loaded("loading");
    }

    [Fact]
    public void LoadingWaitsSixSecondsThenLoadsNewLevel()
    {
        world.newlevel = "level2";
        // The Run's first frame loads the scene and 59 frames follow without leaving it; the 3
        // frames of wait 0.3 must bring level2.
        Program.Run("loading", "wait 5.9");
        Loaded("loading");
        Program.Play("wait 0.3");
        Loaded("level2");
        Assert.Equal(1, Count("%: 0"));
    }

    [Fact]
    public void MonstertruckGetsItsTexture()
    {
        Program.Run("level1");
        // The texture comes through Resources.Load, so a matching file must sit in a Resources
        // folder beside the test build; without one the stub returns null and reading name throws.
        Assert.Equal("MonsterTruckfix2_2", Find("Monster Truck").GetComponent<Renderer>().material.mainTexture.name);
    }

    [Fact]
    public void NextlevelGoesToFollowingLevelThroughLoading()
    {
        world.curlevel = 2;
        Program.Run("level2", "click next");
        Assert.Equal("level3", world.newlevel);
        Loaded("loading");
    }

    [Fact]
    public void RestartbuttonReloadsCurrentLevel()
    {
        Program.Run("level3");
        GameObject body = Find("body");
        Program.Play("click restart");
        Loaded("level3");
        Assert.NotSame(body, Find("body"));
    }

    [Fact]
    public void SelectlevelGoesToSelectionThroughLoading()
    {
        Program.Run("level1", "click select");
        Assert.Equal("selectlevel", world.newlevel);
        Loaded("loading");
    }

    [Fact]
    public void RockfallPlaysRockAnimationOnEveryEntry()
    {
        Program.Run("level1", "hit rockfall deadhit", "hit rockfall deadhit");
        Assert.True(Find("rock").animation.isPlaying);
        // The stub logs every Play, even while isPlaying is already true, so two entries print two
        // lines.
        Assert.Equal(2, Count("Animation played on rock"));
    }

    [Fact]
    public void RockeventsPlaysClip()
    {
        Program.Run("level1", "sound rock rumble");
        Assert.Equal(1, Count("sound rumble played"));
    }

    [Fact]
    public void SlowmotionSlowsTimeThenRestoresIt()
    {
        Program.Run("level1", "hit slowmotion deadhit");
        Assert.Equal(0.4f, Time.timeScale);
        Program.Play("wait 3.5");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ExplosionPlaysSmokeAndSoundOnFirstEntryOnly()
    {
        Program.Run("level1", "hit explosion deadhit", "hit explosion deadhit");
        // Both entries are sent, yet the product stays 1 only if the smoke and the sound each
        // printed once.
        Assert.Equal(1, Count("instantiated CFXM_SmokeExplosionAlt(Clone)") * Count("sound explosion"));
    }

    [Fact]
    public void DeadeffectSpawnsEffectAndSoundOnFirstEntryOnly()
    {
        Program.Run("level1", "hit deadeffect deadhit", "hit deadeffect deadhit");
        Assert.Equal(1, Count("instantiated deadeffectfx(Clone)") * Count("sound explosion"));
    }
}
