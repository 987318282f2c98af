/*
 * Runs the main menu. It shows the stored score, unlocks gun entries as purchases are recorded,
 * and switches menu panels on and off by their index in Pnls. Score, purchases, the chosen gun,
 * free mode and sound are kept in PlayerPrefs keys, which persist across scenes and sessions. The
 * static L1–L8 flags record which Level button was pressed before the "Miltry" scene loads. Update
 * re-reads PlayerPrefs every frame, so a Buygun purchase shows on the next frame without any
 * refresh call. While isloading is true, a countdown in Update keeps a loading panel up and swaps
 * the ad banners.
 */
using UnityEngine;
using UnityEngine.UI;
using Ads_Plugin_By_Ixrotor;
using UnityEngine.SceneManagement;

public class MainHan : MonoBehaviour
{
    /// <summary>
    /// SettingBtn switches on this object's Animator when the settings panel opens.
    /// </summary>
    public GameObject SeetingB;
    /// <summary>
    /// Panels by index: 0 is reopened by the back buttons, 1 by SettingBtn, 2 by WeaponNextBtn, 3
    /// by EnemyBtn and 4 by WeaponBtn. Gun1–Gun6 use 5–10, one each. A failed Buygun call uses 11,
    /// and CloseNoMoney clears it. The array needs at least 12 entries, or these indexes throw.
    /// </summary>
    public GameObject[] Pnls;
    /// <summary>
    /// Each Level method sets its own flag true and the other seven false. The flags are static, so
    /// they keep their values through the scene load that follows.
    /// </summary>
    public static bool L1 = false;
    public static bool L2 = false;
    public static bool L3 = false;
    public static bool L4 = false;
    public static bool L5 = false;
    public static bool L6 = false;
    public static bool L7 = false;
    public static bool L8 = false;
    /// <summary>
    /// Rewritten every frame from the stored "Score", so it follows any change to that key.
    /// </summary>
    public Text scor;
    /// <summary>
    /// Entry i belongs to gun key number i+2: Next[0], Lock[0] and Amount[0] follow
    /// "Gun2_Purchased", and index 4 follows "Gun6_Purchased". Each array needs at least five
    /// entries.
    /// </summary>
    public GameObject[] Next;
    public GameObject offf,onn;
    public AudioSource AudSrc;
    public GameObject[] Lock,Amount;
    /// <summary>
    /// Hidden by LaterBtn and onrateus2.
    /// </summary>
    public GameObject ratePnl;
    public GameObject[] ratea;
    /// <summary>
    /// Keeps the ad calls in Update to one run per loading countdown instead of one per frame.
    /// </summary>
    bool canShowAd;


    /// <summary>
    /// Seconds left on the loading panel. It counts down by Time.deltaTime only while isloading is
    /// true.
    /// </summary>
    public float loadtime;
    public bool isloading;
    public GameObject LaodingPnl;


    // Start is called before the first frame update
    void Start()
    {
        // Every menu start resets free mode to 0. The score starts at 20000 only when none is stored.
        PlayerPrefs.SetInt("freemode", 0);
        // Time.timeScale is global and survives scene loads, so this undoes any pause left over
        // when the menu opens.
        Time.timeScale = 1;
        // With isloading true, the loading panel is up from the first frame and stays until about
        // 6 seconds of deltaTime have passed.
        loadtime = 6;
        canShowAd = true;
        isloading = true;

        // Writing the value back means later GetInt("Score") calls, which pass no default, read
        // the real value rather than 0.
        PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score", 20000));
        PlayerPrefs.SetInt("freemode", 0);

        // A "Muzic" value of 0 means sound on. A missing key also reads as 0, so sound starts
        // enabled on a fresh install.
        if (PlayerPrefs.GetInt("Muzic") == 0)
        {
            AudSrc.enabled = true;
        }
        else
        {
            AudSrc.enabled = false;
        }
    }

  
    // Update is called once per frame
    void Update()
    {
        // Empty-string concatenation turns the int into text.
        scor.text = "" + PlayerPrefs.GetInt("Score");

        // In each block, a purchased gun shows its Next object and hides its lock and price. An
        // unpurchased gun does the reverse. Gun1 has no block, so it is never locked here.
        if (PlayerPrefs.GetInt("Gun2_Purchased") == 1)
        {
            Next[0].SetActive(true);
            Lock[0].SetActive(false);
            Amount[0].SetActive(false);
        }
        else
        {
            Next[0].SetActive(false);
            Lock[0].SetActive(true);
            Amount[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Gun3_Purchased") == 1)
        {
            Next[1].SetActive(true);
            Lock[1].SetActive(false);
            Amount[1].SetActive(false);
        }
        else
        {
            Next[1].SetActive(false);
            Lock[1].SetActive(true);
            Amount[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Gun4_Purchased") == 1)
        {
            Next[2].SetActive(true);
            Lock[2].SetActive(false);
            Amount[2].SetActive(false);
        }
        else
        {
            Next[2].SetActive(false);
            Lock[2].SetActive(true);
            Amount[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Gun5_Purchased") == 1)
        {
            Next[3].SetActive(true);
            Lock[3].SetActive(false);
            Amount[3].SetActive(false);
        }
        else
        {
            Next[3].SetActive(false);
            Lock[3].SetActive(true);
            Amount[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Gun6_Purchased") == 1)
        {
            Next[4].SetActive(true);
            Lock[4].SetActive(false);
            Amount[4].SetActive(false);
        }
        else
        {
            Next[4].SetActive(false);
            Lock[4].SetActive(true);
            Amount[4].SetActive(true);
        }
        // At 60 frames per second, deltaTime is about 0.0167, so a loadtime of 6 reaches 0 after
        // roughly 360 frames.
        if(isloading)
        {
            loadtime -= Time.deltaTime;
            LaodingPnl.SetActive(true);
            // canShowAd is cleared right after the calls, so the interstitial and the banner swap
            // run once per countdown, not every frame.
            if (canShowAd)
            {
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_Admob_Interstitial();
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_SmallSize();
                Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeftandRight_MediumSize();
                Debug.Log("ad function");
                canShowAd = false;
            }
        }
        // After the timer runs out, the small banner returns and canShowAd is re-armed. loadtime is
        // reset to 5, but the countdown stays stopped until isloading is set again. Start uses 6,
        // so the panel shows for about 6 seconds.
        if(loadtime <= 0)
        {
            isloading = false;
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Remove_AdmobBanner_TopLeftandRight_MediumSize();
            Ads_Plugin_By_Ixrotor.Plugins_Initilization.Show_AdmobBanner_TopLeftandRight_SmallSize();
            LaodingPnl.SetActive(false);
            canShowAd = true;
            loadtime = 5;
        }

    }

    /// <summary>
    /// Unlike EnemyBtn, this opens the settings panel without hiding Pnls[0].
    /// </summary>
    public void SettingBtn()
    {
        Pnls[1].SetActive(true);
        SeetingB.transform.GetComponent<Animator>().enabled = true;
    }
    public void SettingBackBtn()
    {
        Pnls[0].SetActive(true);
        Pnls[1].SetActive(false);
    }

    public void WeaponBtn()
    {
        Pnls[4].SetActive(true);
    }
    /// <summary>
    /// Also closes every per-gun panel and the not-enough-score popup (5–11), so reopening the
    /// weapon panel starts with none of them shown.
    /// </summary>
    public void WeaponBackBtn()
    {
        Pnls[4].SetActive(false);
        Pnls[0].SetActive(true);
        Pnls[5].SetActive(false);
        Pnls[6].SetActive(false);
        Pnls[7].SetActive(false);
        Pnls[8].SetActive(false);
        Pnls[9].SetActive(false);
        Pnls[10].SetActive(false);
        Pnls[11].SetActive(false);
    }


    /// <summary>
    /// Does the same as WeaponBtn.
    /// </summary>
    public void MainNextBtn()
    {
        Pnls[4].SetActive(true);
    }
    public void EnemyBtn()
    {
        Pnls[3].SetActive(true);
        Pnls[0].SetActive(false);
    }
    public void EnemyBackBtn()
    {
        Pnls[3].SetActive(false);
        Pnls[0].SetActive(true);
    }

    public void EnemyNextBtn()
    {
        Pnls[3].SetActive(false);
        Pnls[0].SetActive(true);
        Pnls[4].SetActive(true);

    }
    /// <summary>
    /// Leaves only the level panel (2) open, with the main, weapon and gun panels all hidden.
    /// </summary>
    public void WeaponNextBtn()
    {
        Pnls[4].SetActive(false);
        Pnls[2].SetActive(true);
        Pnls[5].SetActive(false);
        Pnls[0].SetActive(false);
        Pnls[5].SetActive(false);
        Pnls[6].SetActive(false);
        Pnls[7].SetActive(false);
        Pnls[8].SetActive(false);
        Pnls[9].SetActive(false);
        Pnls[10].SetActive(false);
        Pnls[11].SetActive(false);
    }
    /// <summary>
    /// Returns to the main and weapon panels and ends with panels 2 and 5–10 hidden. Pnls[11] is
    /// left as it is.
    /// </summary>
    public void LevelBackBtn()
    {
        Pnls[4].SetActive(true);
        Pnls[2].SetActive(false);
        Pnls[5].SetActive(true);
        Pnls[0].SetActive(true);
        Pnls[5].SetActive(false);
        Pnls[6].SetActive(false);
        Pnls[7].SetActive(false);
        Pnls[8].SetActive(false);
        Pnls[9].SetActive(false);
        Pnls[10].SetActive(false);
    }
    /// <summary>
    /// Arms a 7-second loading countdown, sets L1 alone true, then loads the "Miltry" scene.
    /// Level2–Level8 follow the same pattern with their own flag.
    /// </summary>
    public void Level1()
    {
        isloading = true;
        loadtime = 7;
        L1 = true;
        L2 = false;
        L3 = false;
        L4 = false;
        L5 = false;
        L6 = false;
        L7 = false;
        L8 = false;
        SceneManager.LoadScene("Miltry");
    }
    public void Level2()
    {
        isloading = true;
        loadtime = 7;
        L1 = false;
        L2 = true;
        L3 = false;
        L4 = false;
        L5 = false;
        L6 = false;
        L7 = false;
        L8 = false;
        SceneManager.LoadScene("Miltry");
    }
    public void Level3()
    {
        isloading = true;
        loadtime = 7;
        L1 = false;
        L2 = false;
        L3 = true;
        L4 = false;
        L5 = false;
        L6 = false;
        L7 = false;
        L8 = false;
        SceneManager.LoadScene("Miltry");
    }
    public void Level4()
    {
        isloading = true;
        loadtime = 7;
        L1 = false;
        L2 = false;
        L3 = false;
        L4 = true;
        L5 = false;
        L6 = false;
        L7 = false;
        L8 = false;
        SceneManager.LoadScene("Miltry");
    }
    public void Level5()
    {
        isloading = true;
        loadtime = 7;
        L1 = false;
        L2 = false;
        L3 = false;
        L4 = false;
        L5 = true;
        L6 = false;
        L7 = false;
        L8 = false;
        SceneManager.LoadScene("Miltry");
    }
    public void Level6()
    {
        isloading = true;
        loadtime = 7;
        L1 = false;
        L2 = false;
        L3 = false;
        L4 = false;
        L5 = false;
        L6 = true;
        L7 = false;
        L8 = false;
        SceneManager.LoadScene("Miltry");
    }
    public void Level7()
    {
        isloading = true;
        loadtime = 7;
        L1 = false;
        L2 = false;
        L3 = false;
        L4 = false;
        L5 = false;
        L6 = false;
        L7 = true;
        L8 = false;
        SceneManager.LoadScene("Miltry");
    }
    public void Level8()
    {
        isloading = true;
        loadtime = 7;
        L1 = false;
        L2 = false;
        L3 = false;
        L4 = false;
        L5 = false;
        L6 = false;
        L7 = false;
        L8 = true;
        SceneManager.LoadScene("Miltry");
    }

    /// <summary>
    /// Sets "freemode" to 1 and leaves L1–L8 at whatever the last Level call set. Start puts
    /// "freemode" back to 0 the next time the menu loads.
    /// </summary>
    public void FreeMode()
    {
        isloading = true;
        loadtime = 7;
        PlayerPrefs.SetInt("freemode", 1);
        SceneManager.LoadScene("Miltry");
    }


    /// <summary>
    /// Stores selection 1 with no purchase check, since Gun1 has no purchase key. Shows panel 5 and
    /// hides 6–11.
    /// </summary>
    public void Gun1()
    {
        PlayerPrefs.SetInt("Guns", 1);
        Pnls[5].SetActive(true);
        Pnls[6].SetActive(false);
        Pnls[7].SetActive(false);
        Pnls[8].SetActive(false);
        Pnls[9].SetActive(false);
        Pnls[10].SetActive(false);
        Pnls[11].SetActive(false);
        print("gunnnn   " + PlayerPrefs.GetInt("Guns"));
    }
    /// <summary>
    /// Stores selection 2 without checking "Gun2_Purchased". The only gating in this class is
    /// Update hiding Next[0] until that key is 1.
    /// </summary>
    public void Gun2()
    {
        Pnls[5].SetActive(false);
        Pnls[6].SetActive(true);
        Pnls[7].SetActive(false);
        Pnls[8].SetActive(false);
        Pnls[9].SetActive(false);
        Pnls[10].SetActive(false);
        Pnls[11].SetActive(false);
        PlayerPrefs.SetInt("Guns", 2);
        print("gunnnn   " + PlayerPrefs.GetInt("Guns"));
    }
    public void Gun3()
    {
        Pnls[5].SetActive(false);
        Pnls[6].SetActive(false);
        Pnls[7].SetActive(true);
        Pnls[8].SetActive(false);
        Pnls[9].SetActive(false);
        Pnls[10].SetActive(false);
        Pnls[11].SetActive(false);
        PlayerPrefs.SetInt("Guns", 3);
        print("gunnnn   " + PlayerPrefs.GetInt("Guns"));
    }
    public void Gun4()
    {
        Pnls[5].SetActive(false);
        Pnls[6].SetActive(false);
        Pnls[7].SetActive(false);
        Pnls[8].SetActive(true);
        Pnls[9].SetActive(false);
        Pnls[10].SetActive(false);
        Pnls[11].SetActive(false);
        PlayerPrefs.SetInt("Guns", 4);
        
        print("gunnnn   "+ PlayerPrefs.GetInt("Guns"));
        
    }
    public void Gun5()
    {
        Pnls[5].SetActive(false);
        Pnls[6].SetActive(false);
        Pnls[7].SetActive(false);
        Pnls[8].SetActive(false);
        Pnls[9].SetActive(true);
        Pnls[10].SetActive(false);
        Pnls[11].SetActive(false);
        PlayerPrefs.SetInt("Guns", 5);
        print("gunnnn   " + PlayerPrefs.GetInt("Guns"));
    }
    public void Gun6()
    {
        Pnls[5].SetActive(false);
        Pnls[6].SetActive(false);
        Pnls[7].SetActive(false);
        Pnls[8].SetActive(false);
        Pnls[9].SetActive(false);
        Pnls[10].SetActive(true);
        Pnls[11].SetActive(false);
        PlayerPrefs.SetInt("Guns", 6);
        print("gunnnn   " + PlayerPrefs.GetInt("Guns"))
;    }

    /// <summary>
    /// Buygun1 unlocks "Gun2_Purchased", so each Buygun number is one below its key number. With a
    /// score of 20000, this leaves 18000. Below 2000, it only shows the popup on Pnls[11].
    /// </summary>
    public void Buygun1()
    {
        if (PlayerPrefs.GetInt("Score") >= 2000)
        {
            PlayerPrefs.SetInt("Gun2_Purchased", 1);
            PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") - 2000));
        }
        else
        {
            Pnls[11].SetActive(true);
        }
        
    }
    /// <summary>
    /// Costs 4000 and unlocks "Gun3_Purchased". A score of 3999 fails and shows the popup.
    /// </summary>
    public void Buygun2()
    {
        if (PlayerPrefs.GetInt("Score") >= 4000)
        {
            PlayerPrefs.SetInt("Gun3_Purchased", 1);
            PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") - 4000));
        }
        else
        {
            Pnls[11].SetActive(true);
        }
    }
    /// <summary>
    /// Costs 6000 and unlocks "Gun4_Purchased".
    /// </summary>
    public void Buygun3()
    {
        if (PlayerPrefs.GetInt("Score") >= 6000)
        {
            PlayerPrefs.SetInt("Gun4_Purchased", 1);
            PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") - 6000));
        }
        else
        {
            Pnls[11].SetActive(true);
        }
    }
    /// <summary>
    /// Costs 7000 and unlocks "Gun5_Purchased".
    /// </summary>
    public void Buygun4()
    {
        if (PlayerPrefs.GetInt("Score") >= 7000)
        {
            PlayerPrefs.SetInt("Gun5_Purchased", 1);
            PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") - 7000));
        }
        else
        {
            Pnls[11].SetActive(true);
        }
    }
    /// <summary>
    /// All five guns together cost 29000, more than the 20000 that Start gives at first.
    /// </summary>
    public void Buygun5()
    {
        if (PlayerPrefs.GetInt("Score") >= 10000)
        {
            PlayerPrefs.SetInt("Gun6_Purchased", 1);
            PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") - 10000));
        }
        else
        {
            Pnls[11].SetActive(true);
        }
    }
    /// <summary>
    /// Closes the gun panels and popup (5–11) but leaves the weapon panel (4) open.
    /// </summary>
    public void GunBackBtn()
    {
        Pnls[5].SetActive(false);
        Pnls[5].SetActive(false);
        Pnls[6].SetActive(false);
        Pnls[7].SetActive(false);
        Pnls[8].SetActive(false);
        Pnls[9].SetActive(false);
        Pnls[10].SetActive(false);
        Pnls[11].SetActive(false);
    }
    /// <summary>
    /// Stores 0, which Start reads on the next menu load to enable AudSrc.
    /// </summary>
    public void SoundOn()
    {
        PlayerPrefs.SetInt("Muzic", 0);
        AudSrc.enabled = true;
    }
    /// <summary>
    /// Stores 1, so later menu loads start with AudSrc disabled.
    /// </summary>
    public void SoundOff()
    {
        PlayerPrefs.SetInt("Muzic", 1);
        AudSrc.enabled = false;
    }
    /// <summary>
    /// Hides the popup that a failed Buygun call opened.
    /// </summary>
    public void CloseNoMoney()
    {
        Pnls[11].SetActive(false);
    }
    public void Buy100()
    {
    }
    public void BuyAds()
    {

    }
    public void WeaponSelectBtn()
    {
    }
    /// <summary>
    /// Application.OpenURL hands the address to the device, which opens it outside the game.
    /// </summary>
    public void onMoreGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=1000000000000000000&hl=en");
    }
    public void onrateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.survival.shooting.game");
    }
    public void privacypolicy()
    {
        Application.OpenURL("https://privacy.example/home");
    }
    /// <summary>
    /// Hides the rate panel, shows the main panel and sets timeScale back to normal speed.
    /// </summary>
    public void LaterBtn()
    {
        Pnls[0].SetActive(true);
        Time.timeScale = 1;
        ratePnl.SetActive(false);
    }
    /// <summary>
    /// Unlike LaterBtn, this leaves Time.timeScale and Pnls[0] unchanged before opening the store
    /// page.
    /// </summary>
    public void onrateus2()
    {
        ratePnl.SetActive(false);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.survival.shooting.game");
    }
}
