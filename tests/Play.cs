using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays a new run of the start, as a player would: commands, then what shows.</summary>
public abstract class Play
{
    protected Play()
    {
        Program.Begin();
        LevelManager.deger = 0;
    }

    protected static string Do(params string[] lines)
    {
        var output = new StringWriter();
        foreach (var line in lines) Program.Do(line, output);
        return output.ToString();
    }

    protected static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
    protected static bool Shown(string name) => GameObject.Find(name) != null;
    protected static bool Clickable(string name) => GameObject.Find(name).GetComponent<Button>().interactable;
    protected static bool MusicPlays => GameObject.Find("Music").GetComponent<AudioSource>().isPlaying;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);

    /// <summary>Opens Level1 from the menu and runs its first frame.</summary>
    protected static void Level1() => Do("click Levels", "click Level1", "wait 0.02");

    /// <summary>Puts the catch of that tag in the rod's line, two units out, where nothing is nearer.</summary>
    protected static GameObject Aim(string tag) => Aim(GameObject.FindGameObjectWithTag(tag));

    protected static GameObject Aim(GameObject target)
    {
        Object.Destroy(GameObject.Find("GreenGold1"));
        var gun = GameObject.Find("gun1").transform;
        target.transform.position = gun.position + gun.rotation * Vector3.down * 2;
        return target;
    }
}
