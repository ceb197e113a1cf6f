// Plays the host's part that Unity's player and the scene files play in the game: fills each scene
// with the objects that its scripts look for, then plays one frame for each line typed.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

public static class Program
{
    /// <summary>Fills a scene, as its scene file would, when the stand-in loads it.</summary>
    public static void Fill(string scene)
    {
        if (scene == "Scene-testCMD")
        {
            var console = new GameObject("Console");
            console.AddComponent<testCMDgest>().mainInputField = console.AddComponent<InputField>();
            return;
        }
        var manager = new GameObject("Manager");
        var buttons = manager.AddComponent<ButtonManager>();
        if (scene == "Accueil") return;
        buttons.videoPlayer = manager.AddComponent<VideoPlayer>();
        buttons.videoPlayer.frameCount = 3;
        manager.AddComponent<ShowChoices>().videoPlayer = buttons.videoPlayer;
        new GameObject("Choices").AddComponent<Canvas>();
    }

    public static ButtonManager Buttons() => GameObject.Find("Manager")?.GetComponent<ButtonManager>();

    public static VideoPlayer Clip() => GameObject.Find("Manager")?.GetComponent<VideoPlayer>();

    public static bool ChoicesShown() => GameObject.Find("Choices")?.GetComponent<Canvas>().enabled == true;

    /// <summary>The field of an open console once it has the focus, else null.</summary>
    public static InputField Field() =>
        GameObject.Find("Console")?.GetComponent<InputField>() is { isFocused: true } field ? field : null;

    public static string Scenes() =>
        string.Join(", ", Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name));

    /// <summary>Loads a scene as the game's first one, with one frame to make the change.</summary>
    public static void Open(string scene)
    {
        Player.SceneFiller = Fill;
        SceneManager.LoadScene(scene, LoadSceneMode.Single);
        Player.Frame();
    }

    static void Main()
    {
        Open("Accueil");
        while (true)
        {
            var clip = Clip();
            Console.WriteLine($"scenes: {Scenes()} | clip: {(clip == null ? "none" : $"{clip.frame}/{clip.frameCount}")}"
                + $" | choices: {(ChoicesShown() ? "shown" : "hidden")}");
            var line = Console.ReadLine();
            if (line == null) return;
            if (Enum.GetNames<KeyCode>().Contains(line)) Player.Frame(Enum.Parse<KeyCode>(line));
            else
            {
                if (line == "StartButton") Buttons().StartButton();
                else if (line == "IgnoreIntro") Buttons().IgnoreIntro();
                else if (line != "" && Field() is { } field) field.text = line;
                Player.Frame();
            }
        }
    }
}
