/*
 * Sets up a DeteksiEnemy that counts tag Enemy, with levels at 10, 20, 30 and 40 and six spawners
 * that start switched off. It then feeds it triggers and scores to check scoring, sounds, spawner
 * switching, level labels and the stage change. Playing reads the zone's private AudioSource
 * fields by reflection, so renaming those fields breaks the sound checks.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScoreZoneTests : SceneTest
{
    readonly DeteksiEnemy zone;
    readonly GameObject[] spawners;

    public ScoreZoneTests()
    {
        zone = Add<DeteksiEnemy>();
        spawners = Enumerable.Range(0, 6).Select(i => new GameObject()).ToArray();
        zone.nameTag = "Enemy";
        zone.NextStage = "Stage2";
        zone.textScore = Add<Text>();
        zone.TextLevel = Add<Text>();
        zone.TextNextLevel = Add<Text>();
        (zone.Level1, zone.Level2, zone.Level3, zone.Level4) = (10, 20, 30, 40);
        (zone.Spawner1, zone.Spawner2, zone.Spawner3, zone.Spawner4, zone.SpawnerAtas1, zone.SpawnerAtas2) =
            (spawners[0], spawners[1], spawners[2], spawners[3], spawners[4], spawners[5]);
        foreach (GameObject spawner in spawners)
        {
            spawner.SetActive(false);
        }
        // One frame lets the zone start before any test feeds it.
        Host.Frame(FrameLength);
    }

    bool Playing(string player)
    {
        FieldInfo field = typeof(DeteksiEnemy).GetField(player, BindingFlags.Instance | BindingFlags.NonPublic);
        return ((AudioSource)field.GetValue(zone)).isPlaying;
    }

    [Fact]
    public void TaggedDropAddsThree_OtherTakesTen_BelowZeroIsZeroNextFrame()
    {
        // A collider tagged as nameTag adds 3, is destroyed and plays the zombie sound.
        Collider2D zombie = Add<Collider2D>("Enemy");
        zone.gameObject.SendMessage("OnTriggerEnter2D", zombie);
        Assert.Equal(3, Data.Score);
        Assert.Equal("3", zone.textScore.text);
        Assert.False(Live(zombie.gameObject));
        Assert.True(Playing("MediaPlayerZombie"));
        Assert.False(Playing("MediaPlayerPemain"));

        // Any other tag takes 10 and plays the other sound, so 3 - 10 gives -7; the next frame
        // raises a score below zero to 0.
        zone.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Jack"));
        Assert.Equal(-7, Data.Score);
        Assert.Equal("-7", zone.textScore.text);
        Assert.True(Playing("MediaPlayerPemain"));
        Host.Frame(FrameLength);
        Assert.Equal(0, Data.Score);
    }

    [Fact]
    public void SpawnerPairsSwitchOnInOrder_ThenNextStageLoads()
    {
        (int score, string level, bool[] on)[] steps =
        {
            (10, "Level 2", new[] { true, true, false, false, false, false }),
            (20, "Level 3", new[] { true, true, true, true, false, false }),
            (30, "Level 4", new[] { true, true, true, true, true, true }),
        };
        // Each level reached switches on the next pair, in order Spawner1 and 2, Spawner3 and 4,
        // then both SpawnerAtas, and shows the level name and More Level without changing scene.
        foreach ((int score, string level, bool[] on) in steps)
        {
            Data.Score = score;
            Host.Frame(FrameLength);
            Assert.Equal(on, spawners.Select(s => s.activeSelf));
            Assert.Equal(level, zone.TextLevel.text);
            Assert.Equal("More Level", zone.TextNextLevel.text);
            Assert.Null(Host.Scene);
        }

        // Reaching Level4 turns every spawner off, shows Next Stage, resets the score to 0 and
        // loads NextStage.
        Data.Score = 40;
        Host.Frame(FrameLength);
        Assert.All(spawners, s => Assert.False(s.activeSelf));
        Assert.Equal("Next Stage", zone.TextNextLevel.text);
        Assert.Equal(0, Data.Score);
        Assert.Equal("Stage2", Host.Scene);
    }

    [Fact]
    public void BannerClearsFourSecondsLater_AndEachLevelFiresOnce()
    {
        Data.Score = 10;
        // The checks at 3.9 s and 4.1 s bracket the four seconds the banner stays up after the
        // score reaches 10.
        RunTo(3.9f);
        Assert.Equal("More Level", zone.TextNextLevel.text);
        RunTo(4.1f);
        Assert.Equal("", zone.TextNextLevel.text);
        // Spawner1 is switched off by hand; as it stays off and the banner stays empty, level 2
        // does not fire again while the score stays at 10.
        spawners[0].SetActive(false);
        RunTo(5);
        Assert.Equal("", zone.TextNextLevel.text);
        Assert.False(spawners[0].activeSelf);
    }
}
