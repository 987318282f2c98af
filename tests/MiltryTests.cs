/*
 * These tests play the mission scene, starting each level from the menu's own button. Kills are
 * simulated by raising PlayerPrefs "Count" and damage by lowering FPSPlayer.hitPoints. They check
 * panels, Time.timeScale, the timer and the rewards stored in PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MiltryTests : SceneTest
{
    /// <summary>Starts level N from the menu, as its button does.</summary>
    static gameplay Mission(int level)
    {
        Host.Load("MainMenu");
        Click("Level" + level);
        // Click has already built and started the mission, so Controller is the new gameplay.
        return (gameplay)Host.Controller;
    }

    static void Kills(int count)
    {
        for (var i = 0; i < count; i++)
            Host.Kill();
    }

    [Fact]
    public void StartResetsHealthKillsAndTimerAndWinsOnlyAfterLoading()
    {
        // Stale values are planted so the checks prove that Start sets health to 100, the kill
        // count to 0 and the timer to 400.
        FPSPlayer.hitPoints = 0;
        PlayerPrefs.SetInt("Count", 3);
        var game = Mission(1);
        Assert.Equal(100, FPSPlayer.hitPoints);
        Assert.Equal(0, PlayerPrefs.GetInt("Count"));
        Assert.Equal(400, game.timer);

        Host.Frame(0.1f);
        Assert.True(Active("LaodingPnl"));
        // Level 1's five kills come while loading. Win must wait: it is not shown at 5.8 s, but by
        // 6.2 s loading is gone and Win shows.
        Kills(5);
        Host.Wait(5.7f);
        Assert.True(Active("LaodingPnl"));
        Assert.False(Active("Win"));
        Host.Wait(0.4f);
        Assert.False(Active("LaodingPnl"));
        Assert.True(Active("Win"));
    }

    [Fact]
    public void HudShowsWholeSecondsScoreAndKills()
    {
        var game = Mission(1);
        Host.Wait(0.5f);
        // After 0.5 s the timer is at 399.5 and shows "399", so the display drops the fraction;
        // 399.4 still shows "399".
        Assert.Equal("399", game.time.text);
        Kills(2);
        PlayerPrefs.SetInt("Score", 1234);
        Host.Frame(0.1f);
        Assert.Equal("399", game.time.text);
        Assert.All(new[] { game.scor, game.scor2, game.scor3, game.scor4 }, t => Assert.Equal("1234", t.text));
        Assert.All(new[] { game.killTxt, game.killTxt1, game.killTxt2 }, t => Assert.Equal("2", t.text));
    }

    [Fact]
    public void EachLevelIsWonAtItsKillTargetForItsRewardOnce()
    {
        // These are kill targets for levels 1 to 8. The reward is 800 + 200 × N, e.g. 1000 for
        // level 1 and 2400 for level 8.
        int[] targets = { 5, 5, 6, 7, 8, 8, 10, 12 };
        for (var n = 1; n <= 8; n++)
        {
            Mission(n);
            Host.Wait(6.2f);
            var score = PlayerPrefs.GetInt("Score");
            Kills(targets[n - 1] - 1);
            Host.Frame(0.1f);
            Assert.False(Active("Win"));
            Host.Kill();
            // Two frames pass after the final kill before Win is checked.
            Host.Frame(0.1f);
            Host.Frame(0.1f);
            Assert.True(Active("Win"), "level " + n);
            Assert.Equal(0, Time.timeScale);
            Assert.False(Active("Controls"));
            Assert.Equal(score + 800 + 200 * n, PlayerPrefs.GetInt("Score"));
            Assert.Equal(1, PlayerPrefs.GetInt("Level" + n));
            // Only level 5 is expected to open the rate panel.
            Assert.Equal(n == 5, Active("ratePnl"));
        }
    }

    [Fact]
    public void DeathAtOneHitPointOrTheTimerRunningOutLoses()
    {
        Mission(1);
        Host.Wait(6.2f);
        // 98 damage leaves 2 hit points and no loss; one more leaves 1, which already counts as
        // death.
        Host.Hit(98);
        Host.Frame(0.1f);
        Assert.False(Active("Lose"));
        Host.Hit(1);
        Host.Frame(0.1f);
        Assert.True(Active("Lose"));
        Assert.False(Active("Controls"));
        Assert.Equal(0, Time.timeScale);

        Click("RestartBtn");
        // Restart starts the 400 s timer again. Loading time counts against it: 3998 frames (399.8
        // s) do not lose, but 4001 frames (400.1 s) do.
        Host.Wait(399.8f);
        Assert.False(Active("Lose"));
        Host.Wait(0.3f);
        Assert.True(Active("Lose"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PauseStopsTheTimerAndResumeRestartsIt()
    {
        var game = Mission(1);
        Host.Wait(6.2f);
        // Pause must hide Controls and every button and freeze the timer. Resume must restore
        // both, after which one second takes one off the timer.
        Click("PauseBtn");
        Assert.Equal(new[] { "Pause" }, new[] { "Win", "Lose", "Pause", "Controls" }.Where(Active));
        Assert.DoesNotContain(game.button, b => b.activeSelf);
        var timer = game.timer;
        Host.Wait(1);
        Assert.Equal(timer, game.timer, 3);

        Click("ResumeBtn");
        Assert.Equal(new[] { "Controls" }, new[] { "Win", "Lose", "Pause", "Controls" }.Where(Active));
        Assert.All(game.button, b => Assert.True(b.activeSelf));
        Host.Wait(1);
        Assert.Equal(timer - 1, game.timer, 3);
    }

    [Fact]
    public void NextMainMenuAndRestartLeaveWithTimeRunning()
    {
        foreach (var button in new[] { "Nextbtn", "MainMenuBtn", "RestartBtn" })
        {
            var game = Mission(1);
            Host.Frame(0.1f);
            Host.Kill();
            // 100 damage from full health ends the mission before each button is pressed. Every
            // exit is expected to set timeScale back to 1.
            Host.Hit(100);
            Host.Frame(0.1f);
            Click(button);
            Assert.Equal(button == "RestartBtn" ? "Miltry" : "MainMenu", Scene);
            Assert.NotSame(game, Host.Controller);
            Assert.Equal(1, Time.timeScale);
        }
        // The last pass is Restart, whose Start is expected to clear the kill count.
        Assert.Equal(0, PlayerPrefs.GetInt("Count"));
    }

    [Fact]
    public void RatePanelClosesWithLaterOrOpensTheStore()
    {
        var game = Mission(5);
        game.ratePnl.SetActive(true);
        Click("LaterBtn");
        Assert.False(game.ratePnl.activeSelf);

        game.ratePnl.SetActive(true);
        // The rate button is expected both to close the panel and to write the store link as the
        // last output line.
        Click("onrateus2");
        Assert.False(game.ratePnl.activeSelf);
        Assert.EndsWith("https://play.google.com/store/apps/details?id=com.example.mobile.rangers.survival.shooting.game\n", Output);
    }
}
