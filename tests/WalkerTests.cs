/*
 * Runs the same checks on Enemy and JackScript through generic helpers, and each Fact names the
 * script it runs. Walker builds an object with Animator, Rigidbody2D and Collider2D and sets
 * fields on the script. Trigger and Collide send the physics messages with an object of the given
 * tag. Jack also needs Nyawa, so Walker sets it only for JackScript.
 */
using UnityEngine;
using Xunit;

/// <summary>The zombie (Enemy) and Jack (JackScript) walk, turn, jump, die and are dragged alike.</summary>
public class WalkerTests : SceneTest
{
    static GameObject Walker<T>() where T : Component, new()
    {
        GameObject obj = new GameObject();
        obj.AddComponent<Animator>();
        obj.AddComponent<Rigidbody2D>();
        obj.AddComponent<Collider2D>();
        // dynamic resolves Speed, jumpForce and Nyawa at run time, so a renamed field fails the
        // test when it runs rather than at compile time.
        dynamic walker = obj.AddComponent<T>();
        walker.Speed = 2;
        walker.jumpForce = 300;
        if (walker is JackScript)
        {
            walker.Nyawa = 3;
        }
        return obj;
    }

    static void Trigger(GameObject obj, string tag)
    {
        obj.SendMessage("OnTriggerEnter2D", Add<Collider2D>(tag));
    }

    static void Collide(GameObject obj, string tag)
    {
        obj.SendMessage("OnCollisionEnter2D", new Collision2D(new GameObject { tag = tag }));
    }

    void WalksTurnsJumpsAndIsDragged<T>() where T : Component, new()
    {
        GameObject obj = Walker<T>();
        // At Speed 2, one second moves it from x 0 to 2; bumping an Enemy flips its scale x to -1,
        // and the next second walks it back to 0.
        RunTo(1);
        Assert.Equal(2, obj.transform.position.x, 1);
        Collide(obj, "Enemy");
        Assert.Equal(-1, obj.transform.localScale.x);
        RunTo(2);
        Assert.Equal(0, obj.transform.position.x, 1);
        Collide(obj, "Jack");
        Assert.Equal(1, obj.transform.localScale.x);

        // Touching an object tagged Lompatan pushes it up by jumpForce, read back from the
        // Rigidbody2D's force.
        Collide(obj, "Lompatan");
        Assert.Equal(300, obj.GetComponent<Rigidbody2D>().force.y);

        Camera camera = Add<Camera>("MainCamera");
        camera.transform.position = new Vector3(0, 0, -10);
        obj.transform.position = new Vector3(1, 1, 0);
        // Grabbed half a unit right of and above its centre and let go at (4.5, 3.5), it keeps
        // that offset and lands at (4, 3), with z at 0.
        Input.mousePosition = camera.WorldToScreenPoint(new Vector3(1.5f, 1.5f, 0));
        obj.SendMessage("OnMouseDown");
        Input.mousePosition = camera.WorldToScreenPoint(new Vector3(4.5f, 3.5f, 0));
        obj.SendMessage("OnMouseDrag");
        obj.SendMessage("OnMouseUp");
        Assert.Equal(4, obj.transform.position.x, 3);
        Assert.Equal(3, obj.transform.position.y, 3);
        Assert.Equal(0, obj.transform.position.z, 3);
    }

    [Fact]
    public void Zombie_WalksTurnsJumpsAndIsDragged() => WalksTurnsJumpsAndIsDragged<Enemy>();

    [Fact]
    public void Jack_WalksTurnsJumpsAndIsDragged() => WalksTurnsJumpsAndIsDragged<JackScript>();

    static void MarkerTurnsItOnlyWhenFacingIt<T>() where T : Component, new()
    {
        GameObject obj = Walker<T>();
        // BalikEnemy turns it only when scale x is -1 and BalikEnemyKanan only when it is 1, so
        // the same marker twice in a row leaves it as it is.
        Trigger(obj, "BalikEnemy");
        Assert.Equal(1, obj.transform.localScale.x);
        Trigger(obj, "BalikEnemyKanan");
        Assert.Equal(-1, obj.transform.localScale.x);
        Trigger(obj, "BalikEnemyKanan");
        Assert.Equal(-1, obj.transform.localScale.x);
        Trigger(obj, "BalikEnemy");
        Assert.Equal(1, obj.transform.localScale.x);
    }

    [Fact]
    public void Zombie_MarkerTurnsItOnlyWhenFacingIt() => MarkerTurnsItOnlyWhenFacingIt<Enemy>();

    [Fact]
    public void Jack_MarkerTurnsItOnlyWhenFacingIt() => MarkerTurnsItOnlyWhenFacingIt<JackScript>();

    /// <summary>
    /// Dead: from its next frame (Jack's Update finds its last life gone) it stands still with the
    /// isDead trigger set, and it is gone 2 s later, not before.
    /// </summary>
    void DiesTwoSecondsLater(GameObject obj, float from)
    {
        // The position is read 0.02 s after the death, once the first frame has run; it must not
        // change up to 1.9 s.
        RunTo(from + 0.02f);
        float x = obj.transform.position.x;
        RunTo(from + 1.9f);
        Assert.Equal("isDead", obj.GetComponent<Animator>().trigger);
        Assert.Equal(x, obj.transform.position.x);
        Assert.True(Live(obj));
        RunTo(from + 2.1f);
        Assert.False(Live(obj));
    }

    [Fact]
    public void Zombie_DiesOnPlayerOrAcid()
    {
        GameObject touched = Walker<Enemy>();
        Trigger(touched, "Player");
        DiesTwoSecondsLater(touched, 0);

        GameObject dissolved = Walker<Enemy>();
        Collide(dissolved, "Acid");
        // RunTo counts from the test's start, and the first death check ran to 2.1 s, so the
        // second zombie's times start there.
        DiesTwoSecondsLater(dissolved, 2.1f);
    }

    [Fact]
    public void Jack_SurvivesUntilItsLastLife_DiesOnAcid()
    {
        GameObject jack = Walker<JackScript>();
        // After two Player hits from Nyawa 3, Jack keeps walking and is 6 units out at 3 s with
        // Speed 2; the third hit takes its last life.
        Trigger(jack, "Player");
        Trigger(jack, "Player");
        RunTo(3);
        Assert.True(Live(jack));
        Assert.Equal(6, jack.transform.position.x, 1);
        Trigger(jack, "Player");
        DiesTwoSecondsLater(jack, 3);

        GameObject dissolved = Walker<JackScript>();
        Collide(dissolved, "Acid");
        DiesTwoSecondsLater(dissolved, 5.1f);
    }
}
