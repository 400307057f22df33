/*
 * Tests loading and gameplay through the scene builders in Scenes, with time driven by Scenes.Play
 * at 60 frames a second. The constructor gives each test fresh captured output, registered scenes,
 * empty PlayerPrefs and no skybox. Tests then read object activity, label text, PlayerPrefs,
 * RenderSettings and printed lines such as "ad success". Level starts scene 2 on a chosen level
 * already past its setup. Count matches whole output lines.
 */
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
    /// <summary>
    /// xUnit makes a new instance per test, so this writer holds only the current test's output.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // Console output from allAds and the scripts lands here, so ad placements and opened pages
        // can be counted.
        Console.SetOut(output);
        Scenes.Register();
        // With prefs cleared, a test starts as a first run unless it sets StartLevel, Level or
        // Totalscore itself.
        PlayerPrefs.DeleteAll();
        // RenderSettings is static state shared across tests, and the sky checks read it.
        RenderSettings.skybox = null;
    }

    // A later start of scene 2 on the given level, played past the sky's first second.
    static gameplay Level(int level)
    {
        // StartLevel 2 marks a later start, so loading scene 2 keeps the Level set here instead of
        // setting 1.
        PlayerPrefs.SetInt("StartLevel", 2);
        PlayerPrefs.SetInt("Level", level);
        Engine.Load(2);
        // 1.1 s is 66 frames, just past the first second, after which the level setup and sky are
        // in place.
        Scenes.Play(1.1f);
        return gameplay.ins;
    }

    static loading Loading()
    {
        Engine.Load(1);
        return (loading)UnityEngine.Object.FindObjectOfType(typeof(loading));
    }

    /// <summary>
    /// The escaped text is anchored with ^ and $ under Multiline, so a longer line that only
    /// contains it is not counted.
    /// </summary>
    int Count(string line) { return Regex.Matches(output.ToString(), "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count; }

    [Fact]
    public void LoadingOpensWithAnAdAndOneTip()
    {
        loading l = Loading();
        Assert.Equal(1, Count("ad loading"));
        // Exactly one of the 9 tips is on at the start.
        Assert.Single(l.tips, t => t.gameObject.activeSelf);
        Assert.False(l.tapbtn.activeSelf);
        Assert.False(l.taptxt.gameObject.activeSelf);
        Assert.True(l.loadingtxt.gameObject.activeSelf);
    }

    [Fact]
    public void LoadingProgressShowsTheTapButtonPast099()
    {
        loading l = Loading();
        Scenes.Play(8);
        // After 8 s (480 frames) the fill is 0.96 to three places and the button is still off; 0.5
        // s more brings it up.
        Assert.Equal(0.96f, l.im.fillAmount, 3);
        Assert.False(l.tapbtn.activeSelf);
        Scenes.Play(0.5f);
        Assert.True(l.tapbtn.activeSelf);
        Assert.True(l.taptxt.gameObject.activeSelf);
        Assert.False(l.loadingtxt.gameObject.activeSelf);
    }

    [Fact]
    public void TapStartsGameplayWithTheStoredScore()
    {
        PlayerPrefs.SetInt("Totalscore", 600);
        loading l = Loading();
        Scenes.Play(9);
        l.runscene();
        // EndFrame runs before loadedLevel is checked, as Press in Program also does.
        Engine.EndFrame();
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotNull(gameplay.ins);
        Assert.Equal("600", gameplay.ins.totalScoreScene.text);
    }

    [Fact]
    public void SceneStartClearsTheSceneAndKeepsALaterLevel()
    {
        // fox is set first, so the load must put the static count back to 0.
        gameplay.fox = 3;
        Engine.Load(2);
        gameplay first = gameplay.ins;
        Assert.Equal(1, Count("ad fail"));
        Assert.Equal(0, gameplay.fox);
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.Equal(2, PlayerPrefs.GetInt("StartLevel"));
        Assert.All(first.Enemy.Concat(first.Images).Concat(first.Animals), g => Assert.False(g.activeSelf));
        Assert.False(first.Tiger[1].gameObject.activeSelf || first.infoCanvas.activeSelf || first.InfoCam.activeSelf || first.info.activeSelf);
        Assert.True(first.attackbtn.activeSelf && first.Map.activeSelf && first.SceneCam.activeSelf);
        Assert.Same(first.texture[0], first.TigerForText[0].material.mainTexture);

        // With StartLevel already 2 from the first load, the second load keeps Level 9 and makes a
        // fresh gameplay.ins.
        PlayerPrefs.SetInt("Level", 9);
        Engine.Load(2);
        Assert.NotSame(first, gameplay.ins);
        Assert.Equal(9, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void SkyTurnsRainyThenNightEvery80Seconds()
    {
        gameplay g = Level(1);
        Assert.Equal("rainy", RenderSettings.skybox.name);
        Assert.Equal(UnityEngine.Rendering.AmbientMode.Trilight, RenderSettings.ambientMode);
        Assert.Equal(0x7D / 255f, RenderSettings.ambientSkyColor.r, 3);
        // Frames add up: 66 + 4764 = 4830 is 80.5 s, still rainy; 60 more is 81.5 s, night; 4800
        // more is 161.5 s, rainy again.
        Scenes.Play(79.4f);
        Assert.Equal("rainy", RenderSettings.skybox.name);
        Scenes.Play(1);
        Assert.Equal("night", RenderSettings.skybox.name);
        Assert.Equal(1.2f, RenderSettings.ambientIntensity);
        Scenes.Play(80);
        Assert.Equal("rainy", RenderSettings.skybox.name);
    }

    [Fact]
    public void LevelSetupRunsOnceAfterTheFirstSecond()
    {
        PlayerPrefs.SetInt("StartLevel", 2);
        PlayerPrefs.SetInt("Level", 1);
        Engine.Load(2);
        // 54 frames is not enough for setup; 12 more (66 in all) is.
        Scenes.Play(0.9f);
        Assert.False(gameplay.ins.Images[0].activeSelf);
        Scenes.Play(0.2f);
        gameplay g = gameplay.ins;
        Assert.True(g.Images[0].activeSelf && g.cave.activeSelf && g.Enemy[34].activeSelf && g.boundery[0].activeSelf);
        Assert.Equal("0", g.targettext[0].text);
        // An enemy switched off stays off, so the setup does not run again.
        g.Enemy[0].SetActive(false);
        Scenes.Play(0.1f);
        Assert.False(g.Enemy[0].activeSelf);

        // Level 5 adds the second tiger but not the third; level 10 adds the third and fifth and
        // leaves the first boundary off.
        g = Level(5);
        Assert.True(g.Tiger[1].gameObject.activeSelf && g.Images[3].activeSelf);
        Assert.False(g.Tiger[2].gameObject.activeSelf);
        g = Level(10);
        Assert.True(g.Tiger[2].gameObject.activeSelf && g.Tiger[4].gameObject.activeSelf);
        Assert.False(g.boundery[0].activeSelf);
    }

    [Fact]
    public void HuntWinScoresAndStepsLevel5To7()
    {
        gameplay g = Level(5);
        // One jaguar and one horse meet the level-5 goal. Within 0.1 s one success ad prints, by
        // 2.1 s Totalscore is 300 and Success shows, and 2.1 s later Level is 7 with the counts
        // cleared.
        gameplay.jaguar = 1;
        gameplay.horse = 1;
        Scenes.Play(0.1f);
        Assert.Equal(1, Count("ad success"));
        Scenes.Play(2);
        Assert.Equal(300, PlayerPrefs.GetInt("Totalscore"));
        Assert.True(g.Success.activeSelf);
        Assert.False(g.attackbtn.activeSelf);
        Scenes.Play(2.1f);
        Assert.Equal(7, PlayerPrefs.GetInt("Level"));
        Assert.Equal(0, gameplay.jaguar);
        Assert.False(g.Success.activeSelf || g.Images[3].activeSelf || g.Enemy[4].activeSelf);
        Assert.True(g.attackbtn.activeSelf && g.TigerMate.activeSelf);
    }

    [Fact]
    public void Level10IsWonWithTwoBoar()
    {
        gameplay g = Level(10);
        // Bison 1, zebra 2, boar 2 win level 10; the boar label is targettext[15], and Level
        // reaches 11 within 4.2 s.
        gameplay.bison = 1;
        gameplay.zebra = 2;
        gameplay.boar = 2;
        Scenes.Play(0.1f);
        Assert.Equal("2", g.targettext[15].text);
        Scenes.Play(4.1f);
        Assert.Equal(11, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void MateLevelsShowTheirHintAndAreWonNearTheMate()
    {
        // The hint shows at 2.1 s and is gone by 5.1 s; level 4 counts the tiger at the mate 9
        // units off on x.
        gameplay g = Level(4);
        Assert.True(g.TigerMate.activeSelf);
        Assert.Equal(g.tigerPos.position, g.Tiger[0].position);
        Scenes.Play(1);
        Assert.True(g.info.activeSelf);
        Scenes.Play(3);
        Assert.False(g.info.activeSelf);
        g.Tiger[0].position = g.TigerMate.transform.position;
        g.Tiger[0].position.x += 9;
        Scenes.Play(0.1f);
        Assert.True(gameplay.find);
        Scenes.Play(4.1f);
        Assert.Equal(5, PlayerPrefs.GetInt("Level"));

        // Level 7 places the mate at tigermatePos and does not count 9 units off on x, only 4.
        g = Level(7);
        Assert.Equal(g.tigermatePos.position, g.TigerMate.transform.position);
        Scenes.Play(1);
        Assert.True(g.info1.activeSelf);
        g.Tiger[0].position = g.TigerMate.transform.position;
        g.Tiger[0].position.x += 9;
        Scenes.Play(0.1f);
        Assert.False(gameplay.find);
        g.Tiger[0].position.x -= 5;
        Scenes.Play(0.1f);
        Assert.True(gameplay.find);

        g = Level(9);
        Scenes.Play(1);
        Assert.True(g.Alphainfo.activeSelf);
    }

    [Fact]
    public void Level7ShowsPickedCarcassesUntilTheMate()
    {
        gameplay g = Level(7);
        Assert.False(g.cave.activeSelf);
        // A dead enemy plus a picked fox shows the first carcass and the cave and clears pickFox;
        // reaching the mate clears deadEnemy.
        eatgameplay.deadEnemy = true;
        gameplay.pickFox = true;
        Scenes.Play(0.1f);
        Assert.True(g.deadAnimal[0].activeSelf && g.cave.activeSelf);
        Assert.False(g.deadAnimal[1].activeSelf || gameplay.pickFox);
        gameplay.pickGazelle = true;
        Scenes.Play(0.1f);
        Assert.True(g.deadAnimal[1].activeSelf);
        Assert.False(gameplay.pickGazelle);
        g.Tiger[0].position = g.TigerMate.transform.position;
        Scenes.Play(0.1f);
        Assert.False(eatgameplay.deadEnemy);
    }

    [Fact]
    public void KillBonusAdds300Once()
    {
        PlayerPrefs.SetInt("Totalscore", 100);
        gameplay g = Level(1);
        // The bonus lands once: 100 becomes 400 in prefs and on the label, and the flag is cleared
        // so later frames add nothing.
        gameplay.Isdead = true;
        Scenes.Play(0.5f);
        Assert.Equal(400, PlayerPrefs.GetInt("Totalscore"));
        Assert.Equal("400", g.totalScoreScene.text);
        Assert.False(gameplay.Isdead);
    }

    [Fact]
    public void DeathRestartsTheLevelAtTigerPos()
    {
        gameplay old = Level(3);
        old.Tiger[0].position = new Vector3(30, 0, 0);
        // Within 2.1 s the flag clears, the old script compares equal to null and Restart is 1;
        // after 1.1 s more Level is still 3, Restart is 0 and the tiger is at tigerPos.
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

    [Fact]
    public void TigerPositionIsPutBackOnceOnTheNextStart()
    {
        gameplay g = Level(2);
        // The position from one run comes back at the next start, but a later move is left alone,
        // so it is applied only once.
        g.Tiger[0].position = new Vector3(3, 4, 5);
        Scenes.Play(0.1f);
        g = Level(2);
        Assert.Equal(new Vector3(3, 4, 5), g.Tiger[0].position);
        g.Tiger[0].position = new Vector3(6, 0, 0);
        Scenes.Play(0.1f);
        Assert.Equal(new Vector3(6, 0, 0), g.Tiger[0].position);
    }

    [Fact]
    public void InfoViewOpensAnimalsAndCloses()
    {
        gameplay g = Level(1);
        // Fog is switched on first so that its being off after InfoPanelOpen shows the panel
        // cleared it.
        RenderSettings.fog = true;
        g.InfoPanelOpen();
        Assert.False(g.attackbtn.activeSelf || g.HealthTimerCanvas.activeSelf || g.Map.activeSelf || g.cfpp.activeSelf || g.SceneCam.activeSelf);
        Assert.False(g.Tiger[0].GetComponent<HealthBarC>().enabled || RenderSettings.fog);
        Assert.True(g.infoCanvas.activeSelf && g.InfoCam.activeSelf && g.Animalsicon.activeSelf);
        Assert.Equal("Info", g.infotxt.text);
        g.animalInfoFunction(3);
        Assert.True(g.Animals[3].activeSelf && g.Animalsinfo[3].activeSelf && g.BackBtn.activeSelf);
        Assert.False(g.Animalsicon.activeSelf);
        g.BackToIcon();
        Assert.False(g.Animals[3].activeSelf || g.BackBtn.activeSelf);
        Assert.True(g.Animalsicon.activeSelf);
        // timeScale is moved off 1 so the check shows EndAllinfo sets it back to 1.
        Time.timeScale = 0.5f;
        g.EndAllinfo();
        Assert.True(g.attackbtn.activeSelf && g.SceneCam.activeSelf && g.Map.activeSelf && g.Tiger[0].GetComponent<HealthBarC>().enabled);
        Assert.False(g.infoCanvas.activeSelf || g.InfoCam.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TexturesAndMoreGamesPanels()
    {
        gameplay g = Level(1);
        g.InappPanel();
        Assert.Equal("Textures", g.infotxt.text);
        Assert.True(g.inappPanel.activeSelf && g.Animals[16].activeSelf);
        Assert.False(g.Animalsicon.activeSelf || g.BackBtn.activeSelf);
        g.moreGamesPanel();
        Assert.Equal("Games", g.infotxt.text);
        Assert.True(g.moreGames.activeSelf);
        Assert.False(g.inappPanel.activeSelf || g.Animals[16].activeSelf);
    }

    [Fact]
    public void StoreButtonsOpenTheirOwnPages()
    {
        gameplay g = Level(1);
        string[] buttons = { "bear", "leopard", "Ostrichlink", "cheetalink", "Tigerlink", "cougarlink", "panther", "elephantlink", "crocodilelink", "Furiousdragon" };
        foreach (string b in buttons)
        {
            typeof(gameplay).GetMethod(b).Invoke(g, null);
        }
        string[] opened = output.ToString().Split('\n').Where(l => l.StartsWith("open https://")).ToArray();
        Assert.Equal(10, opened.Distinct().Count());
    }

    [Fact]
    public void PauseHoldsWaitsAndResumeUndoesEachStep()
    {
        gameplay g = Level(1);
        gameplay.gazelle = 1;
        Scenes.Play(0.1f);
        // With timeScale 0, 5 s of frames leaves the met gazelle goal without Success; after
        // Resume, 4.1 s finishes it and Level becomes 2.
        g.exit();
        Assert.True(g.pause.activeSelf);
        Assert.False(g.attackbtn.activeSelf || g.cfpp.activeSelf || g.AllCanvases.activeSelf || g.Map.activeSelf || g.Tiger[0].GetComponent<HealthBarC>().enabled);
        Assert.Equal(0, Time.timeScale);
        Scenes.Play(5);
        Assert.False(g.Success.activeSelf);
        g.Resume();
        Assert.False(g.pause.activeSelf);
        Assert.True(g.attackbtn.activeSelf && g.cfpp.activeSelf && g.AllCanvases.activeSelf && g.Map.activeSelf && g.Tiger[0].GetComponent<HealthBarC>().enabled);
        Assert.Equal(1, Time.timeScale);
        Scenes.Play(4.1f);
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void MainMenuLoadsScene0()
    {
        Level(1).mainmenu();
        Engine.EndFrame();
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(gameplay.ins == null);
    }

    [Fact]
    public void LeavesShowAndTheFlagClearsAfter40Seconds()
    {
        gameplay g = Level(1);
        // Starting by name shows the leaves and sets leaf at once; leaf holds at 41 s of play and
        // is cleared by 41.2 s.
        gameplay.ins.StartCoroutine("Activeleaves");
        Assert.True(g.Leaves.activeSelf && gameplay.leaf);
        Scenes.Play(39.9f);
        Assert.True(gameplay.leaf);
        Scenes.Play(0.2f);
        Assert.False(gameplay.leaf);
    }

    [Fact]
    public void NoAdWhileTheBoostIsPurchased()
    {
        // The flag is static, so finally resets it even when an assertion throws.
        GameDataExample.IsBoostPurchased = true;
        try
        {
            Loading();
            Level(1);
            gameplay.gazelle = 1;
            Scenes.Play(0.1f);
            Assert.DoesNotContain("ad ", output.ToString());
        }
        finally
        {
            GameDataExample.IsBoostPurchased = false;
        }
    }

    [Fact]
    public void LabelStopsAtItsCap()
    {
        gameplay g = Level(2);
        // The first fox sets the label to 1; a second fox leaves it at 1.
        gameplay.fox = 1;
        Scenes.Play(0.1f);
        Assert.Equal("1", g.targettext[1].text);
        gameplay.fox = 2;
        Scenes.Play(0.1f);
        Assert.Equal("1", g.targettext[1].text);
    }

    [Fact]
    public void SuccessStartsOnceWhileTheGoalStaysMet()
    {
        // Holding level 3's goal for 5 s prints one success ad, adds 300 once and moves Level to
        // 4.
        Level(3);
        gameplay.bison = 1;
        gameplay.sheep = 2;
        Scenes.Play(5);
        Assert.Equal(1, Count("ad success"));
        Assert.Equal(300, PlayerPrefs.GetInt("Totalscore"));
        Assert.Equal(4, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void SecondLiveGameplayReturnsEarly()
    {
        PlayerPrefs.SetInt("Totalscore", 500);
        gameplay first = Level(1);
        // A second gameplay added while one is live leaves gameplay.ins unchanged and its
        // TotalScore stays 0, not the stored 500.
        gameplay second = new GameObject("second").AddComponent<gameplay>();
        Engine.Frame(1 / 60f);
        Assert.Same(first, gameplay.ins);
        Assert.Equal(0, second.TotalScore);
    }
}
