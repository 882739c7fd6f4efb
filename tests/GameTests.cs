/*
 * Drives the game through Program.Do as console lines would, then checks scenes, pausing, waves,
 * health and water through the stub engine's static state. xUnit builds a new instance for every
 * test, so the constructor resets the pause flag, time scale and quit flag, then reruns Setup,
 * which loads MainMenu and runs one frame. Get searches only the current scene's objects, so a
 * test must call it again after a load to reach the new instances.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so the tests share the engine one at a time
public class GameTests
{
    public GameTests()
    {
        (PauseMenu.GameIsPaused, Time.timeScale, Application.hasQuit) = (false, 1f, false);
        Program.Setup();
    }

    /// <summary>
    /// First throws when no object in the scene holds a T, so the test fails at this call rather
    /// than later on a null.
    /// </summary>
    static T Get<T>() => SceneManager.objects.Select(o => o.GetComponent<T>()).First(c => c != null);

    static string Active => SceneManager.GetActiveScene().name;

    static void Do(params string[] lines) => Array.ForEach(lines, Program.Do);

    static void AssertPaused(bool paused)
    {
        var shown = Get<PauseMenu>().PauseMenuUI.activeSelf;
        // One tuple checks all three together: the menu object shown, the static flag, and a time
        // scale of 0 when paused or 1 when running.
        Assert.Equal((paused, paused, paused ? 0f : 1f), (shown, PauseMenu.GameIsPaused, Time.timeScale));
    }

    [Fact]
    public void PlayLoadsTheGameAndAnUnknownSceneNothing()
    {
        Get<MenuManager>().LoadScene("Nowhere");
        // One second is about 60 frames, which is long enough for any pending load to happen, so
        // MainMenu staying active shows the unknown name was dropped.
        Do("1");
        Assert.Equal("MainMenu", Active);
        Do("Play");
        Assert.Equal("Game", Active);
    }

    [Fact]
    public void QuitEndsTheGame()
    {
        Do("Quit");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void EscapePausesAndEscapeOrResumeResumes()
    {
        Do("Play", "Escape");
        AssertPaused(true);
        Do("Escape");
        AssertPaused(false);
        Do("Escape", "Resume");
        AssertPaused(false);
    }

    [Fact]
    public void RestartFromAPauseReloadsTheGameRunning()
    {
        Do("Play");
        var before = Get<PauseMenu>();
        Do("Escape", "Restart");
        Assert.NotSame(before, Get<PauseMenu>());
        AssertPaused(false);
        Do("Escape");
        AssertPaused(true);
    }

    [Fact]
    public void QuitToMenuFromAPauseLoadsTheMenuRunning()
    {
        Do("Play", "Escape", "Menu");
        Assert.Equal("MainMenu", Active);
        Assert.Equal((1f, false), (Time.timeScale, PauseMenu.GameIsPaused));
    }

    [Fact]
    public void AWaveFillsAndTheNextHasFiveMore()
    {
        Do("Play", "1");
        var spawner = Get<Spawner>();
        Assert.Equal(10, spawner.enemyCount);
        spawner.enemyCount = 0;
        Do("1");
        Assert.Equal((1, 15, 15), (spawner.waveNumber, spawner.totalEnemiesPerWave, spawner.enemyCount));
        // The first wave's 10 clones and the second wave's 15 are all still in the scene, which
        // gives 25.
        Assert.Equal(25, SceneManager.objects.Count(o => o.name == "basicEnemy(Clone)"));
    }

    [Fact]
    public void TreeHealthIsClampedAndAtZeroTheGameIsOver()
    {
        Do("Play", "1");
        var tree = Get<TreeHP>();
        // Health starts at 100, so gaining 10 must stay at 100, and losing 130 must stop at 0.
        tree.ChangeHealth(10);
        Assert.Equal(100, tree.currentHealth);
        tree.ChangeHealth(-130);
        Assert.Equal(0, tree.currentHealth);
        Do("1");
        Assert.Equal("GameOver", Active);
    }

    [Fact]
    public void AGathererAtZeroIsDestroyedAndFreesItsSlot()
    {
        Do("Play", "1");
        var gameManager = Get<GameManager>();
        gameManager.waterGathererMaxHit = true;
        var gatherer = Get<WaterGathererHealth>();
        gatherer.ChangeHealth(-30);
        Assert.Equal(0, gatherer.currentHealth);
        // Destroy takes effect only at the end of a frame, so the gatherer is gone only after
        // these frames.
        Do("1");
        Assert.DoesNotContain(gatherer.gameObject, SceneManager.objects);
        Assert.Equal((0, false), (gameManager.waterGathererAmount, gameManager.waterGathererMaxHit));
    }

    [Fact]
    public void AGathererAdds15EveryFiveSecondsOfGameTime()
    {
        // 10.2 seconds is about 612 frames, which covers two full five-second waits, so the water
        // is 30.
        Do("Play", "10.2");
        var gameManager = Get<GameManager>();
        Assert.Equal((30, "30"), (gameManager.water, gameManager.waterDisplayNumber.text));
        // While paused the time scale is 0, so a WaitForSeconds in the stub's Run never counts
        // down and ten more seconds add nothing.
        Do("Escape", "10");
        Assert.Equal(30, gameManager.water);
    }
}
