/*
 * xUnit tests build the scene with scene.Load, step it with scene.Frames, and check texts, player
 * z, dstart statics and PlayerPrefs. A stub frame is 1/64 s, so 64 frames make one second; statics
 * carry over between tests.
 */
using UnityEngine;
using Xunit;

// One class, as the tests share statics.
public class Tests
{
    [Fact]
    public void StartShowsStoredBestAndCoins()
    {
        PlayerPrefs.SetInt("Ghs", 12);
        PlayerPrefs.SetInt("tc", 40);
        dstart.pos = 3;
        var g = scene.Load();
        // Start shows Ghs as the best score and tc as coins, and resets pos from 3 to 0.
        Assert.Equal(("12", "40", 0), (g.scorev.text, g.coinv.text, dstart.pos));
    }

    [Fact]
    public void PauseHoldsTheRideAndPlayGoesOn()
    {
        var g = scene.Load();
        g.tapf();
        g.pausef();
        scene.Frames(g, 64);
        Assert.Equal(0f, g.player.position.z);
        g.playf();
        scene.Frames(g, 64);
        // One unpaused second moves the player 10 along z.
        Assert.Equal(10f, g.player.position.z);
    }

    [Fact]
    public void HomeResetsAndShowsTapASecondLater()
    {
        PlayerPrefs.SetInt("Ghs", 7);
        var g = scene.Load();
        g.tapf();
        scene.Frames(g, 1);
        g.homef();
        Assert.Equal(("7", 0f, 2), (g.scorev.text, g.player.position.z, dstart.i));
        scene.Frames(g, 63);
        Assert.False(g.tap.active);
        // The 64th frame after home is one second, when tap shows again.
        scene.Frames(g, 1);
        Assert.True(g.tap.active);
        g.homef();
        Assert.Equal(0, dstart.i);
    }

    [Fact]
    public void RateOpensTheStore()
    {
        var output = new System.IO.StringWriter();
        System.Console.SetOut(output);
        scene.Load().ratef();
        Assert.StartsWith("open market://", output.ToString());
    }

    [Fact]
    public void CoinsCountAndACrashSavesTheRunOnce()
    {
        PlayerPrefs.SetInt("Ghs", 5);
        PlayerPrefs.SetInt("tc", 40);
        var g = scene.Load();
        var rider = g.player.GetComponent<hit>();
        var other = new GameObject().AddComponent<Collider>();
        other.tag = "coin";
        g.tapf();
        rider.OnTriggerEnter(other);
        scene.Frames(g, 64);
        other.tag = "rock";
        rider.OnTriggerEnter(other);
        scene.Frames(g, 1);
        rider.OnTriggerEnter(other);
        scene.Frames(g, 1);
        // The coin lifts tc from 40 to 41, the crash at z 10 beats the best of 5, and the second
        // hit adds nothing.
        Assert.Equal(("10", "1", 10, 41, true, true), (g.scorev.text, g.coinv.text, PlayerPrefs.GetInt("Ghs", 0), PlayerPrefs.GetInt("tc", 0), g.nhs.active, g.home.active));
        g.homef();
        g.tapf();
        scene.Frames(g, 64);
        rider.OnTriggerEnter(other);
        scene.Frames(g, 1);
        // A second crash at 10 does not beat the saved 10, so nhs stays hidden.
        Assert.False(g.nhs.active);
    }
}
