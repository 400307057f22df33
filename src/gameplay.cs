/*
 * Runs one level of a hunting scene. Start resets the UI and the static kill counters, then loads
 * the saved level, score and texture choice from PlayerPrefs. Each frame, Update cycles the
 * skybox, stores and restores Tiger[0]'s position, spawns that level's Enemy objects once and
 * tests that level's kill-count or distance goal. When a goal is met, successwait adds 300 points
 * and calls CompleteMission, which stores the next level and clears the counters and the per-level
 * flags i, j and m. Button handlers switch the info, texture and games panels, pause with
 * Time.timeScale, and reload the scene, leaving a Restart key for the next load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class gameplay : MonoBehaviour
{

    /// <summary>
    /// This class never sets it to true. Update starts failwind whenever it is true and clears it
    /// in the same frame, so each raise gives one reload two seconds later.
    /// </summary>
    public static bool playerdead;

    /// <summary>
    /// Mirrors the PlayerPrefs key Level. Update re-reads it from storage every frame after the sky
    /// step, so a value assigned only here is overwritten on the next frame.
    /// </summary>
    public int Currentlevel = 1;
    /// <summary>
    /// Holds StartLevel from PlayerPrefs. GetInt returns 0 for a missing key, so a value below 2
    /// marks the first start.
    /// </summary>
    public int startlevel = 1;
    public float myTimer;
    public int EnemyLeft;
    public GameObject Success;
    public GameObject info;
    public GameObject info1;
    public GameObject Alphainfo;
    public GameObject pause;
    public GameObject attackbtn;
    public GameObject AllCanvases;
    /// <summary>
    /// Cached copy of the Totalscore key. Update reloads it and the on-screen text every frame, so
    /// a score change only lasts if it is written to PlayerPrefs.
    /// </summary>
    public int TotalScore;
    public GameObject cfpp;
    public Text totalScoreScene;
    /// <summary>
    /// Per-level kill counters that the level checks in Update read. This class only reads them and
    /// sets them to zero, in Start and in CompleteMission; being static, they outlive a scene
    /// reload.
    /// </summary>
    public static int horse, hare, zebra, gazelle, fox, lion, tiger, cheeta, wolf, crocodile, jaguar, elephant, boar, bison, gorila, sheep;
    /// <summary>
    /// Read only on level 7 while eatgameplay.deadEnemy is true, to choose which deadAnimal prop to
    /// show. Update clears both flags right after reading them.
    /// </summary>
    public static bool pickFox = false, pickGazelle = false;
    GameObject mainModel;
    public Text[] targettext;
    public GameObject[] Images;
    public GameObject[] Enemy;
    public GameObject[] Animals, deadAnimal;
    public GameObject Animalsicon;
    public GameObject[] Animalsinfo;
    public GameObject infoCanvas, inappPanel, Leaves, moreGames, Map, HealthTimerCanvas, BackBtn;
    public Renderer[] TigerForText;
    public Texture2D[] texture;
    indexinfo indexscript;
    public GameObject SceneCam, InfoCam;
    public Transform tigerPos, tigermatePos;
    public GameObject cave;
    public Text infotxt;
    public Transform[] Tiger;
    public GameObject[] boundery;
    public GameObject TigerMate;
    int setTexture;
    float dist;
    /// <summary>
    /// Set to true when the level 4 or level 7 distance goal is met; Start and CompleteMission
    /// clear it.
    /// </summary>
    public static bool find = false;
    /// <summary>
    /// Copy of the Restart key. A value of 1 means the scene was just reloaded by Restart.
    /// </summary>
    public static int restart;
    public static bool leaf;
    /// <summary>
    /// Refers to the first instance whose Start ran; Start in any later live instance returns
    /// before its resets.
    /// </summary>
    public static gameplay ins;
    /// <summary>
    /// Scaled seconds added up since the first Update. It is used only for the sky cycle.
    /// </summary>
    float sec;
    public allAds allAdsObj;
    /// <summary>
    /// Copied from GameDataExample.IsBoostPurchased in Start. Both allAds calls in this class are
    /// skipped when it is true.
    /// </summary>
    public bool adsOff;
    public bool adsTrig = false;
    Color col;
    /// <summary>
    /// When true, Update adds 300 to Totalscore once and clears it.
    /// </summary>
    public static bool Isdead = false;
    
    void Start()
    {
     
        adsOff = GameDataExample.IsBoostPurchased;

        // The lookup runs even when ads are off. allAdsObj is only dereferenced when adsOff is
        // false.
        allAdsObj = FindObjectOfType(typeof(allAds)) as allAds;

        if (adsOff == false)
        {
            // This call comes before the singleton check, so it also runs for an instance that
            // returns early below.
            allAdsObj.showAllAds("fail");

        }
        col = new Color();
        // Unity's equality treats a destroyed object as null, so after a scene reload the new
        // instance replaces the stale static reference. A second live instance returns here and
        // skips every reset below.
        if (ins == null)
        {
            ins = this;
        }
        else
        {
            return;
        }
        // Time.timeScale is global and survives scene loads, so a pause left at 0 by exit is
        // undone here.
        Time.timeScale = 1;
        find = false;
        leaf = false;
        // The counters are static, so without this reset the kills from a failed attempt would
        // still count after Restart reloads the scene.
        horse = 0;
        hare = 0;
        zebra = 0;
        gazelle = 0;
        fox = 0;
        lion = 0;
        tiger = 0;
        cheeta = 0;
        wolf = 0;
        crocodile = 0;
        jaguar = 0;
        elephant = 0;
        boar = 0;
        bison = 0;
        gorila = 0;
        sheep = 0;

        indexscript = FindObjectOfType(typeof(indexinfo)) as indexinfo;

        // All three panels start hidden; infogame shows one of them on levels 4, 7 and 9.
        info.SetActive(false);
        info1.SetActive(false);
        Alphainfo.SetActive(false);

        // deadAnimal needs at least two entries. Both props stay hidden until level 7 shows them.
        deadAnimal[1].SetActive(false);
        deadAnimal[0].SetActive(false);
        for (int j = 0; j < Enemy.Length; j++)
        {
            Enemy[j].SetActive(false);
        }
        Map.SetActive(true);
        // Animalsinfo is indexed with the same i, so it must be at least as long as Animals.
        for (int i = 0; i < Animals.Length; i++)
        {
            Animals[i].SetActive(false);
            Animalsinfo[i].SetActive(false);

        }
        for (int j = 0; j < Images.Length; j++)
        {
            Images[j].SetActive(false);
        }

        attackbtn.SetActive(true);
        BackBtn.SetActive(false);
        Tiger[1].gameObject.SetActive(false);
        infoCanvas.SetActive(false);
        SceneCam.SetActive(true);
        InfoCam.SetActive(false);
        // A missing key reads as 0, so a fresh install shows a score of 0.
        TotalScore = PlayerPrefs.GetInt("Totalscore");
        totalScoreScene.text = TotalScore.ToString();
        Success.SetActive(false);
        pause.SetActive(false);
        startlevel = PlayerPrefs.GetInt("StartLevel");
        Currentlevel = PlayerPrefs.GetInt("Level");
        // The first start stores Level as 1 and records StartLevel as 2, so later starts take the
        // second branch, which keeps the stored Level.
        if (startlevel < 2)
        {
            Currentlevel = PlayerPrefs.GetInt("Level");
            PlayerPrefs.SetInt("Level", 1);
            Currentlevel = PlayerPrefs.GetInt("Level");
            PlayerPrefs.SetInt("StartLevel", 2);
        }
        else if (startlevel >= 2)
        {

            Currentlevel = PlayerPrefs.GetInt("Level");
            PlayerPrefs.SetInt("Level", Currentlevel);
            Currentlevel = PlayerPrefs.GetInt("Level");
        }
        // The stored index must be a valid position in texture; it is 0 if never saved. Reading
        // Renderer.material gives each renderer in TigerForText its own material instance before
        // the texture is set.
        setTexture = PlayerPrefs.GetInt("setTexture");
        for (int t = 0; t < TigerForText.Length; t++)
        {
            TigerForText[t].material.mainTexture = texture[setTexture];
        }

    }
    /// <summary>
    /// Per-level flags. On most levels i records that the Enemy objects were spawned and j that
    /// successwait was started; levels 4 and 7 swap the two roles. CompleteMission sets both back
    /// to 0.
    /// </summary>
    int i;
    int j;
    /// <summary>
    /// Becomes 1 once the saved position has been applied or skipped for this level, so the restore
    /// runs at most once per level.
    /// </summary>
    int m;
    /// <summary>
    /// Sky phase: 0 before the first switch, then 1 (rainy) and 2 (night) in turn.
    /// </summary>
    int sky;
    int time;
    /// <summary>
    /// Limits the sky step to once per matching second.
    /// </summary>
    bool canChangeSky = true;
    // Update is called once per frame
    void Update()
    {
        // Time.deltaTime is scaled, so the sky timer stops while exit holds timeScale at 0.
        sec = sec + Time.deltaTime;
        int wholeSeconds = Mathf.FloorToInt(sec);
        // At sec = 80.4, wholeSeconds is 80 and 80 % 80 is 0, so this branch runs on
        // every frame until sec reaches 81. The same test also matches during the first second
        // after the scene loads, which is how sky first becomes 1.
        if ((wholeSeconds % 80) == 0)
        {
            // canChangeSky limits the step to one increment per matching second. The else branch
            // sets it back to true on the first frame outside that second.
            if (canChangeSky)
            {
                sky = sky + 1;

                // Trace: from sec 0 to 1, sky goes 0 to 1 (rainy). From 80 to 81 it goes to 2
                // (night). From 160 to 161 it reaches 3 and wraps back to 1.
                if (sky == 3)
                {

                    sky = 1;
                }

                canChangeSky = false;

            }
            // This return skips all level logic for the whole matching second, including the first
            // second after load. Spawning, goal checks and the position restore therefore start
            // only once sec passes 1.
            return;

        }
        else
        {

            // The skybox material is loaded and assigned on every frame outside a matching second,
            // not only at the switch. Both branches also re-arm canChangeSky.
            if (sky == 1)
            {
                
                RenderSettings.skybox =(Material) Resources.Load("skybox/rainy");
                RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Trilight;
                // The hex string is parsed into col on each frame and used as the sky colour of
                // the Trilight ambient mode.
                ColorUtility.TryParseHtmlString("#7D8EB2FF", out col);
                RenderSettings.ambientSkyColor = col;
                canChangeSky = true;
            }

            if (sky == 2)
            {
                
                RenderSettings.skybox = (Material)Resources.Load("skybox/night");
                // The night phase changes only the skybox and the ambient intensity. The ambient
                // mode and sky colour set by the rainy phase stay as they were.
                RenderSettings.ambientIntensity = 1.2f;
                canChangeSky = true;
            }

        }

        // This test uses Currentlevel from the previous frame, before it is re-read below. From
        // level 9 upward the boundaries are switched off on every frame.
        if (Currentlevel > 8)
        {
            for (int i = 0; i < boundery.Length; i++)
            {
                boundery[i].SetActive(false);
            }
        }
        Currentlevel = PlayerPrefs.GetInt("Level");
        restart = PlayerPrefs.GetInt("Restart");

        TotalScore = PlayerPrefs.GetInt("Totalscore");
        totalScoreScene.text = TotalScore.ToString();

        // These reads come before the writes below, so x, y and z hold the position saved on the
        // previous frame, or on the first pass after a load, the last position saved before it.
        float x = PlayerPrefs.GetFloat("SetPosx");
        float y = PlayerPrefs.GetFloat("SetPosy");
        float z = PlayerPrefs.GetFloat("SetPosz");

        PlayerPrefs.SetFloat("SetPosx", Tiger[0].transform.localPosition.x);
        PlayerPrefs.SetFloat("SetPosy", Tiger[0].transform.localPosition.y);
        PlayerPrefs.SetFloat("SetPosz", Tiger[0].transform.localPosition.z);

        // Only a reload through Restart reaches this block. Tiger[0] is placed at tigerPos, the
        // key is cleared, and m is set so the older saved position is not applied over it.
        if (restart == 1)
        {
            Tiger[0].transform.position = tigerPos.transform.position;
            PlayerPrefs.SetInt("Restart", 0);
            restart = PlayerPrefs.GetInt("Restart");
            m = 1;
        }
        // m makes the saved position apply once per level, except on levels 4 and 9.
        // CompleteMission clears it again.
        if (m == 0)
        {
            // Levels 4 and 9 never restore the saved position; level 4 setup places Tiger[0] at
            // tigerPos itself.
            if (restart == 0 && Currentlevel != 4 && Currentlevel != 9)
            {
                Tiger[0].transform.localPosition = new Vector3(x, y, z);

                m = 1;
            }
        }
        // The position is saved again after a possible restore, so the stored value is the one
        // used this frame.
        PlayerPrefs.SetFloat("SetPosx", Tiger[0].transform.localPosition.x);
        PlayerPrefs.SetFloat("SetPosy", Tiger[0].transform.localPosition.y);
        PlayerPrefs.SetFloat("SetPosz", Tiger[0].transform.localPosition.z);


        // Tiger[2] to Tiger[4] are active only from level 10 on, and Tiger needs at least five
        // entries.
        if (Currentlevel < 10)
        {
            Tiger[2].gameObject.SetActive(false);
            Tiger[3].gameObject.SetActive(false);
            Tiger[4].gameObject.SetActive(false);

        }
        else
        {
            Tiger[2].gameObject.SetActive(true);
            Tiger[3].gameObject.SetActive(true);
            Tiger[4].gameObject.SetActive(true);
        }
        // level no 1 start

        if (Currentlevel == 1)
        {
            // Level 1 uses Enemy indices up to 34, and later levels up to 38, so Enemy needs at
            // least 39 entries.
            if (i == 0)
            {
                for (int j = 0; j < Enemy.Length; j++)
                {

                }
                Enemy[0].SetActive(true);
                Enemy[1].SetActive(true);
                Enemy[2].SetActive(true);
                Enemy[5].SetActive(true);
                Enemy[6].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[8].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                i = 1;
            }
            // cave and the goal image are activated every frame; only the Enemy spawn is gated by
            // the flag.
            cave.SetActive(true);
            Images[0].SetActive(true);
            targettext[0].text = gazelle.ToString();
            // Level 1 needs exactly one gazelle. j stops successwait from starting again while the
            // counter stays at 1 during its four-second wait.
            if (gazelle == 1)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }

        }
        // level no.1 end

        // level no.2 start

        if (Currentlevel == 2)
        {

            if (i == 0)
            {
                Enemy[0].SetActive(true);
                Enemy[1].SetActive(true);
                Enemy[2].SetActive(true);

                Enemy[4].SetActive(true);
                Enemy[4].SetActive(true);
                Enemy[5].SetActive(true);
                Enemy[6].SetActive(true);
                Enemy[7].SetActive(true);


                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                i = 1;
            }
            cave.SetActive(true);
            Images[1].SetActive(true);
            // The counter text is refreshed only below a cap, so it stops at the last value under
            // the cap. For example, when fox reaches 2, targettext[1] keeps showing 1.
            if (fox < 2)
            {
                targettext[1].text = fox.ToString();
            }
            if (gazelle < 2)
            {
                targettext[2].text = gazelle.ToString();
            }

            // Level 2 needs at least one fox and one gazelle.
            if (fox >= 1 && gazelle >= 1)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }

        }


        // level no 2 end

        if (Currentlevel == 3)
        {
            if (i == 0)
            {
                Enemy[0].SetActive(true);
                Enemy[1].SetActive(true);
                Enemy[8].SetActive(true);
                Enemy[9].SetActive(true);
                Enemy[4].SetActive(true);
                Enemy[5].SetActive(true);
                Enemy[6].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[13].SetActive(true);
                Enemy[14].SetActive(true);
                Enemy[15].SetActive(true);
                Enemy[3].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);
                i = 1;
            }
            cave.SetActive(true);
            Images[2].SetActive(true);
            // Level 3 needs two sheep and one bison. The sheep text updates up to 2 and stays
            // there once sheep reaches 3.
            if (sheep < 3)
            {
                targettext[3].text = sheep.ToString();
            }
            if (bison < 2)
            {
                targettext[4].text = bison.ToString();
            }

            if (bison >= 1 && sheep >= 2)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }

        }

        //level 3 end


        //level 4 start


        if (Currentlevel == 4)
        {

            // Level 4 uses j for setup and i for success. Setup shows TigerMate, moves Tiger[0] to
            // tigerPos and starts infogame, which shows the info panel.
            if (j == 0)
            {
                Enemy[15].SetActive(true);
                Enemy[19].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[13].SetActive(true);
                Enemy[14].SetActive(true);
                Enemy[20].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);

                TigerMate.gameObject.SetActive(true);
                Tiger[0].transform.position = tigerPos.transform.position;

                StartCoroutine("infogame");
                j = 1;
            }
            // The loop's j is a local that shadows the field, so the setup flag is untouched. All
            // goal images are hidden on every frame of this level.
            for (int j = 0; j < Images.Length; j++)
            {
                Images[j].SetActive(false);
            }
            cave.SetActive(true);
            dist = Vector3.Distance(Tiger[0].transform.position, TigerMate.transform.position);
            // This goal uses distance only, with no kill counters. For example, at 9.5 units from
            // TigerMate, successwait starts once.
            if (dist < 10)
            {
                if (i == 0)
                {
                    find = true;
                    StartCoroutine("successwait");
                    i = 1;
                }
            }

        }
        // level 4 end



        // level 5 start

        if (Currentlevel == 5)
        {
            if (i == 0)
            {

                // Tiger[1] stays active after level 5 until level 7 setup or a reload hides it.
                Tiger[1].gameObject.SetActive(true);
                Enemy[4].SetActive(true);
                Enemy[5].SetActive(true);
                Enemy[6].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[13].SetActive(true);
                Enemy[14].SetActive(true);
                Enemy[15].SetActive(true);
                Enemy[22].SetActive(true);
                Enemy[24].SetActive(true);
                Enemy[23].SetActive(true);

                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);

                i = 1;



            }
            cave.SetActive(true);

            Images[3].SetActive(true);
            if (jaguar < 2)
            {
                targettext[5].text = jaguar.ToString();
            }
            if (horse < 2)
            {
                targettext[6].text = horse.ToString();
            }

            // Finishing level 5 makes CompleteMission move ahead two levels, so play goes from 5
            // straight to 7 and Update has no level 6 branch.
            if (jaguar >= 1 && horse >= 1)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }

        }

        // level 5 end

        // level 7 start
        if (Currentlevel == 7)
        {

            // Level 7 setup hides Tiger[1] and cave and places TigerMate at tigermatePos. As on
            // level 4, j marks setup and i marks success.
            if (j == 0)
            {
                Tiger[1].gameObject.SetActive(false);
                cave.SetActive(false);
                Enemy[0].SetActive(true);
                Enemy[1].SetActive(true);
                Enemy[6].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);

                TigerMate.SetActive(true);
                TigerMate.transform.position = tigermatePos.transform.position;

                StartCoroutine("infogame");
                j = 1;

            }

            for (int j = 0; j < Images.Length; j++)
            {
                Images[j].SetActive(false);
            }

            // On each frame that eatgameplay.deadEnemy is true, the prop for each raised pick flag
            // is shown and cave comes back. The flags are then cleared, so each pick shows its
            // prop once.
            if (eatgameplay.deadEnemy)
            {
                if (pickFox)
                {
                    deadAnimal[0].SetActive(true);
                }
                if (pickGazelle)
                {
                    deadAnimal[1].SetActive(true);
                }
                pickFox = false;
                pickGazelle = false;
                cave.SetActive(true);

            }


            dist = Vector3.Distance(Tiger[0].transform.position, TigerMate.transform.position);
            // Within 5 units of TigerMate, deadEnemy is cleared on every frame, and successwait
            // starts once. Only deadAnimal[0] is hidden; deadAnimal[1] stays as it is until level
            // 8 setup.
            if (dist < 5)
            {
                eatgameplay.deadEnemy = false;


                if (i == 0)
                {
                    find = true;
                    StartCoroutine("successwait");
                    deadAnimal[0].SetActive(false);
                    i = 1;
                }

            }

        }

        // level 7 end


        // level 8 Start

        if (Currentlevel == 8)
        {
            if (i == 0)
            {

                // Both deadAnimal props left over from level 7 are hidden when level 8 starts.
                deadAnimal[1].SetActive(false);
                deadAnimal[0].SetActive(false);
                Enemy[4].SetActive(true);
                Enemy[5].SetActive(true);
                Enemy[6].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[13].SetActive(true);
                Enemy[14].SetActive(true);
                Enemy[15].SetActive(true);
                Enemy[22].SetActive(true);
                Enemy[23].SetActive(true);
                Enemy[24].SetActive(true);

                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);
                i = 1;

            }
            cave.SetActive(true);

            Images[4].SetActive(true);
            if (zebra < 3)
            {
                targettext[7].text = zebra.ToString();
            }
            if (fox < 2)
            {
                targettext[8].text = fox.ToString();
            }
            if (boar < 3)
            {
                targettext[9].text = boar.ToString();
            }


            // For example, zebra 2, fox 1 and boar 2 meet the goal. The zebra and boar texts stop
            // updating once those counts reach 3.
            if (zebra >= 2 && fox >= 1 && boar >= 2)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }


        }

        // level 8 End

        // Level 9 Start
        if (Currentlevel == 9)
        {

            // Level 9 also starts infogame, which shows the Alphainfo panel. Like level 4, it is
            // excluded from the saved-position restore.
            if (i == 0)
            {
                Enemy[7].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[18].SetActive(true);
                Enemy[16].SetActive(true);
                Enemy[15].SetActive(true);
                Enemy[17].SetActive(true);
                Enemy[22].SetActive(true);
                Enemy[23].SetActive(true);
                Enemy[24].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);

                StartCoroutine("infogame");
                i = 1;

            }
            cave.SetActive(true);

            Images[5].SetActive(true);
            if (wolf < 4)
            {
                targettext[10].text = wolf.ToString();
            }


            // Level 9 needs three wolves; the text updates up to 3.
            if (wolf >= 3)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }

        }

        // Level 9 end

        // level 10 Start

        if (Currentlevel == 10)
        {
            if (i == 0)
            {
                // Some indices are activated more than once here and on later levels;
                // SetActive(true) on an already active object has no further effect.
                Enemy[15].SetActive(true);
                Enemy[28].SetActive(true);
                Enemy[29].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[27].SetActive(true);
                Enemy[19].SetActive(true);
                Enemy[17].SetActive(true);
                Enemy[22].SetActive(true);
                Enemy[23].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);
                Enemy[25].SetActive(true);
                i = 1;

            }
            cave.SetActive(true);

            Images[6].SetActive(true);

            if (bison < 2)
            {
                targettext[13].text = bison.ToString();
            }
            if (zebra < 3)
            {
                targettext[14].text = zebra.ToString();
            }
            if (boar < 3)
            {
                targettext[15].text = boar.ToString();
            }

            // Level 10 needs one bison, two zebras and two boars.
            if (bison >= 1 && zebra >= 2 && boar >= 2)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }
        }

        // level 10 End
        // Level 11 Start

        if (Currentlevel == 11)
        {
            if (i == 0)
            {
                Enemy[15].SetActive(true);
                Enemy[28].SetActive(true);
                Enemy[29].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[27].SetActive(true);
                Enemy[19].SetActive(true);
                Enemy[17].SetActive(true);
                Enemy[22].SetActive(true);
                Enemy[23].SetActive(true);
                Enemy[24].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[26].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);

                i = 1;
            }
            cave.SetActive(true);
            Images[7].SetActive(true);

            if (jaguar < 2)
            {
                targettext[16].text = jaguar.ToString();
            }
            if (cheeta < 2)
            {
                targettext[17].text = cheeta.ToString();
            }
            if (gorila < 2)
            {
                targettext[18].text = gorila.ToString();
            }
            // Level 11 needs one each of jaguar, cheeta and gorila; each text stops at 1.
            if (jaguar >= 1 && cheeta >= 1 && gorila >= 1)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }
        }

        // Level 11 end


        // Level 12 start


        if (Currentlevel == 12)
        {
            if (i == 0)
            {
                Enemy[15].SetActive(true);
                Enemy[28].SetActive(true);
                Enemy[29].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[27].SetActive(true);
                Enemy[19].SetActive(true);
                Enemy[17].SetActive(true);
                Enemy[22].SetActive(true);
                Enemy[23].SetActive(true);
                Enemy[24].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[26].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);
                i = 1;
            }
            cave.SetActive(true);
            Images[8].SetActive(true);

            if (elephant < 2)
            {
                targettext[19].text = elephant.ToString();
            }
            if (crocodile < 3)
            {
                targettext[20].text = crocodile.ToString();
            }
            if (tiger < 3)
            {
                targettext[21].text = tiger.ToString();
            }
            // Level 12 needs one elephant, two crocodiles and two tigers.
            if (elephant >= 1 && crocodile >= 2 && tiger >= 2)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }
        }

        // level 12 End

        // level 13 start

        if (Currentlevel == 13)
        {
            if (i == 0)
            {
                Enemy[15].SetActive(true);
                Enemy[13].SetActive(true);
                Enemy[14].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[27].SetActive(true);
                Enemy[19].SetActive(true);
                Enemy[17].SetActive(true);
                Enemy[22].SetActive(true);
                Enemy[23].SetActive(true);
                Enemy[24].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[26].SetActive(true);
                Enemy[27].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);
                i = 1;
            }
            cave.SetActive(true);
            Images[9].SetActive(true);
            if (boar < 2)
            {
                targettext[22].text = boar.ToString();
            }
            if (tiger < 2)
            {
                targettext[23].text = tiger.ToString();
            }
            if (jaguar < 3)
            {
                targettext[24].text = jaguar.ToString();
            }
            // Level 13 needs one boar, one tiger and two jaguars.
            if (boar >= 1 && tiger >= 1 && jaguar >= 2)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }
        }


        // level 13 End


        // level 14 start

        if (Currentlevel == 14)
        {
            if (i == 0)
            {
                Enemy[15].SetActive(true);
                Enemy[13].SetActive(true);
                Enemy[14].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[27].SetActive(true);
                Enemy[19].SetActive(true);
                Enemy[17].SetActive(true);
                Enemy[22].SetActive(true);
                Enemy[23].SetActive(true);
                Enemy[24].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[26].SetActive(true);

                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);
                i = 1;
            }
            cave.SetActive(true);
            Images[10].SetActive(true);
            if (crocodile < 2)
            {
                targettext[25].text = crocodile.ToString();
            }
            if (tiger < 2)
            {
                targettext[26].text = tiger.ToString();
            }
            if (gorila < 3)
            {
                targettext[27].text = gorila.ToString();
            }
            // Level 14 needs one crocodile, one tiger and two gorilas.
            if (crocodile >= 1 && tiger >= 1 && gorila >= 2)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }

        }

        // level 14 end


        // level 15 start


        if (Currentlevel == 15)
        {
            if (i == 0)
            {
                Enemy[15].SetActive(true);
                Enemy[13].SetActive(true);
                Enemy[14].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[27].SetActive(true);
                Enemy[19].SetActive(true);
                Enemy[17].SetActive(true);
                Enemy[22].SetActive(true);
                Enemy[23].SetActive(true);
                Enemy[24].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[26].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);

                i = 1;
            }
            cave.SetActive(true);
            Images[11].SetActive(true);

            if (cheeta < 2)
            {
                targettext[28].text = cheeta.ToString();
            }
            if (crocodile < 2)
            {
                targettext[29].text = crocodile.ToString();
            }
            if (lion < 2)
            {
                targettext[30].text = lion.ToString();
            }
            // Level 15 needs one each of cheeta, crocodile and lion.
            if (cheeta >= 1 && crocodile >= 1 && lion >= 1)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }
        }


        // level 15 end


        // level 16 start


        if (Currentlevel == 16)
        {
            if (i == 0)
            {
                Enemy[15].SetActive(true);
                Enemy[13].SetActive(true);
                Enemy[14].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[27].SetActive(true);
                Enemy[19].SetActive(true);
                Enemy[17].SetActive(true);
                Enemy[22].SetActive(true);
                Enemy[23].SetActive(true);
                Enemy[24].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[26].SetActive(true);
                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);
                i = 1;
            }
            cave.SetActive(true);
            Images[12].SetActive(true);
            if (lion < 2)
            {
                targettext[31].text = lion.ToString();
            }
            if (tiger < 2)
            {
                targettext[32].text = tiger.ToString();
            }
            if (cheeta < 2)
            {
                targettext[33].text = cheeta.ToString();
            }
            // Level 16 needs one each of lion, tiger and cheeta.
            if (lion >= 1 && tiger >= 1 && cheeta >= 1)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }

        }
        // level 16 end


        // level 17 start

        if (Currentlevel == 17)
        {
            if (i == 0)
            {
                Enemy[15].SetActive(true);
                Enemy[13].SetActive(true);
                Enemy[14].SetActive(true);
                Enemy[7].SetActive(true);
                Enemy[10].SetActive(true);
                Enemy[11].SetActive(true);
                Enemy[12].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[27].SetActive(true);
                Enemy[19].SetActive(true);
                Enemy[17].SetActive(true);
                Enemy[22].SetActive(true);
                Enemy[23].SetActive(true);
                Enemy[24].SetActive(true);
                Enemy[25].SetActive(true);
                Enemy[26].SetActive(true);

                Enemy[31].SetActive(true);
                Enemy[32].SetActive(true);
                Enemy[33].SetActive(true);
                Enemy[34].SetActive(true);
                Enemy[35].SetActive(true);
                Enemy[36].SetActive(true);
                Enemy[37].SetActive(true);
                Enemy[38].SetActive(true);

                i = 1;
            }
            cave.SetActive(true);
            Images[13].SetActive(true);
            if (lion < 3)
            {
                targettext[34].text = lion.ToString();
            }
            if (crocodile < 3)
            {
                targettext[35].text = crocodile.ToString();
            }
            if (gorila < 2)
            {
                targettext[36].text = gorila.ToString();
            }
            // Level 17 needs two lions, two crocodiles and one gorila. CompleteMission then stores
            // 18, for which Update has no branch.
            if (lion >= 2 && crocodile >= 2 && gorila >= 1)
            {
                if (j == 0)
                {
                    StartCoroutine("successwait");
                    j = 1;
                }
            }

        }

        if(Isdead)
        {
            // The 300-point bonus goes through PlayerPrefs first, because Update reloads
            // TotalScore from storage every frame.
            int totalScore = PlayerPrefs.GetInt("Totalscore");
            PlayerPrefs.SetInt("Totalscore", totalScore + 300);
            TotalScore = PlayerPrefs.GetInt("Totalscore");
            totalScoreScene.text = TotalScore.ToString();
            Isdead = false;
        }
        // level 17 end
        if(playerdead)
        {
            // failwind waits two scaled seconds and then calls Restart. Clearing the flag straight
            // away means only one coroutine starts for each time it is raised.
            StartCoroutine("failwind");
            playerdead = false;


        }




    }


    /// <summary>
    /// indexno must be a valid index in both Animals and Animalsinfo. BackBtn then lets BackToIcon
    /// return to the icon grid.
    /// </summary>
    public void animalInfoFunction(int indexno)
    {
        Animals[indexno].SetActive(true);
        Animalsinfo[indexno].SetActive(true);
        Animalsicon.SetActive(false);
        BackBtn.SetActive(true);


    }

    /// <summary>
    /// Reverses InfoPanelOpen: the scene camera, HUD, map, cfpp and HealthBarC on Tiger[0] come
    /// back, and timeScale returns to 1.
    /// </summary>
    public void EndAllinfo()
    {
        attackbtn.SetActive(true);
        infoCanvas.SetActive(false);
        Animals[12].SetActive(false);
        SceneCam.SetActive(true);
        InfoCam.SetActive(false);
        HealthTimerCanvas.SetActive(true);
        Map.SetActive(true);
        Tiger[0].GetComponent<HealthBarC>().enabled = true;
        cfpp.SetActive(true);
        Time.timeScale = 1;
    }
    public void AnimalIconsPanel()
    {
        infotxt.text = "Info";
        moreGames.SetActive(false);
        Animalsicon.SetActive(true);
        // The loop hides Animals entries only up to Animalsinfo.Length; Animals[12] is then hidden
        // by its index.
        for (int i = 0; i < Animalsinfo.Length; i++)
        {
            Animals[i].SetActive(false);
            Animalsinfo[i].SetActive(false);

        }

        inappPanel.SetActive(false);
        Animals[12].SetActive(false);
    }

    /// <summary>
    /// Clears all other views, then shows Animals[16] as the texture view, so Animals needs at
    /// least 17 entries.
    /// </summary>
    public void InappPanel()
    {
        inappPanel.SetActive(true);
        moreGames.SetActive(false);
        infotxt.text = "Textures";
        for (int i = 0; i < Animalsinfo.Length; i++)
        {
            Animals[i].SetActive(false);
            Animalsinfo[i].SetActive(false);
        }

        Animals[16].SetActive(true);
        Animalsicon.SetActive(false);
        BackBtn.SetActive(false);
    }

    /// <summary>
    /// Switches the info canvas to the games list and hides the icon grid, the texture panel and
    /// Animals[12].
    /// </summary>
    public void moreGamesPanel()
    {
        infotxt.text = "Games";
        moreGames.SetActive(true);
        for (int i = 0; i < Animalsinfo.Length; i++)
        {
            Animals[i].SetActive(false);
            Animalsinfo[i].SetActive(false);

        }
        Animalsicon.SetActive(false);
        BackBtn.SetActive(false);
        inappPanel.SetActive(false);
        Animals[12].SetActive(false);

    }

    /// <summary>
    /// Swaps SceneCam for InfoCam, hides the HUD, map and cfpp, disables HealthBarC on Tiger[0],
    /// and calls AnimalIconsPanel to show the icon grid. Time.timeScale is not changed here.
    /// </summary>
    public void InfoPanelOpen()
    {
        attackbtn.SetActive(false);
        RenderSettings.fog = false;
        infoCanvas.SetActive(true);
        InfoCam.SetActive(true);
        SceneCam.SetActive(false);
        AnimalIconsPanel();
        HealthTimerCanvas.SetActive(false);
        Map.SetActive(false);
        Tiger[0].GetComponent<HealthBarC>().enabled = false;
        cfpp.SetActive(false);


    }

    /// <summary>
    /// Hides every animal model and its info, then shows the icon grid again.
    /// </summary>
    public void BackToIcon()
    {

        for (int i = 0; i < Animalsinfo.Length; i++)
        {
            Animals[i].SetActive(false);
            Animalsinfo[i].SetActive(false);
        }
        Animalsicon.SetActive(true);
        BackBtn.SetActive(false);
    }



    /// <summary>
    /// Trace: with Level 3 stored, the level becomes 4. With Level 5 stored, the extra step gives
    /// 6, then the common step gives 7.
    /// </summary>
    public void CompleteMission()
    {
        Currentlevel = PlayerPrefs.GetInt("Level");
        TigerMate.SetActive(false);
        if (Currentlevel == 5)
        {
            Currentlevel = Currentlevel + 1;

        }
        attackbtn.SetActive(true);
        // Every Enemy object is switched off, so the next level's spawn starts from an empty set.
        for (int i = 0; i < Enemy.Length; i++)
        {
            Enemy[i].SetActive(false);
        }
        Currentlevel = Currentlevel + 1;
        PlayerPrefs.SetInt("Level", Currentlevel);
        Currentlevel = PlayerPrefs.GetInt("Level");
        Success.SetActive(false);

        for (int j = 0; j < Images.Length; j++)
        {
            Images[j].SetActive(false);
        }
        horse = 0;
        hare = 0;
        zebra = 0;
        gazelle = 0;
        fox = 0;
        lion = 0;
        tiger = 0;
        cheeta = 0;
        wolf = 0;
        crocodile = 0;
        jaguar = 0;
        elephant = 0;
        boar = 0;
        bison = 0;
        gorila = 0;
        sheep = 0;
        find = false;
        // Clearing i, j and m lets Update run the next level's one-time setup, success start and
        // position restore. Zeroing the counters and find makes the new goal start from nothing.
        i = 0;
        j = 0;
        m = 0;
    }

    /// <summary>
    /// Order: the ad request goes out at once unless adsOff is true. After 2 seconds, 300 points
    /// are stored and Success is shown. After 2 more seconds, CompleteMission runs. Both waits use
    /// scaled time, so a pause through exit stretches them.
    /// </summary>
    IEnumerator successwait()
    {
        if(!adsOff)
        {
            allAdsObj.showAllAds("success");
        }
        yield return new WaitForSeconds(2f);
        TotalScore = PlayerPrefs.GetInt("Totalscore");
        PlayerPrefs.SetInt("Totalscore", TotalScore + 300);
        Success.SetActive(true);
        attackbtn.SetActive(false);
        yield return new WaitForSeconds(2f);
        CompleteMission();

    }

    /// <summary>
    /// Gives a two-second delay in scaled time before the reload.
    /// </summary>
    IEnumerator failwind()
    {
        yield return new WaitForSeconds(2f);
        Restart();


    }
    /// <summary>
    /// This method and the nine after it each open one fixed store page through Application.OpenURL
    /// and change nothing else.
    /// </summary>
    public void bear()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solnovik.bear.furious");

    }
    public void leopard()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solnovik.Leopard.furious");

    }
    public void Ostrichlink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solnovik.ostrich.furious");
    }
    public void cheetalink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solnovik.Cheeta.furious");
    }
    public void Tigerlink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solnovik.furious.tiger");
    }
    public void cougarlink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solnovik.cougar.furious");
    }

    public void panther()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solnovik.furious.panther");
    }
    public void elephantlink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solnovik.furious.elephant");
    }
    public void crocodilelink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solnovik.crocodile.furious");
    }
    public void Furiousdragon()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solnovik.hidden.dragon.simulator");
    }


    /// <summary>
    /// Raises leaf for 40 scaled seconds and shows Leaves. Leaves stays active after leaf goes back
    /// to false.
    /// </summary>
    IEnumerator Activeleaves()
    {
        leaf = true;

        Leaves.SetActive(true);
        yield return new WaitForSeconds(40f);

        leaf = false;

    }

    /// <summary>
    /// One second after a level 4, 7 or 9 setup, only the current level's panel appears. Three
    /// seconds later all three panels are hidden together and timeScale is set back to 1.
    /// </summary>
    IEnumerator infogame()
    {
        yield return new WaitForSeconds(1f);
        if (Currentlevel == 4)
        {
            info.SetActive(true);
        }
        if (Currentlevel == 7)
        {
            info1.SetActive(true);
        }
        if (Currentlevel == 9)
        {
            Alphainfo.SetActive(true);
        }
        yield return new WaitForSeconds(3f);

        Time.timeScale = 1;
        info.SetActive(false);
        info1.SetActive(false);
        Alphainfo.SetActive(false);

    }

    /// <summary>
    /// Pauses the game by setting timeScale to 0. Scaled waits and the sky timer freeze, but Update
    /// still runs each frame.
    /// </summary>
    public void exit()
    {

        TotalScore = PlayerPrefs.GetInt("Totalscore");
        pause.SetActive(true);
        attackbtn.SetActive(false);
        cfpp.SetActive(false);
        AllCanvases.SetActive(false);
        Tiger[0].GetComponent<HealthBarC>().enabled = false;
        Map.SetActive(false);
        Time.timeScale = 0;

    }
    /// <summary>
    /// Reverses exit: restores timeScale 1 and the UI, map and HealthBarC that exit turned off.
    /// </summary>
    public void Resume()
    {
        Time.timeScale = 1;
        pause.SetActive(false);
        attackbtn.SetActive(true);
        cfpp.SetActive(true);
        AllCanvases.SetActive(true);
        Tiger[0].GetComponent<HealthBarC>().enabled = true;
        Map.SetActive(true);

    }
    public void Restart()
    {
        Currentlevel = PlayerPrefs.GetInt("Level");
        // The next scene's Update reads this key, places Tiger[0] at tigerPos and sets the key
        // back to 0.
        PlayerPrefs.SetInt("Restart", 1);
        // Reloading the current scene runs Start again, which resets the counters and keeps the
        // stored Level.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void mainmenu()
    {
        // Loads the scene at build index 0.
        Application.LoadLevel(0);
    }
}
