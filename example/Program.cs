// The start, in the engine's part: makes the scenes, runs frames and passes on the player's input.
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Program
{
    const float FrameTime = 1f / 60;

    // The active scene's buttons, by name
    static Dictionary<string, Action> buttons;

    public static void Main()
    {
        Setup();
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            Do(line);
        }
    }

    // Fills the build settings and loads the first scene
    public static void Setup()
    {
        SceneManager.buildScenes = new() { ("MainMenu", Menu), ("Game", Game), ("GameOver", Menu) };
        SceneManager.LoadScene(0);
        Engine.Frame(FrameTime);
    }

    // A button's name clicks it, Escape presses that key, a number lets that many seconds pass
    public static void Do(string line)
    {
        float.TryParse(line, out float seconds);
        if (line == "Escape")
        {
            Input.keyDown = KeyCode.Escape;
        }
        else if (buttons.TryGetValue(line, out var click))
        {
            click();
        }
        else if (seconds <= 0)
        {
            Console.WriteLine("No button '" + line + "' here");
            return;
        }
        for (int i = 0; i < Math.Max(seconds / FrameTime, 1); i++)
        {
            Engine.Frame(FrameTime);
        }
    }

    static void Menu()
    {
        var menu = new GameObject("Menu").AddComponent<MenuManager>();
        buttons = new() { ["Play"] = () => menu.LoadScene("Game"), ["Quit"] = menu.QuitGame };
    }

    static void Game()
    {
        var canvas = new GameObject("Canvas") { tag = "UI" };
        var gameManager = canvas.AddComponent<GameManager>();
        gameManager.waterDisplayNumber = new GameObject("Water").AddComponent<TextMeshProUGUI>();
        gameManager.waterGathererAmount = 1;
        var pause = canvas.AddComponent<PauseMenu>();
        pause.PauseMenuUI = new GameObject("PauseMenu") { activeSelf = false };
        buttons = new() { ["Resume"] = pause.Resume, ["Restart"] = pause.Restart, ["Menu"] = pause.QuitToMenu };
        new GameObject("Tree").AddComponent<TreeHP>();
        var waterGatherer = new GameObject("WaterGatherer");
        waterGatherer.AddComponent<WaterGathererHealth>();
        waterGatherer.AddComponent<WaterGathererResourceGain>();
        var spawner = new GameObject("Spawner").AddComponent<Spawner>();
        (spawner.totalEnemiesPerWave, spawner.enemyCount) = (10, 0);
        // The serialized field, set as the editor sets it
        typeof(Spawner).GetField("basicEnemy", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(spawner, new GameObject("basicEnemy"));
    }
}
