using Scripts.AutoControlScripts;
using Scripts.Commonscripts;
using Scripts.LevelScripts;
using UnityEngine;
using UnityEngine.Purchasing;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a fresh install: no saved progress, no race state.</summary>
static class TestScene
{
    public static void Reset()
    {
        PlayerPrefs.DeleteAll();
        Wallet.match_turbo = Wallet.match_coins = Wallet.match_fueltank = Wallet.current_pos = Wallet.current_match_win_coin = 0;
        Wallet.current_Time = 0;
        RaceStart.gamestart = RaceStart.pauseEnabled = RaceStart.GameScored = false;
        InputController.AccelerationIn = InputController.braking = InputController.ReverseIn = InputController.Turbo = false;
        InputController.TurnLeft = InputController.TurnRight = InputController.rightside = InputController.leftside = false;
        InputController.VerticalAxis = InputController.HorizontalAxis = 0;
        AudioManager_Car.crashsounOn_off = true;
        UnityPurchasing.approvesPurchasesInTests = false;
        Social.reported.Clear();
        Engine.errors.Clear();
    }

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
