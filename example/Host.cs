// Console host: does the engine's part (Unity is not here). It builds the scenes "MainMenu" and
// "Miltry" in code, calls Start and Update on their behaviours, and turns typed lines into clicks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Instance methods, public or not, so Send also finds a private Start or Update; with
    /// Type.EmptyTypes only a parameterless overload matches.
    /// </summary>
    const BindingFlags Messages = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>The active scene's objects, in the order they were made.</summary>
    public static List<GameObject> Objects = new List<GameObject>();
    /// <summary>The scene's controller, whose public methods the buttons call.</summary>
    public static MonoBehaviour Controller;
    /// <summary>
    /// Set only by BuildMainMenu and cleared by BuildMiltry, so Show prints a rotation only while
    /// the menu scene is loaded.
    /// </summary>
    public static GameObject Enemy;

    /// <summary>
    /// Every object goes into Objects, which Frame, LoadPending and Show walk; one made inactive
    /// gets no Update until something calls SetActive(true).
    /// </summary>
    static GameObject Make(string name, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(active);
        Objects.Add(gameObject);
        return gameObject;
    }

    static Text MakeText(string name) => Make(name).AddComponent<Text>();

    /// <summary>
    /// Objects are named with their index, e.g. "Next[0]" to "Next[4]"; tests look them up by these
    /// exact names.
    /// </summary>
    static GameObject[] MakeAll(string name, int count, bool active = true) =>
        Enumerable.Range(0, count).Select(i => Make(name + "[" + i + "]", active)).ToArray();

    /// <summary>
    /// A new Objects list means the previous scene's objects get no more Update calls. Of the
    /// panels, only "Main" (index 0) starts active, and each name's position here is its index in
    /// Pnls.
    /// </summary>
    public static MainHan BuildMainMenu()
    {
        Objects = new List<GameObject>();
        var menu = Make("Menu").AddComponent<MainHan>();
        string[] panels = { "Main", "Settings", "LevelSelect", "Enemies", "Weapons", "Gun1", "Gun2", "Gun3", "Gun4", "Gun5", "Gun6", "NoMoney" };
        menu.Pnls = panels.Select((name, i) => Make(name, i == 0)).ToArray();
        menu.SeetingB = Make("SeetingB");
        menu.SeetingB.AddComponent<Animator>().enabled = false;
        menu.Next = MakeAll("Next", 5);
        menu.Lock = MakeAll("Lock", 5);
        menu.Amount = MakeAll("Amount", 5);
        menu.ratePnl = Make("ratePnl", false);
        menu.LaodingPnl = Make("LaodingPnl", false);
        menu.scor = MakeText("scor");
        menu.AudSrc = Make("Music").AddComponent<AudioSource>();
        var levels = Make("LevelSelection").AddComponent<LevelSelection>();
        levels.Lock2 = Make("Lock2");
        levels.Lock3 = Make("Lock3");
        levels.Lock4 = Make("Lock4");
        levels.Lock5 = Make("Lock5");
        levels.Lock6 = Make("Lock6");
        levels.Lock7 = Make("Lock7");
        levels.Lock8 = Make("Lock8");
        Enemy = Make("Enemy");
        Enemy.AddComponent<RotateEnemy>();
        // Set last, once the menu's fields are filled; Click resolves button names against this
        // object.
        Controller = menu;
        return menu;
    }

    public static gameplay BuildMiltry()
    {
        Objects = new List<GameObject>();
        var game = Make("Gameplay").AddComponent<gameplay>();
        // Panel order is Win, Lose, Pause, Controls, and only Controls starts active.
        game.Panels = new[] { Make("Win", false), Make("Lose", false), Make("Pause", false), Make("Controls") };
        game.button = MakeAll("button", 4);
        game.Level = MakeAll("Level", 9);
        game.time = MakeText("time");
        game.scor = MakeText("scor");
        game.scor2 = MakeText("scor2");
        game.scor3 = MakeText("scor3");
        game.scor4 = MakeText("scor4");
        game.killTxt = MakeText("killTxt");
        game.killTxt1 = MakeText("killTxt1");
        game.killTxt2 = MakeText("killTxt2");
        game.LaodingPnl = Make("LaodingPnl", false);
        game.ratePnl = Make("ratePnl", false);
        Enemy = null;
        Controller = game;
        return game;
    }

    /// <summary>
    /// Every MonoBehaviour on the object is asked, including Text, which has no such method and is
    /// skipped through the null check. The components are copied first so that a handler adding a
    /// component does not break the loop.
    /// </summary>
    static void Send(GameObject gameObject, string message)
    {
        foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
            behaviour.GetType().GetMethod(message, Messages, Type.EmptyTypes)?.Invoke(behaviour, null);
    }

    /// <summary>Builds the scene that the code last asked for, if any, and starts it.</summary>
    public static void LoadPending()
    {
        // Cleared before building, so a LoadScene called from a Start stays pending until the next
        // Frame or Click instead of being lost.
        var name = SceneManager.pending;
        if (name == null)
            return;
        SceneManager.pending = null;
        // Any other name, not only "Miltry", builds the mission scene.
        if (name == "MainMenu")
            BuildMainMenu();
        else
            BuildMiltry();
        // Start goes to inactive objects as well; the copy keeps objects made during Start out of
        // this pass.
        foreach (var gameObject in Objects.ToList())
            Send(gameObject, "Start");
    }

    public static void Load(string name)
    {
        SceneManager.LoadScene(name);
        LoadPending();
    }

    /// <summary>One frame of the given real length: Update on every active object's behaviours.</summary>
    public static void Frame(float seconds)
    {
        // Time.deltaTime is this value times timeScale, so with timeScale 0 behaviours see a zero
        // step.
        Time.unscaledDeltaTime = seconds;
        // Iterates a snapshot, and activeSelf is read when each object is reached, so an object
        // turned off earlier in the same frame is skipped. A LoadScene from an Update is built
        // only after the loop, by LoadPending.
        foreach (var gameObject in Objects.ToList())
            if (gameObject.activeSelf)
                Send(gameObject, "Update");
        LoadPending();
    }

    public static void Wait(float seconds)
    {
        // Frames are 0.1 s and their count is rounded: Wait(5.7f) runs 57 frames, Wait(0.3f) runs
        // 3, and Wait(0.04f) runs none.
        for (var i = 0; i < Math.Round(seconds / 0.1); i++)
            Frame(0.1f);
    }

    /// <summary>The click of a button: the controller's public method of that name.</summary>
    public static bool Click(string button)
    {
        // Only public, parameterless instance methods declared on the controller's own class count
        // as buttons, so inherited members are never clickable. The name match is case-sensitive.
        var method = Controller.GetType().GetMethod(button, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        if (method == null)
            return false;
        method.Invoke(Controller, null);
        // A button that loads a scene has that scene built and started before Click returns.
        LoadPending();
        return true;
    }

    /// <summary>
    /// A key never set reads 0, so the first kill stores 1.
    /// </summary>
    public static void Kill() => PlayerPrefs.SetInt("Count", PlayerPrefs.GetInt("Count") + 1);

    /// <summary>
    /// Nothing clamps the result; Hit(150) from 100 leaves -50.
    /// </summary>
    public static void Hit(float damage) => FPSPlayer.hitPoints -= damage;

    public static void Run(string line)
    {
        // Only spaces separate words, and runs of them are collapsed, so "  wait   2" works.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        var number = 0f;
        // "wait" and "hit" need exactly one number, parsed in the invariant culture so "0.5" reads
        // the same anywhere. Words after any other command are ignored, so "kill 3" kills once.
        var numbered = words[0] == "wait" || words[0] == "hit";
        if (numbered && (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number)))
            Console.WriteLine("missing or wrong number: " + line);
        else if (words[0] == "wait")
            Wait(number);
        else if (words[0] == "hit")
            Hit(number);
        else if (words[0] == "kill")
            Kill();
        else if (!Click(words[0]))
            Console.WriteLine("unknown button: " + words[0]);
    }

    public static void Show()
    {
        // Active objects and Text values are listed in creation order, texts as name=text.
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
        Console.WriteLine("active: " + string.Join(", ", Objects.Where(o => o.activeSelf).Select(o => o.name)));
        Console.WriteLine("texts: " + string.Join(", ", Objects.Select(o => o.GetComponent<Text>()).Where(t => t != null).Select(t => t.name + "=" + t.text)));
        if (Enemy != null)
            Console.WriteLine("enemy rotation: " + Enemy.transform.eulerAngles.y.ToString("0.#", CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Runs one command per input line until input ends, printing the state after each line.
    /// </summary>
    static void Main()
    {
        Load("MainMenu");
        Show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
            Show();
        }
    }
}
