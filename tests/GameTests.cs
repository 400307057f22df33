using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        RenderSettings.skybox = null;
    }

    // A later start of scene 2 on the given level, played past the sky's first second.
    static gameplay Level(int level)
    {
        PlayerPrefs.SetInt("StartLevel", 2);
        PlayerPrefs.SetInt("Level", level);
        Engine.Load(2);
        Scenes.Play(1.1f);
        return gameplay.ins;
    }

    static loading Loading()
    {
        Engine.Load(1);
        return (loading)UnityEngine.Object.FindObjectOfType(typeof(loading));
    }

    int Count(string line) { return Regex.Matches(output.ToString(), "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count; }

    [Fact]
    public void TapStartsGameplayWithTheStoredScore()
    {
        PlayerPrefs.SetInt("Totalscore", 600);
        loading l = Loading();
        Scenes.Play(9);
        l.runscene();
        Engine.EndFrame();
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotNull(gameplay.ins);
        Assert.Equal("600", gameplay.ins.totalScoreScene.text);
    }

}
