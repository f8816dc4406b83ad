/*
 * Drives the menu, pause and scene-changing scripts by calling their button methods directly and
 * by pressing Escape for one frame. It then checks panel and button visibility, Time.timeScale,
 * Host.Scene and Host.QuitAsked.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void MainMenu_HowToPanelSwapsWithTheButtons_NextSceneLoads()
    {
        MenuCara menu = Add<MenuCara>();
        (menu.Tombol1, menu.Tombol2, menu.Tombol3) = (new GameObject(), new GameObject(), new GameObject());
        menu.PanelCaraPenggunaan = new GameObject();
        menu.PanelCaraPenggunaan.SetActive(false);
        menu.nextScene = "Stage1";

        menu.CaraPenggunaan();
        Assert.True(menu.PanelCaraPenggunaan.activeSelf);
        Assert.All(new[] { menu.Tombol1, menu.Tombol2, menu.Tombol3 }, b => Assert.False(b.activeSelf));
        menu.KeMenuLagi();
        Assert.False(menu.PanelCaraPenggunaan.activeSelf);
        Assert.All(new[] { menu.Tombol1, menu.Tombol2, menu.Tombol3 }, b => Assert.True(b.activeSelf));

        menu.CaraPenggunaan();
        // With the how-to panel open, Escape only closes it and brings the buttons back; a second
        // Escape, with the panel shut, asks to quit.
        PressEscape();
        Assert.False(menu.PanelCaraPenggunaan.activeSelf);
        Assert.True(menu.Tombol1.activeSelf);
        Assert.False(Host.QuitAsked);
        PressEscape();
        Assert.True(Host.QuitAsked);

        menu.NextScene();
        Assert.Equal("Stage1", Host.Scene);
    }

    [Fact]
    public void PauseMenu_EscapePausesAndResumes_KeMenuAndKeluarSetTimeGoing()
    {
        keluar pause = Add<keluar>();
        pause.panelPause = new GameObject();
        pause.panelPause.SetActive(false);

        // Escape toggles the pause: the first press stops time and opens the panel, the second
        // resumes.
        PressEscape();
        Assert.Equal(0, Time.timeScale);
        Assert.True(pause.panelPause.activeSelf);
        PressEscape();
        Assert.Equal(1, Time.timeScale);
        Assert.False(pause.panelPause.activeSelf);

        // DiPause stops time again before KeMenu and before Keluar, so each assertion shows that
        // leaving puts timeScale back to 1.
        pause.DiPause();
        pause.KeMenu();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Menu", Host.Scene);
        pause.DiPause();
        pause.Keluar();
        Assert.Equal(1, Time.timeScale);
        Assert.True(Host.QuitAsked);
    }

    [Fact]
    public void StageButton_LoadsNextScene()
    {
        LOadScene button = Add<LOadScene>();
        button.NextScene = "Boss";
        button.StageSelanjutNya();
        Assert.Equal("Boss", Host.Scene);
    }

    [Fact]
    public void ScoreGate_LoadsNextSceneOnceTheScoreReachesScoreMax()
    {
        NextLevel gate = Add<NextLevel>();
        gate.NextScene = "Stage2";
        gate.ScoreMax = 10;
        Data.Score = 9;
        // One frame at 9 shows the gate waits; 10 equals ScoreMax and the scene loads on the next
        // frame.
        Host.Frame(FrameLength);
        Assert.Null(Host.Scene);
        Data.Score = 10;
        Host.Frame(FrameLength);
        Assert.Equal("Stage2", Host.Scene);
    }

    [Fact]
    public void GameOverWait_ResetsTheScoreAndLoadsMenuAfterTwoSeconds()
    {
        Add<Tunggu>();
        Data.Score = 5;
        // The checks at 1.9 s and 2.1 s bracket the two-second wait; the score keeps its 5 until
        // Menu loads, and is 0 by then.
        RunTo(1.9f);
        Assert.Null(Host.Scene);
        Assert.Equal(5, Data.Score);
        RunTo(2.1f);
        Assert.Equal("Menu", Host.Scene);
        Assert.Equal(0, Data.Score);
    }
}
