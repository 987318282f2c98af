using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Statics and PlayerPrefs are shared, as in the engine, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a fresh install (PlayerPrefs emptied, statics reset) and captures the
/// console, where ad calls and opened URLs are written.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        MainHan.L1 = MainHan.L2 = MainHan.L3 = MainHan.L4 = false;
        MainHan.L5 = MainHan.L6 = MainHan.L7 = MainHan.L8 = false;
        Time.timeScale = 1;
        Console.SetOut(output);
    }

    protected string Output => output.ToString();

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static bool Active(string name) => Host.Objects.Single(o => o.name == name).activeSelf;

    protected static void Click(string button) => Assert.True(Host.Click(button), button);

    public void Dispose() => Console.SetOut(console);
}
