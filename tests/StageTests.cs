/*
 * Covers three stage scripts: a spawner fed two prefabs kept out of the scene, a zone that
 * destroys whatever enters, and a spinning object.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests : SceneTest
{
    [Fact]
    public void Spawner_SpawnsARandomPrefabEveryFiveToFifteenSeconds_UntilSwitchedOff()
    {
        GameObject zombie = new GameObject { tag = "Enemy" }, jack = new GameObject { tag = "Jack" };
        Host.Objects.Remove(zombie);
        Host.Objects.Remove(jack);
        Spawn spawn = Add<Spawn>();
        spawn.transform.position = new Vector3(2, 3, 0);
        spawn.musuh = new[] { zombie, jack };
        // The spawner's own object is Untagged, so every tagged object in the scene is a spawned
        // copy.
        IEnumerable<GameObject> Spawned() => Host.Objects.Where(o => o.tag != "Untagged");

        RunTo(4.9f);
        Assert.Empty(Spawned());
        // times starts at 0, so the gap before the first spawn is checked too; a spawn is recorded
        // on the frame the spawned count catches up with the entries in times.
        List<float> times = new List<float> { 0 };
        for (float time = 5; time < 300; time += FrameLength)
        {
            RunTo(time);
            if (Spawned().Count() == times.Count)
            {
                times.Add(time);
            }
        }
        Assert.All(times.Zip(times.Skip(1), (a, b) => b - a), gap => Assert.InRange(gap, 4.95f, 15.05f));
        Assert.All(Spawned(), o => Assert.Equal((2f, 3f), (o.transform.position.x, o.transform.position.y)));
        Assert.Equal(new[] { "Enemy", "Jack" }, Spawned().Select(o => o.tag).Distinct().OrderBy(t => t));

        int count = Spawned().Count();
        // Once the spawner's object is switched off, 30 more seconds add nothing.
        spawn.gameObject.SetActive(false);
        RunTo(330);
        Assert.Equal(count, Spawned().Count());
    }

    [Fact]
    public void DestroyerZone_DestroysWhateverEnters()
    {
        Collider2D player = Add<Collider2D>("Player");
        Add<Hancurkan>().gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.False(Live(player.gameObject));
    }

    [Fact]
    public void BlackHole_SpinsClockwiseAt160DegreesASecond()
    {
        Blackhole blackhole = Add<Blackhole>();
        RunTo(1);
        // Clockwise is a negative z angle, so after one second the test expects -160, compared to
        // zero decimal places.
        Assert.Equal(-160, blackhole.transform.rotation.eulerAngles.z, 0);
    }
}
