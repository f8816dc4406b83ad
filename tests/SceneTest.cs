using System;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// Data.Score, Time and the stand-in engine's scene are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene with the score at 0 and time running, and drives the
/// scripts through the stand-in engine's frames, 60 a second.
/// </summary>
public abstract class SceneTest
{
    protected const float FrameLength = 1f / 60;
    int frames;

    protected SceneTest()
    {
        Host.Objects.Clear();
        Host.Scene = null;
        Host.QuitAsked = false;
        Time.timeScale = 1;
        Data.Score = 0;
        MobileAds.Initialized = false;
        MobileAds.InterstitialsShown = 0;
        MobileAds.BannersLoaded = 0;
        MobileAds.BannersOnScreen = 0;
        MobileAds.Offline = false;
    }

    /// <summary>Runs frames until that much game time has passed since the test began.</summary>
    protected void RunTo(float time)
    {
        for (; frames < Math.Round(time / FrameLength); frames++)
        {
            Host.Frame(FrameLength);
        }
    }

    protected static void PressEscape()
    {
        Host.Key = KeyCode.Escape;
        Host.Frame(FrameLength);
    }

    protected static T Add<T>(string tag = "Untagged") where T : Component, new()
    {
        return new GameObject { tag = tag }.AddComponent<T>();
    }

    protected static bool Live(GameObject obj)
    {
        return Host.Objects.Contains(obj);
    }
}
