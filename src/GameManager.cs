/*
 * Runs one round of a tap-to-smash game in a Unity scene. Awake reads saved PlayerPrefs, picks the
 * level's background and wave count, and places the hearts, tool icons and counters at fixed pixel
 * offsets from the screen edges; Start then spawns the first formation. While PLAYING, Update
 * counts frames and calls doGenerate whenever time reaches 200 * wave, so one pooled formation
 * arrives every 200 frames until numofwaves have spawned. Taps (doTouch) and clicks (selection)
 * raycast into the scene to kill zombies, pick tools or press buttons. Health, numofzombies and
 * the iswin/isloose flags feed doCheckWin and showWin, which end the round; doReset and doNext
 * restart it or leave the scene.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Shared by selection and doTouch, which both run every frame and overwrite ray and hit with
    /// their own raycast; neither reads a value left from an earlier frame.
    /// </summary>
    private Ray ray;
    /// <summary>
    /// Indexed directly by level band in Awake, from 0 for levels below 9 up to 5 for levels 45 to
    /// 53, so it needs at least six entries. Awake deactivates every entry first, so exactly one
    /// background shows for levels 1 to 53 and none from level 54 up.
    /// </summary>
    public GameObject[] bgs;
    public GameObject pool;
    public GameObject win;
    public GameObject loose;
    public GameObject pauseMenu;
    public GameObject pauseBtn;
    // Slect gô bàn tay
    public GameObject fingerprint;
    // Hiện hiệu ứng tiền
    public GameObject xu;
    // Hiện hiệu ứng tim
    public GameObject heart;
    // Hiển thị màn chơi cuối
    public GameObject finalwave;
    /// <summary>
    /// Awake replaces this starting value with a random count by level band, or 99 in survivor
    /// mode. doGenerate stops spawning once wave reaches it, and doCheckWin needs wave to equal it.
    /// </summary>
    private int numofwaves = 2;
    /// <summary>
    /// Read from SELECTED_LEVEL and raised to at least 1. It chooses the background and the wave
    /// band in Awake and the NODESTATE keys that showWin writes after a win.
    /// </summary>
    private int level = 1;
    /// <summary>
    /// Starts at 3, or 1 in survivor mode. updateHealth lowers it but never below 0, and reaching 0
    /// starts the loss countdown.
    /// </summary>
    private int health = 3;
    /// <summary>
    /// Number of formations already spawned. doGenerate increments it after each spawn, so it is 1
    /// once Start has run. Update spawns the next formation when time equals 200 * wave, and
    /// getZombie and getBaby derive the sorting layer from it.
    /// </summary>
    private int wave;
    /// <summary>
    /// Frame counter advanced only while PLAYING. It serves two clocks, the wave timing (200 *
    /// wave) and the 100-frame delay before the end screen. updateHealth and doCheckWin set it back
    /// to 0 when a result is reached, and doReset clears it too.
    /// </summary>
    private int time;
    /// <summary>
    /// Stays 0 until the last formation spawns, then holds that formation's zombie count.
    /// doCheckNumofZombies and updateHealth count it down, and doCheckWin needs it at or below 0.
    /// </summary>
    private int numofzombies;
    /// <summary>
    /// Loaded from the score pref and raised by 5 for each live zombie hit by a tap or click.
    /// scoreController receives the running total.
    /// </summary>
    private int score;
    /// <summary>
    /// The value 2 means sound on. Every PlayOneShot here is gated on it, and Awake plays or pauses
    /// the AudioSource by it. A missing issound pref reads as 0, so sound starts off.
    /// </summary>
    private int issoundon = 2;

    /// <summary>
    /// Screen width divided by 768, set in Awake. It scales formation spacing, the spawn row, the
    /// scale of each instantiated xu and the banner height. At 1536 px wide it is 2; at 384 px it
    /// is 0.5.
    /// </summary>
    private float sc = 1f;
    /// <summary>
    /// Read from the survivor pref. The value 2 selects endless mode: 99 waves, one heart, Mapbtn
    /// goes to the menu scene and doNext restarts in place. Any other value plays a normal level.
    /// </summary>
    private int survivor = 1;

    // Số đơn vị theo chiều ngang, và chiều dọc có thể tác động
    private Vector3 bound;
    // Hiển thị 3 trái tim
    private GameObject h1;
    private GameObject h2;
    private GameObject h3;

    private int index;
    public GameObject electric;
    public GameObject bomb;
    public GameObject spray;
    public GameObject levelnumber;
    public GameObject scorenumber;
    public GameObject numwave;
    private AudioSource soundsource;

    public AudioClip hitzombie1;
    public AudioClip hitzombie2;
    public AudioClip hitzombie3;
    public AudioClip babyborn;
    public AudioClip zombieborn;
    public AudioClip winsound;
    public AudioClip lostsound;
    public AudioClip buttonsound;
    public AudioClip hitbaby;
    private RaycastHit hit;

    private bool isBombSelected = false;

    private bool isElectricSelected = false;

    // Nếu là true, thì người chơi đã thua trò chơi
    private bool isloose = false;

    // Nếu là true, thì người chơi đã thắng
    private bool iswin = false;
    /// <summary>
    /// PLAYING is the only state in which Update advances time, spawns formations or checks for a
    /// win, and the only one in which taps and clicks hit zombies or pick tools. Button names are
    /// checked in every state.
    /// </summary>
    private GAMESTATE state;
    /// <summary>
    /// Set by tapping a tool icon in doTouch. It returns to FINGER on touch end, doResume, doReset
    /// and doResetTool. Only the touch path reads it: zombie and baby taps act only while it is
    /// FINGER.
    /// </summary>
    private TOOLSTATE tool;
    /// <summary>
    /// Score component on scorenumber, fetched once in Awake. setScore receives the running total,
    /// not the increment.
    /// </summary>
    private Score scoreController;
    /// <summary>
    /// PoolManager on the pool object, fetched in Awake. getZombie and getBaby take every spawned
    /// object from it.
    /// </summary>
    private PoolManager po;
    // Biến lưu vị trí sự kiện chuột
    private Vector2 startPos;
    /// <summary>
    /// Only showWin enters WINLOSE and only showPause(true) enters PAUSE. doResume and doReset
    /// return to PLAYING.
    /// </summary>
    public enum GAMESTATE
    {
        PLAYING,
        WINLOSE,
        PAUSE
    };

    /// <summary>
    /// FINGER is the default. The other three match the Voltaire, Bomb and Spray objects that
    /// doTouch matches by name.
    /// </summary>
    public enum TOOLSTATE
    {
        FINGER,
        ELECTRIC,
        BOMB,
        SPRAY
    };


    /// <summary>
    /// Maps a platform key to the app id passed to RevMob.Start in Awake. The session it returns
    /// later creates the banner in showWin.
    /// </summary>
    private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string> {
        { "Android", "YOUR_REVMOB_ANDROID_APP_ID" },
        { "IOS", "YOUR_REVMOB_IOS_APP_ID" }
    };
    /// <summary>
    /// revmob is set in Awake. banner stays null until the first showWin, so showPause, doResume,
    /// doReset and the Mapbtn handlers test it before use.
    /// </summary>
    private RevMob revmob;
    private RevMobBanner banner;

    /// <summary>
    /// Runs before Start, so layout, level, wave count, survivor mode and sound are all settled
    /// before doGenerate spawns anything. Every HUD position below is a pixel offset from a screen
    /// edge, converted by Camera.main.ScreenToWorldPoint with only x and y kept and z set to 0.
    /// </summary>
    void Awake()
    {

        float defaultWidth = 768f;

        // Screen.width is an int, but dividing by the float 768f keeps the fraction: 1080 px gives
        // 1.40625.
        sc = Screen.width / defaultWidth;


        //Init score
        score = PlayerPrefs.GetInt("score");

        // GetInt returns 0 for a missing key, so a first run starts at score 0. This test also
        // lifts any stored negative value to 0.
        if (score < 0)
        {
            score = 0;
        }

        //Load level
        level = PlayerPrefs.GetInt("SELECTED_LEVEL");

        // A missing or 0 SELECTED_LEVEL becomes level 1, so every later level test sees at least
        // 1.
        if (level < 1)
        {
            level = 1;
        }
        po = pool.GetComponent<PoolManager>();
        Debug.Log("LEVEL = " + level);

        // The hearts sit 150, 100 and 50 px from the right edge and 80 px below the top. The three
        // tools share x at 50 px from the right, at 300, 400 and 500 px below the top. The level
        // and score counters sit 30 px below the top, with the wave counter 80 px from the right.
        // The pause button sits 50 px from the left and 40 px below the top.
        Vector3 p1 = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 150, Screen.height - 80, 0f));
        Vector3 p2 = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 100, Screen.height - 80, 0f));
        Vector3 p3 = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 50, Screen.height - 80, 0f));
        Vector3 elec = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 50, Screen.height - 300f, 0f));
        Vector3 boom = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 50, Screen.height - 400f, 0f));
        Vector3 sp = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 50, Screen.height - 500f, 0f));
        Vector3 lvlPosition = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2 - 200f, Screen.height - 30, 0f));
        Vector3 scorePosition = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height - 30, 0f));
        Vector3 numofwaveposition = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 80, Screen.height - 30, 0f));
        Vector3 pauseBtnPosition = Camera.main.ScreenToWorldPoint(new Vector3(50f, Screen.height - 40, 0f));

        // bound takes the world x and y of the leftmost heart position, p1.
        bound = new Vector3(p1.x, p1.y, 0);

        //init heart
        h1 = Instantiate(heart);
        // Each heart is a new instance of heart, parented to this object and placed at p1, p2 or
        // p3. setState(1) on all three is the pattern updateHealth uses for health 3 or more.
        h1.transform.parent = this.transform;
        h1.SetActive(true);
        h1.transform.position = new Vector3(p1.x, p1.y, 0);
        h1.gameObject.GetComponent<Heart>().setState(1);

        h2 = Instantiate(heart);
        h2.transform.parent = this.transform;
        h2.SetActive(true);
        h2.transform.position = new Vector3(p2.x, p2.y, 0);
        h2.gameObject.GetComponent<Heart>().setState(1);

        h3 = Instantiate(heart);
        h3.transform.parent = this.transform;
        h3.SetActive(true);
        h3.gameObject.GetComponent<Heart>().setState(1);
        h3.transform.position = new Vector3(p3.x, p3.y, 0);


        // These tool objects are moved, not instantiated. doDisableAll and the do* tool methods
        // read the Bomb, Voltaire and Spray components on these same objects.
        electric.transform.position = new Vector3(elec.x, elec.y, 0);
        bomb.transform.position = new Vector3(boom.x, boom.y, 0);
        spray.transform.position = new Vector3(sp.x, sp.y, 0);

        levelnumber.transform.position = new Vector3(lvlPosition.x, lvlPosition.y, 0);
        // setLevel receives the clamped level, so a missing pref shows 1.
        levelnumber.GetComponent<LevelNumber>().setLevel(level);

        scorenumber.transform.position = new Vector3(scorePosition.x, scorePosition.y, 0);

        // Fetched here once because both input paths update the score on every zombie hit.
        scoreController = scorenumber.GetComponent<Score>();
        pauseBtn.transform.position = new Vector3(pauseBtnPosition.x, pauseBtnPosition.y, 0);



        //Init background
        int numofbg = bgs.Length;
        int nbg = UnityEngine.Random.Range(0, numofbg);
        // Every background is turned off before one is chosen, so nothing active in the scene
        // beforehand stays on.
        for (int i = 0; i < numofbg; i++)
        {
            bgs[i].SetActive(false);
        }

        // Bands of nine levels. Level 8 shows bgs[0], level 9 shows bgs[1], level 30 shows bgs[3]
        // and level 53 shows bgs[5]. Because the first test catches level < 9, the lower bounds in
        // the later tests always hold.
        if (level < 9)
        {
            bgs[0].SetActive(true);
        }
        else if (level >= 9 && level < 18)
        {
            bgs[1].SetActive(true);
        }
        else if (level >= 18 && level < 27)
        {
            bgs[2].SetActive(true);
        }
        else if (level >= 27 && level < 36)
        {
            bgs[3].SetActive(true);
        }
        else if (level >= 36 && level < 45)
        {
            bgs[4].SetActive(true);
        }
        else if (level >= 45 && level < 54)
        {
            bgs[5].SetActive(true);
        }

        //Init num waves
        if (level < 5)
        {
            // Range(int, int) excludes its upper bound. Levels 1 to 4 get 5 to 14 waves, levels 5
            // to 9 get 10 to 19, and level 10 or more gets 15 to 24.
            numofwaves = UnityEngine.Random.Range(5, 15);
        }
        else if (level >= 5 && level < 10)
        {
            numofwaves = UnityEngine.Random.Range(10, 20);
        }
        else
        {
            numofwaves = UnityEngine.Random.Range(15, 25);
        }

        //Infinity mode
        survivor = PlayerPrefs.GetInt("survivor");
        // Survivor mode overrides the wave count with 99, hides the level number and starts with
        // one heart. The heart states match what updateHealth sets for health 1. doReset repeats
        // this block so a restart keeps the same settings.
        if (survivor == 2)
        {
            levelnumber.SetActive(false);
            numofwaves = 99;
            h1.gameObject.GetComponent<Heart>().setState(3);
            h2.gameObject.GetComponent<Heart>().setState(3);
            h3.gameObject.GetComponent<Heart>().setState(1);
            this.health = 1;
        }
        // wave and numofzombies start at 0 here and again in doReset. doGenerate relies on wave
        // being 0 for the first formation.
        wave = 0;
        numofzombies = 0;
        state = GAMESTATE.PLAYING;


        //Reposition numofwaves
        numwave.SetActive(true);
        // Shows the full count before any formation spawns. doGenerate and doReset later pass
        // numofwaves - wave, the formations still to come.
        numwave.GetComponent<NumWave>().setNumwave(numofwaves);
        numwave.transform.position = new Vector3(numofwaveposition.x, numofwaveposition.y, 0f);

        //Init sound
        soundsource = this.GetComponent<AudioSource>();
        // Only the value 2 plays the AudioSource; anything else, including a missing pref, pauses
        // it.
        issoundon = PlayerPrefs.GetInt("issound");
        if (issoundon == 2)
        {
            soundsource.Play();
        }
        else
        {
            soundsource.Pause();
        }

        // The returned session is kept for showWin, which creates the banner through it.
        revmob = RevMob.Start(REVMOB_APP_IDS, "Tetris Master");
    }


    /// <summary>
    /// Spawns the first formation at once, so wave is already 1 when Update first runs and the
    /// second formation arrives at time 200.
    /// </summary>
    void Start()
    {
        doGenerate();
    }
    //CheckState
    public GAMESTATE getGameState()
    {
        // Read-only access to state; callers cannot change it through this method.
        return this.state;
    }
    //generatezombie
    private void doGenerate()
    {
        // Nothing spawns once wave has reached numofwaves. The wave counter and the on-screen
        // count then stay as they are, so later time matches in Update do nothing.
        if (wave >= numofwaves)
        {
            return;
        }
        // wave is not yet incremented here, so this is true while the last formation is being
        // spawned. With 5 waves it fires when wave is 4.
        if (wave == numofwaves - 1)
        {
            finalwave.SetActive(true);
        }
        // Int Range excludes its upper bound, so r falls in 1 to 39, one value a formation.
        int r = UnityEngine.Random.Range(1, 40);
        // Range(1, 4) yields 1 to 3, so c is 1, 0 or -1. The formation's centre column sits one
        // unit right, centred or one unit left, before scaling.
        int c = 2 - UnityEngine.Random.Range(1, 4);

        // Column and row are both scaled by sc. At sc = 2, sCol is 2, 0 or -2 and sRow is 10. The
        // cases add further offsets of 1, 2, 3, 4, 6 or 8 times sc above sRow, and up to 2 times
        // sc either side of sCol.
        float sCol = c * sc;
        float sRow = 5f * sc;

        // In every case s ends up equal to the number of getZombie calls; babies are not counted.
        // It only matters for the last wave, where it becomes numofzombies.
        int s = 0;
        // Each value from 1 to 39 has a case, so every roll spawns a formation. Each member is
        // taken from the pool, positioned and then activated, so it is enabled already at its
        // spawn point. Some cases then call setDir(2), setDir(3) or setSpeed(-4) on every member,
        // and case 36 calls both setDir(3) and setSpeed(-4).
        switch (r)
        {
            //Nhom 1
            case 1:
                // A single zombie at the centre column; s = 1.
                GameObject go = getZombie();
                go.transform.position = new Vector3(sCol, sRow, 0f);
                go.SetActive(true);
                s = 1;
                break;
            // Two zombies side by side, 2 * sc apart, both given setDir(2).
            case 2:
                GameObject go2 = getZombie();
                go2.transform.position = new Vector3(sCol, sRow, 0f);
                go2.SetActive(true);
                GameObject go2_1 = getZombie();
                go2_1.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go2_1.SetActive(true);
                go2.GetComponent<ZombieController>().setDir(2);
                go2_1.GetComponent<ZombieController>().setDir(2);
                s = 2;
                break;
            // Two zombies in one column, 3 * sc apart vertically, both given setDir(3).
            case 3:
                GameObject go3 = getZombie();
                go3.transform.position = new Vector3(sCol, sRow, 0f);
                go3.SetActive(true);
                GameObject go3_1 = getZombie();
                go3_1.transform.position = new Vector3(sCol, sRow + 3f * sc, 0f);
                go3_1.SetActive(true);

                go3.GetComponent<ZombieController>().setDir(3);
                go3_1.GetComponent<ZombieController>().setDir(3);

                s = 2;
                break;
            // A row of zombie, baby to the right and zombie to the left. There are three objects
            // but s = 2, because only zombies count.
            case 4:
                GameObject go4 = getZombie();
                go4.transform.position = new Vector3(sCol, sRow, 0f);
                go4.SetActive(true);

                GameObject go5 = getBaby();
                go5.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go5.SetActive(true);

                GameObject go4_1 = getZombie();
                go4_1.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go4_1.SetActive(true);
                s = 2;
                break;
            // A vertical stack of zombie, baby and zombie at 2 * sc steps, all given setDir(3).
            case 5:
                GameObject go6 = getZombie();
                go6.transform.position = new Vector3(sCol, sRow, 0f);
                go6.SetActive(true);

                GameObject go7 = getBaby();
                go7.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go7.SetActive(true);

                GameObject go8 = getZombie();
                go8.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go8.SetActive(true);
                s = 2;

                go6.GetComponent<ZombieController>().setDir(3);
                go7.GetComponent<BabyController>().setDir(3);
                go8.GetComponent<ZombieController>().setDir(3);
                break;

                //Nhom 2
            case 6:
                // Two columns, at sCol and sCol - 2 * sc, each holding zombie, baby and zombie.
                // All six get setSpeed(-4) after placement; s = 4.
                GameObject go9 = getZombie();
                go9.transform.position = new Vector3(sCol, sRow, 0f);
                go9.SetActive(true);

                GameObject go10 = getBaby();
                go10.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go10.SetActive(true);

                GameObject go11 = getZombie();
                go11.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go11.SetActive(true);

                GameObject go12 = getZombie();
                go12.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go12.SetActive(true);

                GameObject go13 = getBaby();
                go13.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go13.SetActive(true);

                GameObject go14 = getZombie();
                go14.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go14.SetActive(true);

                s = 4;
                go9.GetComponent<ZombieController>().setSpeed(-4);
                go10.GetComponent<BabyController>().setSpeed(-4);
                go11.GetComponent<ZombieController>().setSpeed(-4);
                go12.GetComponent<ZombieController>().setSpeed(-4);
                go13.GetComponent<BabyController>().setSpeed(-4);
                go14.GetComponent<ZombieController>().setSpeed(-4);
                break;
            // A three-wide, two-high block with babies in the right column. There is no direction
            // or speed call, so the controllers keep whatever values they hold.
            case 7:
                GameObject go15 = getZombie();
                go15.transform.position = new Vector3(sCol, sRow, 0f);
                go15.SetActive(true);

                GameObject go16 = getBaby();
                go16.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go16.SetActive(true);

                GameObject go17 = getZombie();
                go17.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go17.SetActive(true);

                GameObject go18 = getZombie();
                go18.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go18.SetActive(true);

                GameObject go19 = getBaby();
                go19.transform.position = new Vector3(sCol + 2f * sc, sRow + 2f * sc, 0f);
                go19.SetActive(true);

                GameObject go20 = getZombie();
                go20.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go20.SetActive(true);
                s = 4;
                break;
            // A 2 by 2 block of zombies extending right from sCol, all given setSpeed(-4).
            case 8:
                GameObject go21 = getZombie();
                go21.transform.position = new Vector3(sCol, sRow, 0f);
                go21.SetActive(true);

                GameObject go22 = getZombie();
                go22.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go22.SetActive(true);

                GameObject go23 = getZombie();
                go23.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go23.SetActive(true);

                GameObject go24 = getZombie();
                go24.transform.position = new Vector3(sCol + 2f * sc, sRow + 2f * sc, 0f);
                go24.SetActive(true);
                s = 4;
                go21.GetComponent<ZombieController>().setSpeed(-4);
                go22.GetComponent<ZombieController>().setSpeed(-4);
                go23.GetComponent<ZombieController>().setSpeed(-4);
                go24.GetComponent<ZombieController>().setSpeed(-4);

                break;

            // The same 2 by 2 shape, but at sCol - 2 * sc and sCol + 2 * sc, 4 * sc apart, with no
            // extra calls.
            case 9:
                GameObject go25 = getZombie();
                go25.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go25.SetActive(true);

                GameObject go26 = getZombie();
                go26.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go26.SetActive(true);

                GameObject go27 = getZombie();
                go27.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go27.SetActive(true);

                GameObject go28 = getZombie();
                go28.transform.position = new Vector3(sCol + 2f * sc, sRow + 2f * sc, 0f);
                go28.SetActive(true);
                s = 4;
                break;

            // Three rows of two zombies at sCol ± 2 * sc, all given setSpeed(-4); s = 6.
            case 10:
                GameObject go29 = getZombie();
                go29.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go29.SetActive(true);

                GameObject go30 = getZombie();
                go30.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go30.SetActive(true);

                GameObject go31 = getZombie();
                go31.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go31.SetActive(true);

                GameObject go32 = getZombie();
                go32.transform.position = new Vector3(sCol + 2f * sc, sRow + 2f * sc, 0f);
                go32.SetActive(true);

                GameObject go33 = getZombie();
                go33.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go33.SetActive(true);

                GameObject go34 = getZombie();
                go34.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go34.SetActive(true);


                s = 6;
                go29.GetComponent<ZombieController>().setSpeed(-4);
                go30.GetComponent<ZombieController>().setSpeed(-4);
                go31.GetComponent<ZombieController>().setSpeed(-4);
                go32.GetComponent<ZombieController>().setSpeed(-4);
                go33.GetComponent<ZombieController>().setSpeed(-4);
                go34.GetComponent<ZombieController>().setSpeed(-4);
                break;
            // The same three-row grid, with babies on the left at sRow + 2 * sc and on the right
            // at sRow + 4 * sc. All six get setDir(2); s = 4.
            case 11:
                GameObject go35 = getZombie();
                go35.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go35.SetActive(true);
                GameObject go36 = getZombie();
                go36.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go36.SetActive(true);
                GameObject go37 = getBaby();
                go37.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go37.SetActive(true);

                GameObject go38 = getZombie();
                go38.transform.position = new Vector3(sCol + 2f * sc, sRow + 2f * sc, 0f);
                go38.SetActive(true);

                GameObject go39 = getZombie();
                go39.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go39.SetActive(true);

                GameObject go40 = getBaby();
                go40.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go40.SetActive(true);

                s = 4;

                go35.GetComponent<ZombieController>().setDir(2);
                go36.GetComponent<ZombieController>().setDir(2);
                go37.GetComponent<BabyController>().setDir(2);
                go38.GetComponent<ZombieController>().setDir(2);
                go39.GetComponent<ZombieController>().setDir(2);
                go40.GetComponent<BabyController>().setDir(2);
                break;
            // The three-row grid with three babies and three zombies and no extra calls; s = 3.
            case 12:
                GameObject go41 = getBaby();
                go41.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go41.SetActive(true);
                GameObject go42 = getZombie();
                go42.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go42.SetActive(true);
                GameObject go43 = getBaby();
                go43.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go43.SetActive(true);

                GameObject go44 = getZombie();
                go44.transform.position = new Vector3(sCol + 2f * sc, sRow + 2f * sc, 0f);
                go44.SetActive(true);

                GameObject go45 = getZombie();
                go45.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go45.SetActive(true);

                GameObject go46 = getBaby();
                go46.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go46.SetActive(true);

                s = 3;
                break;
            // The three-row grid with both babies in the row at sRow + 4 * sc, all given
            // setSpeed(-4).
            case 13:
                GameObject go47 = getZombie();
                go47.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go47.SetActive(true);
                GameObject go48 = getZombie();
                go48.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go48.SetActive(true);
                GameObject go49 = getZombie();
                go49.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go49.SetActive(true);

                GameObject go50 = getZombie();
                go50.transform.position = new Vector3(sCol + 2f * sc, sRow + 2f * sc, 0f);
                go50.SetActive(true);

                GameObject go51 = getBaby();
                go51.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go51.SetActive(true);

                GameObject go52 = getBaby();
                go52.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go52.SetActive(true);

                s = 4;
                go47.GetComponent<ZombieController>().setSpeed(-4);
                go48.GetComponent<ZombieController>().setSpeed(-4);
                go49.GetComponent<ZombieController>().setSpeed(-4);
                go50.GetComponent<ZombieController>().setSpeed(-4);
                go51.GetComponent<BabyController>().setSpeed(-4);
                go52.GetComponent<BabyController>().setSpeed(-4);

                break;
            // Four rows of two zombies, reaching sRow + 6 * sc. s = 8, the largest count any case
            // gives.
            case 14:
                GameObject go53 = getZombie();
                go53.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go53.SetActive(true);

                GameObject go54 = getZombie();
                go54.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go54.SetActive(true);

                GameObject go55 = getZombie();
                go55.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go55.SetActive(true);

                GameObject go56 = getZombie();
                go56.transform.position = new Vector3(sCol + 2f * sc, sRow + 2f * sc, 0f);
                go56.SetActive(true);

                GameObject go57 = getZombie();
                go57.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go57.SetActive(true);

                GameObject go58 = getZombie();
                go58.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go58.SetActive(true);

                GameObject go59 = getZombie();
                go59.transform.position = new Vector3(sCol - 2f * sc, sRow + 6f * sc, 0f);
                go59.SetActive(true);

                GameObject go60 = getZombie();
                go60.transform.position = new Vector3(sCol + 2f * sc, sRow + 6f * sc, 0f);
                go60.SetActive(true);

                s = 8;
                break;

            // Eight zombies: a row of three at sRow, a centre column up to sRow + 6 * sc, and a
            // row of three there. All get setDir(2).
            case 15:
                GameObject go61 = getZombie();
                go61.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go61.SetActive(true);

                GameObject go62 = getZombie();
                go62.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go62.SetActive(true);

                GameObject go63 = getZombie();
                go63.transform.position = new Vector3(sCol, sRow, 0f);
                go63.SetActive(true);

                GameObject go64 = getZombie();
                go64.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go64.SetActive(true);

                GameObject go65 = getZombie();
                go65.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go65.SetActive(true);

                GameObject go66 = getZombie();
                go66.transform.position = new Vector3(sCol, sRow + 6f * sc, 0f);
                go66.SetActive(true);

                GameObject go67 = getZombie();
                go67.transform.position = new Vector3(sCol - 2f * sc, sRow + 6f * sc, 0f);
                go67.SetActive(true);

                GameObject go68 = getZombie();
                go68.transform.position = new Vector3(sCol + 2f * sc, sRow + 6f * sc, 0f);
                go68.SetActive(true);


                s = 8;

                go61.GetComponent<ZombieController>().setDir(2);
                go62.GetComponent<ZombieController>().setDir(2);
                go63.GetComponent<ZombieController>().setDir(2);
                go64.GetComponent<ZombieController>().setDir(2);
                go65.GetComponent<ZombieController>().setDir(2);
                go66.GetComponent<ZombieController>().setDir(2);
                go67.GetComponent<ZombieController>().setDir(2);
                go68.GetComponent<ZombieController>().setDir(2);
                break;

            /*Nhom 5*/
            case 16:
                // A row of three at sRow plus a centre column up to sRow + 4 * sc; five zombies
                // with no extra calls.
                GameObject go71 = getZombie();
                go71.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go71.SetActive(true);

                GameObject go73 = getZombie();
                go73.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go73.SetActive(true);

                GameObject go75 = getZombie();
                go75.transform.position = new Vector3(sCol, sRow, 0f);
                go75.SetActive(true);

                GameObject go76 = getZombie();
                go76.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go76.SetActive(true);

                GameObject go78 = getZombie();
                go78.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go78.SetActive(true);

                s = 5;
                break;

            // The shape of case 16 with a baby at (sCol, sRow + 2 * sc), all given setSpeed(-4); s
            // = 4.
            case 17:
                GameObject go80 = getZombie();
                go80.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go80.SetActive(true);

                GameObject go81 = getZombie();
                go81.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go81.SetActive(true);

                GameObject go83 = getZombie();
                go83.transform.position = new Vector3(sCol, sRow, 0f);
                go83.SetActive(true);

                GameObject go85 = getBaby();
                go85.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go85.SetActive(true);

                GameObject go87 = getZombie();
                go87.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go87.SetActive(true);

                s = 4;

                go80.GetComponent<ZombieController>().setSpeed(-4);
                go81.GetComponent<ZombieController>().setSpeed(-4);
                go83.GetComponent<ZombieController>().setSpeed(-4);
                go85.GetComponent<BabyController>().setSpeed(-4);
                go87.GetComponent<ZombieController>().setSpeed(-4);
                break;
            // The same shape with babies at the left end of the lower row and at (sCol, sRow + 2 *
            // sc), with no extra calls; s = 3.
            case 18:
                GameObject go89 = getBaby();
                go89.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go89.SetActive(true);

                GameObject go91 = getZombie();
                go91.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go91.SetActive(true);

                GameObject go93 = getZombie();
                go93.transform.position = new Vector3(sCol, sRow, 0f);
                go93.SetActive(true);

                GameObject go95 = getBaby();
                go95.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go95.SetActive(true);

                GameObject go97 = getZombie();
                go97.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go97.SetActive(true);

                s = 3;
                break;
            // A centre column of zombie, baby and zombie, with a row of three at sRow + 4 * sc.
            case 19:
                GameObject go99 = getZombie();
                go99.transform.position = new Vector3(sCol, sRow, 0f);
                go99.SetActive(true);

                GameObject go101 = getBaby();
                go101.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go101.SetActive(true);

                GameObject go103 = getZombie();
                go103.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go103.SetActive(true);

                GameObject go105 = getZombie();
                go105.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go105.SetActive(true);

                GameObject go107 = getZombie();
                go107.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go107.SetActive(true);

                s = 4;
                break;
            // Like case 19 but with a baby at the right end of the upper row, all given
            // setSpeed(-4); s = 3.
            case 20:
                GameObject go109 = getZombie();
                go109.transform.position = new Vector3(sCol, sRow, 0f);
                go109.SetActive(true);

                GameObject go111 = getBaby();
                go111.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go111.SetActive(true);

                GameObject go113 = getZombie();
                go113.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go113.SetActive(true);

                GameObject go115 = getZombie();
                go115.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go115.SetActive(true);

                GameObject go117 = getBaby();
                go117.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go117.SetActive(true);

                s = 3;

                go115.GetComponent<ZombieController>().setSpeed(-4);
                go117.GetComponent<BabyController>().setSpeed(-4);
                go109.GetComponent<ZombieController>().setSpeed(-4);
                go111.GetComponent<BabyController>().setSpeed(-4);
                go113.GetComponent<ZombieController>().setSpeed(-4);
                break;
            // A centre column plus one zombie to the right at sRow and one to the left at sRow + 4
            // * sc, all given setDir(3).
            case 21:
                GameObject go119 = getZombie();
                go119.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go119.SetActive(true);

                GameObject go121 = getZombie();
                go121.transform.position = new Vector3(sCol, sRow, 0f);
                go121.SetActive(true);

                GameObject go123 = getBaby();
                go123.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go123.SetActive(true);

                GameObject go125 = getZombie();
                go125.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go125.SetActive(true);

                GameObject go127 = getZombie();
                go127.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go127.SetActive(true);

                s = 4;

                go127.GetComponent<ZombieController>().setDir(3);
                go119.GetComponent<ZombieController>().setDir(3);
                go121.GetComponent<ZombieController>().setDir(3);
                go123.GetComponent<BabyController>().setDir(3);
                go125.GetComponent<ZombieController>().setDir(3);
                break;

            /*Nhom 6*/
            case 22:
                // The layout of case 21 with babies at (sCol, sRow + 2 * sc) and at the left of
                // the upper row, with no extra calls.
                GameObject go129 = getZombie();
                go129.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go129.SetActive(true);

                GameObject go131 = getZombie();
                go131.transform.position = new Vector3(sCol, sRow, 0f);
                go131.SetActive(true);

                GameObject go133 = getBaby();
                go133.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go133.SetActive(true);

                GameObject go135 = getZombie();
                go135.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go135.SetActive(true);

                GameObject go137 = getBaby();
                go137.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go137.SetActive(true);

                s = 3;
                break;
            // A centre column plus zombies to the right at sRow and at sRow + 4 * sc, all given
            // setSpeed(-4).
            case 23:
                GameObject go139 = getZombie();
                go139.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go139.SetActive(true);

                GameObject go141 = getZombie();
                go141.transform.position = new Vector3(sCol, sRow, 0f);
                go141.SetActive(true);

                GameObject go143 = getBaby();
                go143.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go143.SetActive(true);

                GameObject go145 = getZombie();
                go145.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go145.SetActive(true);

                GameObject go147 = getZombie();
                go147.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go147.SetActive(true);

                s = 4;

                go147.GetComponent<ZombieController>().setSpeed(-4);
                go139.GetComponent<ZombieController>().setSpeed(-4);
                go141.GetComponent<ZombieController>().setSpeed(-4);
                go143.GetComponent<BabyController>().setSpeed(-4);
                go145.GetComponent<ZombieController>().setSpeed(-4);
                break;

            /* Nhóm 7*/
            case 24:
                // Five zombies: the same centre column with right-hand zombies at both ends and no
                // extra calls.
                GameObject go149 = getZombie();
                go149.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go149.SetActive(true);

                GameObject go151 = getZombie();
                go151.transform.position = new Vector3(sCol, sRow, 0f);
                go151.SetActive(true);

                GameObject go153 = getZombie();
                go153.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go153.SetActive(true);

                GameObject go155 = getZombie();
                go155.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go155.SetActive(true);

                GameObject go157 = getZombie();
                go157.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go157.SetActive(true);

                s = 5;
                break;
            // Case 24's shape with babies at (sCol, sRow) and at the right of the upper row, all
            // given setDir(2); s = 3.
            case 25:
                GameObject go159 = getZombie();
                go159.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go159.SetActive(true);

                GameObject go161 = getBaby();
                go161.transform.position = new Vector3(sCol, sRow, 0f);
                go161.SetActive(true);

                GameObject go163 = getZombie();
                go163.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go163.SetActive(true);

                GameObject go165 = getZombie();
                go165.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go165.SetActive(true);

                GameObject go167 = getBaby();
                go167.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go167.SetActive(true);

                s = 3;

                go167.GetComponent<BabyController>().setDir(2);
                go159.GetComponent<ZombieController>().setDir(2);
                go161.GetComponent<BabyController>().setDir(2);
                go163.GetComponent<ZombieController>().setDir(2);
                go165.GetComponent<ZombieController>().setDir(2);
                break;

            /*Nhom 8*/
            case 26:
                // The left-hand mirror of case 24, all given setSpeed(-4); s = 5.
                GameObject go169 = getZombie();
                go169.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go169.SetActive(true);

                GameObject go172 = getZombie();
                go172.transform.position = new Vector3(sCol, sRow, 0f);
                go172.SetActive(true);

                GameObject go174 = getZombie();
                go174.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go174.SetActive(true);

                GameObject go176 = getZombie();
                go176.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go176.SetActive(true);

                GameObject go178 = getZombie();
                go178.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go178.SetActive(true);

                s = 5;

                go178.GetComponent<ZombieController>().setSpeed(-4);
                go169.GetComponent<ZombieController>().setSpeed(-4);
                go172.GetComponent<ZombieController>().setSpeed(-4);
                go174.GetComponent<ZombieController>().setSpeed(-4);
                go176.GetComponent<ZombieController>().setSpeed(-4);

                break;
            // Case 24's shape with a baby at (sCol, sRow) and no extra calls; s = 4.
            case 27:
                GameObject go180 = getZombie();
                go180.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go180.SetActive(true);

                GameObject go182 = getBaby();
                go182.transform.position = new Vector3(sCol, sRow, 0f);
                go182.SetActive(true);

                GameObject go184 = getZombie();
                go184.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go184.SetActive(true);

                GameObject go186 = getZombie();
                go186.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go186.SetActive(true);

                GameObject go188 = getZombie();
                go188.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go188.SetActive(true);

                s = 4;
                break;
            // Case 24's shape with babies at (sCol, sRow) and (sCol, sRow + 4 * sc); s = 3.
            case 28:
                GameObject go190 = getZombie();
                go190.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go190.SetActive(true);

                GameObject go192 = getBaby();
                go192.transform.position = new Vector3(sCol, sRow, 0f);
                go192.SetActive(true);

                GameObject go194 = getZombie();
                go194.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go194.SetActive(true);

                GameObject go196 = getBaby();
                go196.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go196.SetActive(true);

                GameObject go198 = getZombie();
                go198.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go198.SetActive(true);

                s = 3;
                break;
            /* Nhóm 9*/
            case 29:
                // A 3 by 3 grid without its middle cell. Babies sit at (sCol, sRow), (sCol + 2 *
                // sc, sRow + 2 * sc) and (sCol, sRow + 4 * sc). All eight get setSpeed(-4); s = 5.
                GameObject go200 = getZombie();
                go200.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go200.SetActive(true);

                GameObject go202 = getZombie();
                go202.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go202.SetActive(true);

                GameObject go204 = getBaby();
                go204.transform.position = new Vector3(sCol, sRow, 0f);
                go204.SetActive(true);

                GameObject go206 = getZombie();
                go206.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go206.SetActive(true);

                GameObject go208 = getBaby();
                go208.transform.position = new Vector3(sCol + 2f * sc, sRow + 2f * sc, 0f);
                go208.SetActive(true);

                GameObject go210 = getZombie();
                go210.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go210.SetActive(true);

                GameObject go212 = getBaby();
                go212.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go212.SetActive(true);

                GameObject go214 = getZombie();
                go214.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go214.SetActive(true);

                s = 5;


                go200.GetComponent<ZombieController>().setSpeed(-4);
                go202.GetComponent<ZombieController>().setSpeed(-4);
                go204.GetComponent<BabyController>().setSpeed(-4);
                go206.GetComponent<ZombieController>().setSpeed(-4);
                go208.GetComponent<BabyController>().setSpeed(-4);
                go210.GetComponent<ZombieController>().setSpeed(-4);
                go212.GetComponent<BabyController>().setSpeed(-4);
                go214.GetComponent<ZombieController>().setSpeed(-4);


                break;
            // The same eight-cell ring made only of zombies, all given setDir(3); s = 8.
            case 30:
                GameObject go216 = getZombie();
                go216.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go216.SetActive(true);

                GameObject go217 = getZombie();
                go217.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go217.SetActive(true);

                GameObject go218 = getZombie();
                go218.transform.position = new Vector3(sCol, sRow, 0f);
                go218.SetActive(true);

                GameObject go219 = getZombie();
                go219.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go219.SetActive(true);

                GameObject go220 = getZombie();
                go220.transform.position = new Vector3(sCol + 2f * sc, sRow + 2f * sc, 0f);
                go220.SetActive(true);

                GameObject go221 = getZombie();
                go221.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go221.SetActive(true);

                GameObject go222 = getZombie();
                go222.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go222.SetActive(true);

                GameObject go223 = getZombie();
                go223.transform.position = new Vector3(sCol - 2f * sc, sRow + 4f * sc, 0f);
                go223.SetActive(true);

                s = 8;

                go216.GetComponent<ZombieController>().setDir(3);
                go217.GetComponent<ZombieController>().setDir(3);
                go218.GetComponent<ZombieController>().setDir(3);
                go219.GetComponent<ZombieController>().setDir(3);
                go220.GetComponent<ZombieController>().setDir(3);
                go221.GetComponent<ZombieController>().setDir(3);
                go222.GetComponent<ZombieController>().setDir(3);
                go223.GetComponent<ZombieController>().setDir(3);

                break;

            // A single column of five zombies from sRow to sRow + 8 * sc, the tallest formation.
            case 31:
                GameObject go224 = getZombie();
                go224.transform.position = new Vector3(sCol, sRow, 0f);
                go224.SetActive(true);

                GameObject go225 = getZombie();
                go225.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go225.SetActive(true);

                GameObject go226 = getZombie();
                go226.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go226.SetActive(true);

                GameObject go227 = getZombie();
                go227.transform.position = new Vector3(sCol, sRow + 6f * sc, 0f);
                go227.SetActive(true);

                GameObject go228 = getZombie();
                go228.transform.position = new Vector3(sCol, sRow + 8f * sc, 0f);
                go228.SetActive(true);

                s = 5;

                break;

            // The same column with a baby in the middle, all given setSpeed(-4); s = 4.
            case 32:
                GameObject go229 = getZombie();
                go229.transform.position = new Vector3(sCol, sRow, 0f);
                go229.SetActive(true);

                GameObject go230 = getZombie();
                go230.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go230.SetActive(true);

                GameObject go231 = getBaby();
                go231.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go231.SetActive(true);

                GameObject go232 = getZombie();
                go232.transform.position = new Vector3(sCol, sRow + 6f * sc, 0f);
                go232.SetActive(true);

                GameObject go233 = getZombie();
                go233.transform.position = new Vector3(sCol, sRow + 8f * sc, 0f);
                go233.SetActive(true);

                s = 4;

                go229.GetComponent<ZombieController>().setSpeed(-4);
                go230.GetComponent<ZombieController>().setSpeed(-4);
                go231.GetComponent<BabyController>().setSpeed(-4);
                go232.GetComponent<ZombieController>().setSpeed(-4);
                go233.GetComponent<ZombieController>().setSpeed(-4);
                break;
            // The same column with babies third and fifth from sRow; s = 3.
            case 33:
                GameObject go234 = getZombie();
                go234.transform.position = new Vector3(sCol, sRow, 0f);
                go234.SetActive(true);

                GameObject go235 = getZombie();
                go235.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go235.SetActive(true);

                GameObject go236 = getBaby();
                go236.transform.position = new Vector3(sCol, sRow + 4f * sc, 0f);
                go236.SetActive(true);

                GameObject go237 = getZombie();
                go237.transform.position = new Vector3(sCol, sRow + 6f * sc, 0f);
                go237.SetActive(true);

                GameObject go238 = getBaby();
                go238.transform.position = new Vector3(sCol, sRow + 8f * sc, 0f);
                go238.SetActive(true);

                s = 3;
                break;
            // Four zombies: sCol and sCol + 2 * sc at sRow, and sCol and sCol - 2 * sc at sRow + 2
            // * sc. All get setDir(2).
            case 34:
                GameObject go239 = getZombie();
                go239.transform.position = new Vector3(sCol, sRow, 0f);
                go239.SetActive(true);

                GameObject go240 = getZombie();
                go240.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go240.SetActive(true);

                GameObject go241 = getZombie();
                go241.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go241.SetActive(true);

                GameObject go242 = getZombie();
                go242.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go242.SetActive(true);

                go239.GetComponent<ZombieController>().setDir(2);
                go240.GetComponent<ZombieController>().setDir(2);
                go241.GetComponent<ZombieController>().setDir(2);
                go242.GetComponent<ZombieController>().setDir(2);

                s = 4;
                break;
            // Case 34's shape with setDir(3) instead.
            case 35:
                GameObject go244 = getZombie();
                go244.transform.position = new Vector3(sCol, sRow, 0f);
                go244.SetActive(true);

                GameObject go245 = getZombie();
                go245.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go245.SetActive(true);

                GameObject go246 = getZombie();
                go246.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go246.SetActive(true);

                GameObject go247 = getZombie();
                go247.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go247.SetActive(true);

                go244.GetComponent<ZombieController>().setDir(3);
                go245.GetComponent<ZombieController>().setDir(3);
                go246.GetComponent<ZombieController>().setDir(3);
                go247.GetComponent<ZombieController>().setDir(3);

                s = 4;

                break;
            // Case 34's shape with the right-hand member a baby. It is the only formation given
            // both setDir(3) and setSpeed(-4).
            case 36:
                GameObject go249 = getZombie();
                go249.transform.position = new Vector3(sCol, sRow, 0f);
                go249.SetActive(true);

                GameObject go250 = getBaby();
                go250.transform.position = new Vector3(sCol + 2f * sc, sRow, 0f);
                go250.SetActive(true);

                GameObject go251 = getZombie();
                go251.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go251.SetActive(true);

                GameObject go252 = getZombie();
                go252.transform.position = new Vector3(sCol - 2f * sc, sRow + 2f * sc, 0f);
                go252.SetActive(true);



                go249.GetComponent<ZombieController>().setDir(3);
                go250.GetComponent<BabyController>().setDir(3);
                go251.GetComponent<ZombieController>().setDir(3);
                go252.GetComponent<ZombieController>().setDir(3);

                s = 3;

                go249.GetComponent<ZombieController>().setSpeed(-4);
                go250.GetComponent<BabyController>().setSpeed(-4);
                go251.GetComponent<ZombieController>().setSpeed(-4);
                go252.GetComponent<ZombieController>().setSpeed(-4);

                break;
            // The mirror of case 36: the baby is on the left and the upper pair extends right. It
            // uses setDir(3) only.
            case 37:
                GameObject go253 = getZombie();
                go253.transform.position = new Vector3(sCol, sRow, 0f);
                go253.SetActive(true);

                GameObject go254 = getBaby();
                go254.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go254.SetActive(true);

                GameObject go255 = getZombie();
                go255.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go255.SetActive(true);

                GameObject go256 = getZombie();
                go256.transform.position = new Vector3(sCol + 2f * sc, sRow + 2f * sc, 0f);
                go256.SetActive(true);


                go253.GetComponent<ZombieController>().setDir(3);
                go254.GetComponent<BabyController>().setDir(3);
                go255.GetComponent<ZombieController>().setDir(3);
                go256.GetComponent<ZombieController>().setDir(3);

                s = 3;


                break;

            // A diagonal of five at 1 * sc steps, from (sCol - 2 * sc, sRow) to (sCol + 2 * sc,
            // sRow + 4 * sc). The second member is a baby, and all get setDir(3).
            case 38:
                GameObject go257 = getZombie();
                go257.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go257.SetActive(true);

                GameObject go258 = getBaby();
                go258.transform.position = new Vector3(sCol - 1f * sc, sRow + 1f * sc, 0f);
                go258.SetActive(true);

                GameObject go259 = getZombie();
                go259.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go259.SetActive(true);

                GameObject go260 = getZombie();
                go260.transform.position = new Vector3(sCol + 1f * sc, sRow + 3f * sc, 0f);
                go260.SetActive(true);

                GameObject go261 = getZombie();
                go261.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go261.SetActive(true);

                go257.GetComponent<ZombieController>().setDir(3);
                go258.GetComponent<BabyController>().setDir(3);
                go259.GetComponent<ZombieController>().setDir(3);
                go260.GetComponent<ZombieController>().setDir(3);
                go261.GetComponent<ZombieController>().setDir(3);

                s = 4;

                break;
            // The same diagonal with babies second and fourth, all given setDir(2); s = 3.
            case 39:
                GameObject go262 = getZombie();
                go262.transform.position = new Vector3(sCol - 2f * sc, sRow, 0f);
                go262.SetActive(true);

                GameObject go263 = getBaby();
                go263.transform.position = new Vector3(sCol - 1f * sc, sRow + 1f * sc, 0f);
                go263.SetActive(true);

                GameObject go264 = getZombie();
                go264.transform.position = new Vector3(sCol, sRow + 2f * sc, 0f);
                go264.SetActive(true);

                GameObject go265 = getBaby();
                go265.transform.position = new Vector3(sCol + 1f * sc, sRow + 3f * sc, 0f);
                go265.SetActive(true);

                GameObject go266 = getZombie();
                go266.transform.position = new Vector3(sCol + 2f * sc, sRow + 4f * sc, 0f);
                go266.SetActive(true);
                go262.GetComponent<ZombieController>().setDir(2);
                go263.GetComponent<BabyController>().setDir(2);
                go264.GetComponent<ZombieController>().setDir(2);
                go265.GetComponent<BabyController>().setDir(2);
                go266.GetComponent<ZombieController>().setDir(2);
                s = 3;
                break;

        }
        // Only the last formation's zombie count is stored. Zombies from earlier waves are not
        // counted toward the win test in doCheckWin. If case 14 rolls last, eight decrements are
        // needed.
        if (wave == numofwaves - 1)
        {
            numofzombies = s;
        }

        // Incremented after spawning, so the finalwave and numofzombies tests above see the value
        // before this spawn. The next spawn then waits for time to reach 200 * the new wave.
        wave++;

        // Shows the formations still to come. With 10 waves it reads 9 after the first spawn and 0
        // after the last.
        numwave.GetComponent<NumWave>().setNumwave(numofwaves - wave);



    }
    //GenerateZombie
    private GameObject getZombie()
    {
        // Range(1, 4) gives 1, 2 or 3 with equal chance, choosing among the pool's three zombie
        // getters; the else branch handles 3.
        int s = UnityEngine.Random.Range(1, 4);
        GameObject g = null;
        if (s == 1)
        {
            g = po.getZombie1();

        }
        else if (s == 2)
        {
            g = po.getZombie2();

        }
        else
        {
            g = po.getZombie3();
        }
        // The layer 4 + (20 - wave) drops by one per formation. Wave 0 gives 24, wave 5 gives 19,
        // wave 24 gives 0, and survivor wave 98 gives -74. doGenerate positions the object before
        // it calls SetActive(true).
        g.GetComponent<ZombieController>().setLayer(4 + (20 - wave));
        return g;
    }

    //get baby
    private GameObject getBaby()
    {
        // Babies get the same wave-based layer as zombies, so every member of a formation shares
        // one value.
        GameObject g = po.getBaby();
        g.GetComponent<BabyController>().setLayer(4 + (20 - wave));
        return g;
    }
    /// <summary>
    /// Returns the current health, which stays between 0 and 3 in this class.
    /// </summary>
    public int getHealth()
    {
        return health;
    }

    /// <summary>
    /// Each call lowers health, counts against the last wave's zombies, redraws the three hearts,
    /// and starts the loss countdown the first time health reaches 0.
    /// </summary>
    public void updateHealth()
    {
        // health never drops below 0, so calls after a loss only redraw the hearts.
        if (health > 0)
        {
            health--;
        }
        // On the last wave each call also takes one from numofzombies. Unlike doCheckNumofZombies
        // there is no > 0 test here, so the value can go below 0; doCheckWin accepts any value at
        // or below 0.
        if (wave == numofwaves)
        {
            numofzombies--;
        }

        // Heart states for h1, h2 and h3 by health: 3 or more gives 1,1,1; 2 gives 2,1,1; 1 gives
        // 3,2,1; 0 gives 3,3,2. Each step sets state 2 on the heart just lost and state 3 on
        // hearts lost before.
        if (health >= 3)
        {
            h1.gameObject.GetComponent<Heart>().setState(1);
            h2.gameObject.GetComponent<Heart>().setState(1);
            h3.gameObject.GetComponent<Heart>().setState(1);
        }
        else if (health == 2)
        {
            h1.gameObject.GetComponent<Heart>().setState(2);
            h2.gameObject.GetComponent<Heart>().setState(1);
            h3.gameObject.GetComponent<Heart>().setState(1);
        }
        else if (health == 1)
        {
            h1.gameObject.GetComponent<Heart>().setState(3);
            h2.gameObject.GetComponent<Heart>().setState(2);
            h3.gameObject.GetComponent<Heart>().setState(1);
        }
        else if (health <= 0)
        {
            h1.gameObject.GetComponent<Heart>().setState(3);
            h2.gameObject.GetComponent<Heart>().setState(3);
            h3.gameObject.GetComponent<Heart>().setState(2);
        }


        // isloose makes this run once. time is set to 0 only on the first loss, so Update's time
        // == 100 test fires 100 frames later and further calls do not restart the countdown.
        if (health <= 0 && !isloose)
        {
            isloose = true;
            time = 0;
        }
    }

    // Vô hiệu hóa tất cả công cụ
    private void doDisableAll()
    {
        // Clears the selection on all three tool components, so only the one chosen next shows as
        // selected.
        bomb.GetComponent<Bomb>().setSelected(false);
        electric.GetComponent<Voltaire>().setSelected(false);
        spray.GetComponent<Spray>().setSelected(false);


    }
    /// <summary>
    /// doElectric, doBomb and doSpray only change the components' selection. The tool field is set
    /// by the caller in doTouch before each call.
    /// </summary>
    public void doElectric()
    {
        doDisableAll();
        electric.GetComponent<Voltaire>().setSelected(true);

    }
    public void doBomb()
    {
        doDisableAll();

        bomb.GetComponent<Bomb>().setSelected(true);
    }
    public void doSpray()
    {
        doDisableAll();
        spray.GetComponent<Spray>().setSelected(true);
    }

    // ON || OF giao diện pause

    public void showPause(bool ison)
    {
        // Only PLAYING can be paused, so a pause during the end screen is ignored. Calling
        // showPause(false) while paused also returns here, which leaves resuming to doResume.
        if (state != GAMESTATE.PLAYING)
        {
            return;
        }
        pauseMenu.SetActive(ison);
        if (ison)
        {
            state = GAMESTATE.PAUSE;
        }
        else
        {
            state = GAMESTATE.PLAYING;
        }

        // The banner exists only after a showWin, so the first pause in a fresh scene shows none.
        // After a restart, the kept banner shows again.
        if (banner != null)
        {
            banner.Show();
        }
    }
    /// <summary>
    /// Ends the round. It shows a top banner 150*sc px tall (300 px at sc = 2), switches to WINLOSE
    /// so Update stops its timing, and shows the win or lose panel. The banner is created on the
    /// first call and shown again on later ones.
    /// </summary>
    public void showWin(bool iswin)
    {
        if (banner == null)
        {
            banner = revmob.CreateBanner(RevMob.Position.TOP, 0, 0, Screen.width, (int)(150f*sc));
        }
        banner.Show();
        this.state = GAMESTATE.WINLOSE;
        // A win stores progress: NODESTATE for the next level is set to 4, NODESTATE for this
        // level gets the remaining health, and SELECTED_LEVEL moves on. At level 3 with 2 hearts
        // left this writes NODESTATE_4 = 4, NODESTATE_3 = 2 and SELECTED_LEVEL = 4.
        if (iswin)
        {
            //Store deate
            PlayerPrefs.SetInt("NODESTATE_" + (level + 1), 4);
            PlayerPrefs.SetInt("NODESTATE_" + (level), this.health);
            PlayerPrefs.SetInt("SELECTED_LEVEL", level + 1);
            Debug.Log("WAVE =" + wave);

            this.win.SetActive(true);
            this.loose.SetActive(false);

            if (issoundon == 2)
            {
                soundsource.PlayOneShot(winsound);
            }


        }
        else
        {
            // A loss writes nothing to PlayerPrefs; only the panels and the sound change.
            this.win.SetActive(false);
            this.loose.SetActive(true);
            if (issoundon == 2)
            {
                soundsource.PlayOneShot(lostsound);
            }
        }
    }

    /// <summary>
    /// Unlike showPause this has no state check. It sets PLAYING from any state, puts the tool
    /// back to FINGER and hides the banner that pause showed.
    /// </summary>
    public void doResume()
    {
        pauseMenu.SetActive(false);
        this.state = GAMESTATE.PLAYING;
        this.tool = TOOLSTATE.FINGER;
        if (banner != null)
        {
            banner.Hide();
        }
    }

    /// <summary>
    /// One step per frame, so every counter here is counted in frames. At 60 frames per second a
    /// formation arrives about every 3.3 s, and the end screen appears about 1.7 s after the
    /// result.
    /// </summary>
    void Update()
    {
        // Input is read first and in every state, so pause and end-screen buttons keep working;
        // the rest of Update runs only while PLAYING.
        selection();
        doTouch();
        if (state != GAMESTATE.PLAYING)
        {
            return;
        }
        // time is advanced before the checks, so the first frame after a reset to 0 tests time =
        // 1.
        time++;

        // Exact match on 100 works because isloose and iswin are set together with time = 0. The
        // end screen appears 100 frames after the result. showWin then leaves PLAYING, so this
        // fires only once. A loss after the win countdown began shares the counter: the loss shows.
        if (this.isloose && time == 100)
        {
            this.showWin(false);
        }
        else if (this.iswin && time == 100)
        {
            this.showWin(true);
        }

        // With wave formations spawned, the next one is due at 200 * wave: frame 200 after Start
        // (wave 1), then 400, 600 and so on. After the last spawn, doGenerate returns early at any
        // later match.
        if (time == 200 * wave)
        {
            doGenerate();
        }

        // Checked every PLAYING frame. It only sets iswin and zeroes time; the end screen comes
        // from the time == 100 test above.
        doCheckWin();




        // Caps the counter at 100000 so it cannot overflow. The last survivor spawn time, 200 * 98
        // = 19600, stays far below the cap.
        if (time > 100000)
        {
            time = 100000;

        }




    }

    // Kiểm tra xem user đã thắng trò chơi chưa
    public void doCheckWin()
    {

        // All conditions must hold: the last formation has spawned (wave == numofwaves), its
        // zombies are counted down to 0 or below, at least one heart is left, and no win is
        // recorded yet. Setting time to 0 starts the 100-frame countdown read in Update.
        if (numofzombies <= 0 && this.health > 0 && wave == numofwaves && numofwaves > 0 && this.iswin == false)
        {
            this.time = 0;
            this.iswin = true;
        }


    }
    /// <summary>
    /// Takes one from numofzombies only after the last formation has spawned and only while the
    /// count is above 0, so extra calls cannot push it below 0.
    /// </summary>
    public void doCheckNumofZombies()
    {
        if (numofzombies > 0 && wave == numofwaves)
        {
            numofzombies--;
        }

    }
    // Reset User phe p chơi lại từ đầu. sau khi user dc thua hoặc thắng
    public void doReset()
    {
        // Restarts the round in this scene without reloading: the result panels are hidden,
        // counters and hearts return to their start values, a formation spawns at once and play
        // resumes. Outside survivor mode numofwaves keeps its current value, and score is not
        // reset.
        this.win.SetActive(false);
        this.loose.SetActive(false);
        this.index = 0;
        health = 3;
        wave = 0;
        numofzombies = 0;
        this.time = 0;


        // Survivor mode again forces 99 waves and one heart, overriding the health = 3 set above.
        // The normal branch puts all three hearts back to state 1.
        if (survivor == 2)
        {
            levelnumber.SetActive(false);
            numofwaves = 99;
            h1.gameObject.GetComponent<Heart>().setState(3);
            h2.gameObject.GetComponent<Heart>().setState(3);
            h3.gameObject.GetComponent<Heart>().setState(1);
            this.health = 1;
        }
        else
        {
            h1.gameObject.GetComponent<Heart>().setState(1);
            h2.gameObject.GetComponent<Heart>().setState(1);
            h3.gameObject.GetComponent<Heart>().setState(1);
        }
        this.iswin = false;
        this.isloose = false;


        // wave is 0 here, so this spawns the first formation and leaves wave at 1, the same as
        // after Start; the next spawn comes at time 200. doGenerate does not check state, so
        // calling it before state is set to PLAYING is fine.
        doGenerate();
        this.state = GAMESTATE.PLAYING;
        this.tool = TOOLSTATE.FINGER;

        numwave.SetActive(true);
        // Repeats the count doGenerate has just set, numofwaves - 1 at this point.
        numwave.GetComponent<NumWave>().setNumwave(numofwaves - wave);

        if (banner != null)
        {
            banner.Hide();
        }

    }
    // reset công cụ
    public void doResetTool()
    {
        // Only the field changes; the tool components keep whatever selection they have.
        this.tool = TOOLSTATE.FINGER;
    }
    /// <summary>
    /// In survivor mode this restarts in place through doReset. Otherwise it loads the scene named
    /// map; after a win, showWin has already moved SELECTED_LEVEL on.
    /// </summary>
    public void doNext()
    {
        if (survivor == 2)
        {
            this.doReset();
        }
        else
        {

            Application.LoadLevel("map");
        }

    }

    //Check touch
    private void doTouch()
    {
        // Only the first touch is read; any other fingers are ignored.
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            print("touch");
            switch (touch.phase)
            {
                // Only Began acts, so one tap gives one raycast, at most 100 units long, from the
                // camera through the touch point.
                case TouchPhase.Began:
                    
                    startPos = touch.position;
                    ray = Camera.main.ScreenPointToRay(startPos);
                    if (Physics.Raycast(ray, out hit, 100f))
                    {
                        // Gameplay hits need PLAYING. The button checks after this block run in
                        // every state, so end-screen and pause buttons work while play is stopped.
                        if (state == GAMESTATE.PLAYING)
                        {
                            // A zombie tap scores only with the finger tool and only while the
                            // zombie is alive.
                            if (hit.transform.tag.Equals("Zombie") && tool == TOOLSTATE.FINGER)
                            {
                                if (hit.transform.GetComponent<ZombieController>().isAlive() == true)
                                {
                                    fingerprint.SetActive(true);
                                    fingerprint.transform.position = hit.transform.position;
                                    hit.transform.GetComponent<ZombieController>().setAlive(false);
                                    score += 5;
                                    scoreController.setScore(score);
                                    GameObject goxu = Instantiate(xu);
                                    goxu.transform.localScale = new Vector3(sc, sc, 1f);
                                    goxu.SetActive(true);
                                    goxu.transform.position = hit.transform.position;

                                    if (issoundon == 2)
                                    {
                                        soundsource.PlayOneShot(hitzombie1);
                                    }


                                }
                            }



                            else if (hit.transform.tag.Equals("Baby") && tool == TOOLSTATE.FINGER)
                            {
                                // Babies are hit without an alive test and give no score;
                                // setAlive(false) is sent even to one that is already down.
                                fingerprint.SetActive(true);
                                fingerprint.transform.position = hit.transform.position;
                                hit.transform.GetComponent<BabyController>().setAlive(false);

                                if (issoundon == 2)
                                {
                                    soundsource.PlayOneShot(hitbaby);
                                }

                            }

                            else if (hit.transform.name.Equals("Voltaire"))
                            {

                                // Tapping a tool icon moves tool off FINGER, which blocks zombie
                                // and baby taps in this path until the touch ends and Ended resets
                                // it.
                                this.tool = TOOLSTATE.ELECTRIC;
                                this.doElectric();
                            }
                            else if (hit.transform.name.Equals("Bomb"))
                            {

                                this.tool = TOOLSTATE.BOMB;
                                this.doBomb();
                            }
                            else if (hit.transform.name.Equals("Spray"))
                            {

                                this.tool = TOOLSTATE.SPRAY;
                                this.doSpray();
                            }




                        }
                        // RateBtn plays the button sound and passes a fixed address to
                        // Application.OpenURL, in any state.
                        if (hit.transform.name.Equals("RateBtn"))
                        {
                            if (issoundon == 2)
                            {
                                soundsource.PlayOneShot(buttonsound);
                            }
                            Application.OpenURL("https://play.google.com/store/apps/details?id=com.talrivo.zombiesmasher");
                        }
               
                        // Replaybtn restarts through doReset whatever the current state.
                        if (hit.transform.name.Equals("Replaybtn"))
                        {
                            if (issoundon == 2)
                            {
                                soundsource.PlayOneShot(buttonsound);
                            }

                            this.doReset();
                        }
                        // Nextbtn goes through doNext: a restart in survivor mode, the map scene
                        // otherwise.
                        if (hit.transform.name.Equals("Nextbtn"))
                        {
                            if (issoundon == 2)
                            {
                                soundsource.PlayOneShot(buttonsound);
                            }
                            this.doNext();

                        }
                        // Mapbtn hides any banner before leaving. Survivor mode loads the menu
                        // scene and normal play loads the map scene.
                        if (hit.transform.name.Equals("Mapbtn"))
                        {
                            if (banner != null)
                            {
                                banner.Hide();
                            }

                            if (issoundon == 2)
                            {
                                soundsource.PlayOneShot(buttonsound);
                            }
                            if (survivor == 2)
                            {
                                Application.LoadLevel("menu");
                            }
                            else
                            {
                                Application.LoadLevel("map");
                            }

                        }
                        // Playbtn resumes through doResume, which has no state check.
                        if (hit.transform.name.Equals("Playbtn"))
                        {
                            if (issoundon == 2)
                            {
                                soundsource.PlayOneShot(buttonsound);
                            }

                            this.doResume();

                        }
                        // PauseBtn pauses only while PLAYING, because the guard is inside
                        // showPause.
                        if (hit.transform.name.Equals("PauseBtn"))
                        {
                            if (issoundon == 2)
                            {
                                soundsource.PlayOneShot(buttonsound);
                            }
                            showPause(true);
                        }
                    }


                    break;
                case TouchPhase.Moved:
                    break;
                case TouchPhase.Ended:
                    // The end of the first touch sets tool back to FINGER; Moved does nothing.
                    this.tool = TOOLSTATE.FINGER;
                    break;
            }

        }

    }

    /// <summary>
    /// Mouse path. GetKey stays true while the button is held, so this runs every such frame rather
    /// than once per click; RateBtn acts only in the frame of the press. It scores zombies whatever
    /// the tool and ignores babies.
    /// </summary>
    private void selection()
    {
        if (Input.GetKey(KeyCode.Mouse0))
        {
            // Clicks use the same camera raycast as taps, limited to 100 units.
            startPos = Input.mousePosition;
            ray = Camera.main.ScreenPointToRay(startPos);
            if (Physics.Raycast(ray, out hit, 100f))
            {
                // Zombies are the only gameplay target here. The alive test stops a held button
                // from scoring the same zombie again on later frames, since setAlive(false) makes
                // the next test fail.
                if (state == GAMESTATE.PLAYING)
                {
                    if (hit.transform.tag.Equals("Zombie"))
                    {
                        if (hit.transform.GetComponent<ZombieController>().isAlive() == true)
                        {
                            fingerprint.SetActive(true);
                            fingerprint.transform.position = hit.transform.position;
                            hit.transform.GetComponent<ZombieController>().setAlive(false);
                            GameObject goxu = Instantiate(xu);
                            goxu.transform.localScale = new Vector3(sc, sc, 1f);
                            goxu.SetActive(true);
                            goxu.transform.position = hit.transform.position;
                            score += 5;
                            scoreController.setScore(score);
                            Debug.Log("score =" + score);

                            if (issoundon == 2)
                            {
                                soundsource.PlayOneShot(hitzombie1);
                            }

                        }
                    }
                }
                // Mapbtn reacts on every held frame. Normal play reaches the map scene through
                // doNext; survivor mode loads menu directly.
                if (hit.transform.name.Equals("Mapbtn"))
                {
                    if (banner != null)
                    {
                        banner.Hide();
                    }
                    if (issoundon == 2)
                    {
                        soundsource.PlayOneShot(buttonsound);
                    }
                    if (survivor == 2)
                    {
                        Application.LoadLevel("menu");
                    }
                    else
                    {
                        this.doNext();
                    }

                }
                // GetKeyDown limits the rate button to the frame of the press, so holding the
                // button does not open the address on every frame.
                if (hit.transform.name.Equals("RateBtn") && Input.GetKeyDown(KeyCode.Mouse0))
                {
                    if (issoundon == 2)
                    {
                        soundsource.PlayOneShot(buttonsound);
                    }

                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.talrivo.zombiesmasher");
                }

           
            }
        }
    }
}
