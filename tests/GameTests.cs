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

    [Fact]
    public void Level10IsWonWithTwoBoar()
    {
        gameplay g = Level(10);
        gameplay.bison = 1;
        gameplay.zebra = 2;
        gameplay.boar = 2;
        Scenes.Play(0.1f);
        Assert.Equal("2", g.targettext[15].text);
        Scenes.Play(4.1f);
        Assert.Equal(11, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void DeathRestartsTheLevelAtTigerPos()
    {
        gameplay old = Level(3);
        old.Tiger[0].position = new Vector3(30, 0, 0);
        gameplay.playerdead = true;
        Scenes.Play(2.1f);
        Assert.False(gameplay.playerdead);
        Assert.True(old == null);
        Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
        Scenes.Play(1.1f);
        gameplay g = gameplay.ins;
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
        Assert.Equal(g.tigerPos.position, g.Tiger[0].position);
        Assert.True(g.Images[2].activeSelf);
    }
}
