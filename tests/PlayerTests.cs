/*
 * Sets up one pemain that patrols between limits at x -1 and 1, with a health bar whose x scale
 * follows the health ratio. It runs one frame so the script starts, then checks the patrol and the
 * damage each tag deals.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    readonly pemain player;

    public PlayerTests()
    {
        player = Add<pemain>("Player");
        player.Kecepatan = 2;
        player.BatasKiri = new GameObject().transform;
        player.BatasKiri.position = new Vector3(-1, 0, 0);
        player.BatasKanan = new GameObject().transform;
        player.BatasKanan.position = new Vector3(1, 0, 0);
        player.HealtBar = new GameObject();
        player.HealtBar.transform.localScale = new Vector3(1, 0.2f, 1);
        Host.Frame(FrameLength);
    }

    [Fact]
    public void PatrolsBetweenItsLimits()
    {
        float min = 0, max = 0;
        // Sampling every frame for 3 s covers the ground between both limits; the 0.05 margin
        // allows a small overshoot past a limit.
        for (float time = 0; time < 3; time += FrameLength)
        {
            RunTo(time);
            min = Math.Min(min, player.transform.position.x);
            max = Math.Max(max, player.transform.position.x);
        }
        Assert.InRange(max, 1, 1.05f);
        Assert.InRange(min, -1.05f, -1);
    }

    [Fact]
    public void EnemyTakesFive_JackTen_BarShowsTheRatio_GameOverOnlyAtZero()
    {
        player.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Enemy"));
        Assert.Equal(95, player.curHealt);
        Assert.Equal(0.95f, player.HealtBar.transform.localScale.x, 3);
        player.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Jack"));
        Assert.Equal(85, player.curHealt);
        Assert.Equal(0.85f, player.HealtBar.transform.localScale.x, 3);
        // The y scale keeps the 0.2 set up, so only x follows health.
        Assert.Equal(0.2f, player.HealtBar.transform.localScale.y);

        // From 85, eight Jack hits of 10 leave 5, which is not game over; one Enemy hit of 5 then
        // reaches 0, and the next frame loads GameOver.
        for (int hit = 0; hit < 8; hit++)
        {
            player.decreaseHealtJack();
        }
        Host.Frame(FrameLength);
        Assert.Null(Host.Scene);
        player.decreaseHealt();
        Host.Frame(FrameLength);
        Assert.Equal("GameOver", Host.Scene);
    }
}
