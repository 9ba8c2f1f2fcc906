using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part. It opens MainMenu and runs frames driven by commands read one
/// a line from standard input: click NAME, key escape, wait SECONDS, show.
/// </summary>
public static class Program
{
    public const float FrameTime = 0.02f;

    public static void Main()
    {
        Begin();
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
            Do(line, Console.Out);
        if (Engine.Quit) Console.WriteLine("The game quit.");
    }

    /// <summary>A new run: nothing saved, Random seeded so that a run repeats, MainMenu open.</summary>
    public static void Begin()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(1);
        Scenes.Register();
        Engine.LoadScene("MainMenu");
        Engine.Frame(FrameTime);
    }

    /// <summary>Runs one command; click and key run one frame after, wait as many as the time takes.</summary>
    public static void Do(string line, TextWriter output)
    {
        var words = line.Trim().Split(' ', 2);
        switch (words[0])
        {
            case "click":
                if (!Engine.Click(words[1])) output.WriteLine("No clickable button " + words[1]);
                Engine.Frame(FrameTime);
                break;
            case "key":
                if (words[1] == "escape") Input.Press(KeyCode.Escape);
                Engine.Frame(FrameTime);
                break;
            case "wait":
                var frames = Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime);
                for (var i = 0; i < frames && !Engine.Quit; i++) Engine.Frame(FrameTime);
                break;
            case "show":
                Show(output);
                break;
            case "":
                break;
            default:
                output.WriteLine("Unknown command: " + line);
                break;
        }
    }

    static void Show(TextWriter output)
    {
        output.WriteLine("scene " + Engine.SceneName + ", time scale " + Time.timeScale);
        foreach (var go in Engine.Active())
        {
            if (go.GetComponent<Text>() is Text text) output.WriteLine("  text " + go.name + ": " + text.text);
            if (go.GetComponent<Button>() is Button button) output.WriteLine("  button " + go.name + (button.interactable ? "" : " (cannot be clicked)"));
            if (go.GetComponent<AudioSource>() is AudioSource music) output.WriteLine("  " + go.name + (music.isPlaying ? " plays" : " stopped"));
        }
        foreach (var label in GUI.drawn)
            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "  label {0} at ({1:F0}, {2:F0})", label.text, label.position.x, label.position.y));
        output.WriteLine("  PlayerPrefs: " + string.Join(", ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)));
    }
}
