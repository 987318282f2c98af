/*
 * Runs one round of play. Start picks which Level object is active and resets health, the "Count"
 * value and the loading state. Update counts the timer down, copies "Score" and "Count" from
 * PlayerPrefs onto text fields, and checks for a win, death or timeout on every frame. A win for
 * the active level adds a score bonus to "Score" and writes the "LevelN" key that LevelSelection
 * reads to hide a lock. The bool canShowAd gates both the ad calls and the win checks, and
 * isPlaying decides timeScale at the end of each Update. The public methods pause, resume, restart
 * or leave the scene and swap the ad banners.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
    
public class gameplay : MonoBehaviour
{
    PlayerWeapons PlayerWeapons;
    /// <summary>
    /// Indices used here: 0 is shown on a win, 1 on death or timeout, and 2 on pause. Entry 3 is
    /// hidden at every round end and on pause, and shown again by ResumeBtn, so the array needs at
    /// least four entries.
    /// </summary>
    public GameObject[] Panels;
    /// <summary>
    /// Needs at least nine entries. Each branch in Start activates one of Level[0] to Level[8] and
    /// deactivates the other eight.
    /// </summary>
    public GameObject[] Level;
    public Transform[] T;
    /// <summary>
    /// Four entries are used. All of them are hidden whenever an end or pause panel appears, and
    /// only ResumeBtn shows them again.
    /// </summary>
    public GameObject[] button;
    public Text time;
    /// <summary>
    /// The (int) cast truncates toward zero, so 399.7 shows as 399 and any value between -1 and 0
    /// shows as 0.
    /// </summary>
    private int intTimer;
    /// <summary>
    /// Seconds left in the round. Start sets it to 400 only inside a branch whose condition holds,
    /// so if no branch runs it keeps its serialized Inspector value.
    /// </summary>
    public float timer;
    /// <summary>
    /// The four scor texts all show the same "Score" value, refreshed every frame, and the three
    /// killTxt texts all show "Count".
    /// </summary>
    public Text scor;
    public Text scor2;
    public Text scor3;
    public Text scor4;
    public Text killTxt;
    public Text killTxt1;
    public Text killTxt2;
    /// <summary>
    /// A one-shot latch shared by the ad calls and the win checks. It is cleared when an ad is
    /// requested, and set again when loading ends or when PauseBtn runs.
    /// </summary>
    bool canShowAd;
    bool adbool2;
    bool adbool3;
    /// <summary>
    /// Seconds of loading left. Start sets it to 6, and it is set to 5 once loading ends, where it
    /// stays because it only counts down while isloading is true.
    /// </summary>
    public float loadtime;
    public bool isloading;
    /// <summary>
    /// Shown on every frame while isloading is true, and hidden when loadtime reaches 0.
    /// </summary>
    public GameObject LaodingPnl;
    /// <summary>
    /// The real pause flag. The end of Update turns it into timeScale 1 or 0 on every frame.
    /// </summary>
    bool isPlaying;
    public GameObject ratePnl;
    // Use this for initialization
    void Start()
    {
        // hitPoints is static, so its value carries over between scene loads. Resetting it here
        // keeps the death check in Update, which fires at 1 or below, from triggering at once
        // after a restart.
        FPSPlayer.hitPoints = 100f;
        isPlaying = true;
        Time.timeScale = 1;
        loadtime = 6;
        isloading = true;
        canShowAd = true;
        // Count is reset for each round. The win checks compare it for exact equality with a
        // target, for example 5 when MainHan.L1 is set.
        PlayerPrefs.SetInt("Count", 0);

        print("Gunnn:" + PlayerPrefs.GetInt("Guns"));

        // Each branch sets the same 400-second timer and activates one Level entry. The branches
        // are separate ifs, so if more than one flag is set, the last one checked decides which
        // Level stays active.
        if (MainHan.L1)
        {
            timer = 400;
            Level[0].SetActive(true);
            Level[1].SetActive(false);
            Level[2].SetActive(false);
            Level[3].SetActive(false);
            Level[4].SetActive(false);
            Level[5].SetActive(false);
            Level[6].SetActive(false);
            Level[7].SetActive(false);
            Level[8].SetActive(false);
        }
        if (MainHan.L2)
        {
            timer = 400;
            Level[0].SetActive(false);
            Level[1].SetActive(true);
            Level[2].SetActive(false);
            Level[3].SetActive(false);
            Level[4].SetActive(false);
            Level[5].SetActive(false);
            Level[6].SetActive(false);
            Level[7].SetActive(false);
            Level[8].SetActive(false);
        }
        if (MainHan.L3)
        {
            timer = 400;
            Level[0].SetActive(false);
            Level[1].SetActive(false);
            Level[2].SetActive(true);
            Level[3].SetActive(false);
            Level[4].SetActive(false);
            Level[5].SetActive(false);
            Level[6].SetActive(false);
            Level[7].SetActive(false);
            Level[8].SetActive(false);
        }
        if (MainHan.L4)
        {
            timer = 400;
            Level[0].SetActive(false);
            Level[1].SetActive(false);
            Level[2].SetActive(false);
            Level[3].SetActive(true);
            Level[4].SetActive(false);
            Level[5].SetActive(false);
            Level[6].SetActive(false);
            Level[7].SetActive(false);
            Level[8].SetActive(false);
        }
        if (MainHan.L5)
        {
            timer = 400;
            Level[0].SetActive(false);
            Level[1].SetActive(false);
            Level[2].SetActive(false);
            Level[3].SetActive(false);
            Level[4].SetActive(true);
            Level[5].SetActive(false);
            Level[6].SetActive(false);
            Level[7].SetActive(false);
            Level[8].SetActive(false);
        }
        if (MainHan.L6)
        {
            timer = 400;
            Level[0].SetActive(false);
            Level[1].SetActive(false);
            Level[2].SetActive(false);
            Level[3].SetActive(false);
            Level[4].SetActive(false);
            Level[5].SetActive(true);
            Level[6].SetActive(false);
            Level[7].SetActive(false);
            Level[8].SetActive(false);
        }
        if (MainHan.L7)
        {
            timer = 400;
            Level[0].SetActive(false);
            Level[1].SetActive(false);
            Level[2].SetActive(false);
            Level[3].SetActive(false);
            Level[4].SetActive(false);
            Level[5].SetActive(false);
            Level[6].SetActive(true);
            Level[7].SetActive(false);
            Level[8].SetActive(false);
        }
        if (MainHan.L8)
        {
            timer = 400;
            Level[0].SetActive(false);
            Level[1].SetActive(false);
            Level[2].SetActive(false);
            Level[3].SetActive(false);
            Level[4].SetActive(false);
            Level[5].SetActive(false);
            Level[6].SetActive(false);
            Level[7].SetActive(true);
            Level[8].SetActive(false);

            if (PlayerPrefs.GetInt("Guns")==1)
            {
            }
        }
        

        // This is checked last, so a saved freemode of 1 overrides any MainHan branch and leaves
        // only Level[8] active. No win check in Update reads freemode; wins depend only on the
        // MainHan flags and Count.
        if (PlayerPrefs.GetInt("freemode") == 1)
        {
            timer = 400;
            Level[0].SetActive(false);
            Level[1].SetActive(false);
            Level[2].SetActive(false);
            Level[3].SetActive(false);
            Level[4].SetActive(false);
            Level[5].SetActive(false);
            Level[6].SetActive(false);
            Level[7].SetActive(false);
            Level[8].SetActive(true);

        }

    }
    // Update is called once per frame
    void Update()
    {
        // deltaTime is scaled by timeScale. The timer therefore stops while paused or after a
        // round ends, but keeps running behind the loading panel, where isPlaying is still true.
        timer -= Time.deltaTime;
       intTimer = (int)timer;
        time.text = intTimer.ToString();
        // PlayerPrefs is read again on every frame, so the texts pick up any change to Score or
        // Count, including the win bonuses below, without a callback.
        scor.text = PlayerPrefs.GetInt("Score").ToString();
        scor2.text = PlayerPrefs.GetInt("Score").ToString();
        scor3.text = PlayerPrefs.GetInt("Score").ToString();
        scor4.text = PlayerPrefs.GetInt("Score").ToString();
        killTxt.text = PlayerPrefs.GetInt("Count").ToString();
        killTxt1.text = PlayerPrefs.GetInt("Count").ToString();
        killTxt2.text = PlayerPrefs.GetInt("Count").ToString();



        // canShowAd makes each win block fire only once: it is cleared inside, so the score bonus
        // and unlock are not paid again on later frames. It is false during loading, so no win can
        // fire then.
        if (MainHan.L1 && PlayerPrefs.GetInt("Count") == 5 && canShowAd)
        {
            // Targets and bonuses rise with the flag checked. They are Count 5 for 1000, then 5
            // for 1200, 6 for 1400, 7 for 1600, 8 for 1800, 8 for 2000, 10 for 2200 and 12 for
            // 2400. Count must equal the target exactly; a value above it never matches.
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Unity_Interstital();

            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_BottomLeft_MediumSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeft_SmallSize();
            canShowAd = false;
            isPlaying = false;
            // Freezing time here stops the timer and further play at once. The isPlaying check at
            // the end of Update keeps it at 0 on later frames.
            Time.timeScale = 0;
            Panels[0].SetActive(true);
            Panels[2].SetActive(false);
            button[0].SetActive(false);
            button[1].SetActive(false);
            button[2].SetActive(false);
            Panels[3].SetActive(false);
            button[3].SetActive(false);
            // The saved total is read and written back with the bonus added, so a saved Score of
            // 3000 becomes 4000 after this win.
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1000);
            // Writing 1 here is what makes LevelSelection hide Lock2 the next time the
            // level-select screen starts.
            PlayerPrefs.SetInt("Level1", 1);
            print(PlayerPrefs.GetInt("Count"));
        }

        if (MainHan.L2 && PlayerPrefs.GetInt("Count") == 5 && canShowAd)
        {
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Unity_Interstital();

            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_BottomLeft_MediumSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeft_SmallSize();
            canShowAd = false;
            isPlaying = false;
            Time.timeScale = 0;
            Panels[0].SetActive(true);
            Panels[2].SetActive(false);
            button[0].SetActive(false);
            button[1].SetActive(false);
            button[2].SetActive(false);
            Panels[3].SetActive(false);
            button[3].SetActive(false);
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1200);
            PlayerPrefs.SetInt("Level2", 1);
        }
        if (MainHan.L3 && PlayerPrefs.GetInt("Count") == 6 && canShowAd)
        {
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Unity_Interstital();

            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_BottomLeft_MediumSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeft_SmallSize();
            canShowAd = false;
            isPlaying = false;
            Time.timeScale = 0;
            Panels[0].SetActive(true);
            Panels[2].SetActive(false);
            Panels[3].SetActive(false);
            button[3].SetActive(false);
            button[1].SetActive(false);
            button[2].SetActive(false);
            button[0].SetActive(false);
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1400);
            PlayerPrefs.SetInt("Level3", 1);
        }
        if (MainHan.L4 && PlayerPrefs.GetInt("Count") == 7 && canShowAd)
        {
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Unity_Interstital();

            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_BottomLeft_MediumSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeft_SmallSize();
            canShowAd = false;
            isPlaying = false;
            Time.timeScale = 0;
            Panels[0].SetActive(true);
            Panels[2].SetActive(false);
            Panels[3].SetActive(false);
            button[3].SetActive(false);
            button[1].SetActive(false);
            button[2].SetActive(false);
            button[0].SetActive(false);
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1600);
            PlayerPrefs.SetInt("Level4", 1);
        }
        if (MainHan.L5 && PlayerPrefs.GetInt("Count") == 8 && canShowAd)
        {
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Unity_Interstital();

            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_BottomLeft_MediumSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeft_SmallSize();
            canShowAd = false;
            isPlaying = false;
            Time.timeScale = 0;
            Panels[0].SetActive(true);
            Panels[2].SetActive(false);
            Panels[3].SetActive(false);
            button[1].SetActive(false);
            button[2].SetActive(false);
            button[3].SetActive(false);
            button[0].SetActive(false);
            // Only this win block also opens the rating panel, which LaterBtn and onrateus2 close.
            ratePnl.SetActive(true);
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1800);
            PlayerPrefs.SetInt("Level5", 1);
        }
        if (MainHan.L6 && PlayerPrefs.GetInt("Count") == 8 && canShowAd)
        {
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Unity_Interstital();

            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_BottomLeft_MediumSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeft_SmallSize();
            canShowAd = false;
            isPlaying = false;
            Time.timeScale = 0;
            Panels[0].SetActive(true);
            Panels[2].SetActive(false);
            Panels[3].SetActive(false);
            button[1].SetActive(false);
            button[2].SetActive(false);
            button[3].SetActive(false);
            button[0].SetActive(false);
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 2000);
            PlayerPrefs.SetInt("Level6", 1);
        }
        if (MainHan.L7 && PlayerPrefs.GetInt("Count") == 10 && canShowAd)
        {
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Unity_Interstital();

            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_BottomLeft_MediumSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeft_SmallSize();
            canShowAd = false;
            isPlaying = false;
            Time.timeScale = 0;
            Panels[0].SetActive(true);
            Panels[2].SetActive(false);
            Panels[3].SetActive(false);
            button[1].SetActive(false);
            button[2].SetActive(false);
            button[3].SetActive(false);
            button[0].SetActive(false);
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 2200);
            PlayerPrefs.SetInt("Level7", 1);
        }
        if (MainHan.L8 && PlayerPrefs.GetInt("Count") == 12 && canShowAd)
        {

            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Unity_Interstital();

            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_BottomLeft_MediumSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeft_SmallSize();
            canShowAd = false;
            isPlaying = false;
            Time.timeScale = 0;
            Panels[0].SetActive(true);
            Panels[2].SetActive(false);
            Panels[3].SetActive(false);
            button[1].SetActive(false);
            button[2].SetActive(false);
            button[3].SetActive(false);
            button[0].SetActive(false);
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 2400);
            PlayerPrefs.SetInt("Level8", 1);
        }

        // Death does not depend on canShowAd, so the panel and the freeze are applied on every
        // frame while hitPoints stays at 1 or below. The ad is requested only on the first of
        // those frames.
        if (FPSPlayer.hitPoints <= 1)
        {
            isPlaying = false;
            if (canShowAd)
            {
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Admob_Interstitial();
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_BottomLeft_MediumSize();
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeft_SmallSize();
                canShowAd = false;
            }
            Time.timeScale = 0;
            Panels[1].SetActive(true);
            button[0].SetActive(false);
            button[1].SetActive(false);
            button[2].SetActive(false);
            Panels[3].SetActive(false);
            button[3].SetActive(false);
        }
        // Timeout and death show the same panel. If both happen on one frame, the second block
        // finds canShowAd already false and shows no extra ad.
        if (timer <= 0)
        {
            if (canShowAd)
            {
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Admob_Interstitial();
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_BottomLeft_MediumSize();
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeft_SmallSize();
                canShowAd = false;
            }
            Panels[1].SetActive(true);
            button[0].SetActive(false);
            button[1].SetActive(false);
            button[2].SetActive(false);
            button[3].SetActive(false);
            Panels[3].SetActive(false);
            isPlaying = false;

            
            Time.timeScale = 0;
        }

        // This runs after every branch above and sets timeScale again on every frame. So the real
        // pause state is isPlaying, and timeScale values set elsewhere only last until the next
        // Update.
        if (isPlaying)
        {
            Time.timeScale = 1;
        }
        else
        {
                Time.timeScale = 0;
        }
        // During loading the interstitial is requested only once, because canShowAd is cleared. It
        // is re-armed when loading ends.
        if (isloading)
        {
            // loadtime uses scaled time too, so pausing during loading also stops this countdown.
            loadtime -= Time.deltaTime;
            LaodingPnl.SetActive(true);

            if (canShowAd)
            {
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Admob_Interstitial();
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeftandRight_MediumSize();
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Admob_Interstitial();
                Debug.Log("ad function");
                canShowAd = false;
            }
        }

        // After this block, isloading is false and loadtime is 5. loadtime is no longer
        // decremented, so the block is not reached again in this scene.
        if (loadtime <= 0)
        {
            
            isloading = false;
            // Swaps the medium top banner shown during loading for the small one used during play.
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_MediumSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeftandRight_SmallSize();
            LaodingPnl.SetActive(false);
            canShowAd = true;
            loadtime = 5;
        }
    }

    /// <summary>
    /// Loads "MainMenu" after setting timeScale back to 1. timeScale is global and survives a scene
    /// load, so without this the menu would start frozen after an end panel. The isPlaying write
    /// only lasts until this object is unloaded.
    /// </summary>
    public void Nextbtn()
    {
        isPlaying = true;
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeft_SmallSize();
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_BottomLeft_MediumSize();
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeftandRight_SmallSize();
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");
    }
    /// <summary>
    /// Reloads the active scene by name. A fresh instance then runs Start, which sets isloading,
    /// Count and hitPoints again, so the field writes here only matter until the load completes.
    /// </summary>
    public void RestartBtn()
    {
        isPlaying = true;
        Time.timeScale = 1;
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_BottomLeft_MediumSize();
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeft_SmallSize();


        isloading = true;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    /// <summary>
    /// Does the same as Nextbtn, except that it shows no banner when leaving.
    /// </summary>
    public void MainMenuBtn()
    {
        isPlaying = true;
        Time.timeScale = 1;
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeft_SmallSize();
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_BottomLeft_MediumSize();
        SceneManager.LoadScene("MainMenu");
    }

    /// <summary>
    /// Undoes PauseBtn. It hides Panels[2], shows Panels[3] and all four button entries, and sets
    /// isPlaying so that the next Update keeps timeScale at 1.
    /// </summary>
    public void ResumeBtn()
    {
        isPlaying = true;
        Time.timeScale = 1;
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeftandRight_SmallSize();
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_BottomLeft_MediumSize();
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeft_SmallSize();
        Panels[2].SetActive(false);
        Panels[3].SetActive(true);
        button[0].SetActive(true);
        button[1].SetActive(true);
        button[2].SetActive(true);
        button[3].SetActive(true);
    }
    /// <summary>
    /// The tiny timeScale set here lasts only until the next Update. There, isPlaying being false
    /// forces timeScale to exactly 0.
    /// </summary>
    public void PauseBtn()
    {
        isPlaying = false;
        // This banner swap is reversed in ResumeBtn, which shows the small top pair again and
        // removes these two.
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_BottomLeft_MediumSize();
        Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeft_SmallSize();
        Time.timeScale = 0.00000000001f;
        // Panels[2] is the panel that ResumeBtn hides again.
        Panels[2].SetActive(true);
        Panels[3].SetActive(false);
        button[0].SetActive(false);
        button[1].SetActive(false);
        button[2].SetActive(false);
        button[3].SetActive(false);
        // Setting canShowAd to true re-arms the win checks and the end-of-round ad. Setting
        // loadtime to 6 only matters if loading is started again.
        loadtime = 6;
        canShowAd = true;
    }


    /// <summary>
    /// This unfreezes time without setting isPlaying. If isPlaying is still false, the next Update
    /// freezes time again.
    /// </summary>
    public void LaterBtn()
    {
        Time.timeScale = 1;
        ratePnl.SetActive(false);
    }
    /// <summary>
    /// Closes the rating panel and opens the store page. It changes neither timeScale nor
    /// isPlaying, so after a win the round stays frozen behind the win panel.
    /// </summary>
    public void onrateus2()
    {
        ratePnl.SetActive(false);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.mobile.rangers.survival.shooting.game");
    }


}
