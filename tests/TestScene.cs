/*
 * Provides the helpers every test class uses. Reset returns the game's statics and stores to their
 * starting values, Menu and Race load scenes through Engine, and the lookups find scene objects by
 * name. These statics are shared, so the assembly attribute disables parallel test runs to keep
 * tests from changing each other's state.
 */
using System;
using System.IO;
using System.Linq;
using Scripts.AutoControlScripts;
using Scripts.Commonscripts;
using Scripts.LevelScripts;
using UnityEngine;
using UnityEngine.Purchasing;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a fresh install, and loads the host's scenes as the game does.</summary>
static class TestScene
{
    public static void Reset()
    {
        PlayerPrefs.DeleteAll();
        // Clears only the per-match wallet values; the chained assignment sets all five to 0.
        Wallet.match_turbo = Wallet.match_coins = Wallet.match_fueltank = Wallet.current_pos = Wallet.current_match_win_coin = 0;
        Wallet.current_Time = 0;
        RaceStart.gamestart = RaceStart.pauseEnabled = RaceStart.GameScored = false;
        InputController.AccelerationIn = InputController.braking = InputController.ReverseIn = InputController.Turbo = false;
        InputController.TurnLeft = InputController.TurnRight = InputController.rightside = InputController.leftside = false;
        InputController.VerticalAxis = InputController.HorizontalAxis = 0;
        // Turns the crash sound back on, which the crash-sound assertions rely on.
        AudioManager_Car.crashsounOn_off = true;
        UnityPurchasing.approvesPurchasesInTests = false;
        Fb_login.curr_time = 0;
        Social.reported.Clear();
        Engine.errors.Clear();
    }

    public static void Menu()
    {
        Engine.Load(Scenes.Menu);
        // Runs two seconds after loading, so tests that touch the menu see it after its first
        // frames.
        Engine.Run(2);
    }

    /// <summary>
    /// Loads without running any frames, so each test decides how much time passes.
    /// </summary>
    public static void Race() { Engine.Load(Scenes.Race); }

    /// <summary>An object of the scene, active or not.</summary>
    public static GameObject Obj(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

    /// <summary>
    /// For an unknown name Obj returns null, so this throws instead of returning a default.
    /// </summary>
    public static T Get<T>(string name) => Obj(name).GetComponent<T>();

    public static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;

    public static string State(string name) => Get<Animator>(name).state;

    /// <summary>
    /// Reads whether emission is enabled rather than whether the system is playing.
    /// </summary>
    public static bool Emitting(string name) => Get<ParticleSystem>(name).emission.enabled;

    public static void Touch(Vector2 pixel)
    {
        Input.TouchAt(pixel.x, pixel.y);
        Engine.Frame();
    }

    /// <summary>What the game prints on the console while it acts.</summary>
    public static string Console(Action act)
    {
        // Restores the previous writer in finally, so a throwing action cannot leave the console
        // redirected.
        var old = System.Console.Out;
        var output = new StringWriter();
        System.Console.SetOut(output);
        try { act(); }
        finally { System.Console.SetOut(old); }
        return output.ToString();
    }
}
