/*
 * These tests run the menu scene through Host as a player would, clicking controller methods by
 * name and stepping frames. They check panel activeSelf, PlayerPrefs keys and console lines
 * captured by SceneTest. Each Menu call rebuilds the scene and runs Start again, while PlayerPrefs
 * and MainHan's static flags carry over, so a later call acts as a relaunch.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest
{
    static MainHan Menu()
    {
        Host.Load("MainMenu");
        return (MainHan)Host.Controller;
    }

    /// <summary>
    /// Names of active panels, in Pnls order and joined by commas, e.g. "Main,Weapons".
    /// </summary>
    static string Open(MainHan menu) => string.Join(",", menu.Pnls.Where(p => p.activeSelf).Select(p => p.name));

    [Fact]
    public void StartGivesAFirstScoreKeepsAStoredOneResetsFreeModeAndShowsLoadingWithAds()
    {
        // Expects Start to seed Score with 20000 on a fresh install and to put freemode back to 0.
        PlayerPrefs.SetInt("freemode", 1);
        var menu = Menu();
        Assert.Equal(20000, PlayerPrefs.GetInt("Score"));
        Assert.Equal(0, PlayerPrefs.GetInt("freemode"));
        Assert.True(menu.AudSrc.enabled);

        // The loading panel and the first ad lines are expected after one frame. The small banner
        // is withheld until loading ends.
        Host.Frame(0.1f);
        Assert.True(Active("LaodingPnl"));
        Assert.Equal("20000", menu.scor.text);
        Assert.Contains("ad: Show_Admob_Interstitial", Output);
        Assert.Contains("ad: Show_AdmobBanner_TopLeftandRight_MediumSize", Output);
        Assert.DoesNotContain("ad: Show_AdmobBanner_TopLeftandRight_SmallSize", Output);
        // After 5.8 s of frames the panel is still up and after 6.1 s it is gone, so it closes
        // somewhere between those two points.
        Host.Wait(5.7f);
        Assert.True(Active("LaodingPnl"));
        Host.Wait(0.3f);
        Assert.False(Active("LaodingPnl"));
        Assert.Contains("ad: Show_AdmobBanner_TopLeftandRight_SmallSize", Output);

        // A stored score of 5 must survive a relaunch rather than being reset to 20000.
        PlayerPrefs.SetInt("Score", 5);
        Menu();
        Assert.Equal(5, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void BuygunUnlocksItsGunForItsPriceAndAShortfallOpensNoMoney()
    {
        Menu();
        // Buygun1 costs 2000 and marks Gun2_Purchased, and each later button marks the gun one
        // above its own number. One short of the price opens NoMoney and leaves the score and lock
        // as they were, while the exact price leaves 0.
        int[] prices = { 2000, 4000, 6000, 7000, 10000 };
        for (var i = 0; i < 5; i++)
        {
            PlayerPrefs.SetInt("Score", prices[i] - 1);
            Click("Buygun" + (i + 1));
            // The panel checks follow a frame, so they cover the state shown once Update has run.
            Host.Frame(0.1f);
            Assert.True(Active("NoMoney"));
            Assert.Equal(prices[i] - 1, PlayerPrefs.GetInt("Score"));
            Assert.True(Active("Lock[" + i + "]"));
            Click("CloseNoMoney");
            Assert.False(Active("NoMoney"));

            PlayerPrefs.SetInt("Score", prices[i]);
            Click("Buygun" + (i + 1));
            Assert.Equal(0, PlayerPrefs.GetInt("Score"));
            Assert.Equal(1, PlayerPrefs.GetInt("Gun" + (i + 2) + "_Purchased"));
            Host.Frame(0.1f);
            Assert.True(Active("Next[" + i + "]"));
            Assert.False(Active("Lock[" + i + "]"));
            Assert.False(Active("Amount[" + i + "]"));
            Assert.False(Active("NoMoney"));
        }
    }

    [Fact]
    public void GunStoresItsNumberAndShowsOnlyItsPanel()
    {
        var menu = Menu();
        Click("WeaponBtn");
        for (var n = 1; n <= 6; n++)
        {
            // Each GunN stores N under "Guns" and replaces the previous gun panel, leaving Main
            // and Weapons open.
            Click("Gun" + n);
            Assert.Equal(n, PlayerPrefs.GetInt("Guns"));
            Assert.Equal("Main,Weapons,Gun" + n, Open(menu));
        }
        Click("GunBackBtn");
        Assert.Equal("Main,Weapons", Open(menu));
    }

    [Fact]
    public void MenuButtonsOpenAndCloseTheirPanels()
    {
        var menu = Menu();
        Click("SettingBtn");
        Assert.Equal("Main,Settings", Open(menu));
        Assert.True(menu.SeetingB.GetComponent<Animator>().enabled);
        Click("SettingBackBtn");
        Assert.Equal("Main", Open(menu));

        // Unlike Settings and Weapons, which open over Main, Enemies replaces it. EnemyNextBtn
        // goes on to Weapons with Main back.
        Click("EnemyBtn");
        Assert.Equal("Enemies", Open(menu));
        Click("EnemyBackBtn");
        Assert.Equal("Main", Open(menu));
        Click("EnemyBtn");
        Click("EnemyNextBtn");
        Assert.Equal("Main,Weapons", Open(menu));
        Click("WeaponBackBtn");
        Assert.Equal("Main", Open(menu));
        Click("WeaponBtn");
        Assert.Equal("Main,Weapons", Open(menu));
        Click("WeaponBackBtn");
        Click("MainNextBtn");
        Assert.Equal("Main,Weapons", Open(menu));

        // A gun is picked before WeaponNextBtn, which then shows LevelSelect alone.
        Click("Gun3");
        Click("WeaponNextBtn");
        Assert.Equal("LevelSelect", Open(menu));
        Click("LevelBackBtn");
        Assert.Equal("Main,Weapons", Open(menu));
    }

    [Fact]
    public void SoundChoiceIsStoredAndKeptByTheNextStart()
    {
        var menu = Menu();
        // "Muzic" 1 means the music is off and 0 means it is on. The next launch must honour the
        // stored value.
        Click("SoundOff");
        Assert.Equal(1, PlayerPrefs.GetInt("Muzic"));
        Assert.False(menu.AudSrc.enabled);
        menu = Menu();
        Assert.False(menu.AudSrc.enabled);

        Click("SoundOn");
        Assert.Equal(0, PlayerPrefs.GetInt("Muzic"));
        Assert.True(menu.AudSrc.enabled);
        Assert.True(Menu().AudSrc.enabled);
    }

    [Fact]
    public void EachWonLevelUnlocksTheNext()
    {
        Menu();
        // On a fresh install Lock2 to Lock8 all show. Storing LevelN as 1 and relaunching hides
        // Lock(N+1) but not the lock after it.
        for (var lockN = 2; lockN <= 8; lockN++)
            Assert.True(Active("Lock" + lockN));
        for (var n = 1; n <= 7; n++)
        {
            PlayerPrefs.SetInt("Level" + n, 1);
            Menu();
            Assert.False(Active("Lock" + (n + 1)));
            if (n < 7)
                Assert.True(Active("Lock" + (n + 2)));
        }
    }

    [Fact]
    public void LevelButtonsStartTheMissionOnTheirLevelAndFreeModeOnLevel9()
    {
        for (var n = 1; n <= 8; n++)
        {
            Menu();
            Click("Level" + n);
            // The flags are not reset between iterations, so expecting exactly one true flag also
            // expects the click to clear the previous level's flag.
            bool[] flags = { MainHan.L1, MainHan.L2, MainHan.L3, MainHan.L4, MainHan.L5, MainHan.L6, MainHan.L7, MainHan.L8 };
            Assert.Equal(new[] { n - 1 }, Enumerable.Range(0, 8).Where(i => flags[i]));
            Assert.Equal("Miltry", Scene);
            // BuildMiltry makes all nine Level objects active, so the mission's Start is expected
            // to leave only Level[N-1] on. Free mode uses Level[8].
            Assert.Equal(new[] { n - 1 }, Enumerable.Range(0, 9).Where(i => Active("Level[" + i + "]")));
        }
        Menu();
        Click("FreeMode");
        Assert.Equal(1, PlayerPrefs.GetInt("freemode"));
        Assert.Equal("Miltry", Scene);
        Assert.Equal(new[] { 8 }, Enumerable.Range(0, 9).Where(i => Active("Level[" + i + "]")));
    }

    [Fact]
    public void LinksOpenTheirUrlsAndLaterClosesTheRatePanel()
    {
        var menu = Menu();
        Click("onMoreGame");
        Click("onrateus");
        Click("privacypolicy");
        // Comparing the whole output also expects that loading the menu, with no frame run, writes
        // no line.
        Assert.Equal(new[]
        {
            "https://play.google.com/store/apps/dev?id=1000000000000000000&hl=en",
            "https://play.google.com/store/apps/details?id=com.example.survival.shooting.game",
            "https://privacy.example/home",
        }, Output.Split('\n', System.StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()));

        // With Main closed by EnemyBtn, LaterBtn is expected to hide the rate panel and bring Main
        // back.
        Click("EnemyBtn");
        menu.ratePnl.SetActive(true);
        Click("LaterBtn");
        Assert.False(menu.ratePnl.activeSelf);
        Assert.True(Active("Main"));
    }

    [Fact]
    public void EnemyModelTurns50DegreesPerSecondOfGameTime()
    {
        Menu();
        Host.Wait(1);
        // Ten 0.1 s frames give 50 degrees. At timeScale 0.5 the next second adds 25, for 75.
        Assert.Equal(50, Host.Enemy.transform.eulerAngles.y, 2);
        Time.timeScale = 0.5f;
        Host.Wait(1);
        Assert.Equal(75, Host.Enemy.transform.eulerAngles.y, 2);
    }
}
