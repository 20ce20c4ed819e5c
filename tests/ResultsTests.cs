/*
 * Checks the end-of-race flow of WinandOvermenu. The first panel shows place, time, track and
 * racer and passes a time to Fb_login. The second panel counts rewards up into the wallet and
 * records progress. The constructor resets state and selects India and Bangalore, which the reward
 * and unlock checks depend on.
 */
using Scripts.MenuControlerCS;
using Scripts.StoreAndRetrive;
using UnityEngine;
using Xunit;
using static TestScene;

public class ResultsTests
{
    static WinandOvermenu Results => Get<WinandOvermenu>("WinandOvermenu");

    public ResultsTests()
    {
        Reset();
        SetAndGetSelected.selected_country_name = "India";
        SetAndGetSelected.selected_state_name = "Bangalore";
    }

    /// <summary>
    /// Loads a race, fills the Wallet's match values as a finished race would, and opens the reward
    /// panel.
    /// </summary>
    static void Finish(int place, float time, int coins, int tanks)
    {
        Race();
        Wallet.current_pos = place;
        Wallet.current_Time = time;
        Wallet.match_coins = coins;
        Wallet.match_fueltank = tanks;
        Results.secondwinning_panel_In();
        // Ten seconds lets the count-up animations finish before anything is asserted.
        Engine.Run(10);
    }

    [Fact]
    public void The_result_panel_shows_the_race_and_hands_the_better_time_to_Fb_login()
    {
        Wallet.Raceer_name = "Ace";
        Race();
        // Captures console output; with no signed-in user the game prints that fact.
        var said = Console(() => Results.first_win_panel(1, 83.456f, "Bangalore"));
        Assert.Equal("1", Text("pos_txt"));
        // 83.456 seconds shows as 1"23"45 (minutes, seconds, hundredths). Hundredths are cut, not
        // rounded: 83.9997 shows 1"23"99.
        Assert.Equal("1\"23\"45", Text("best_time_txt"));
        Assert.Equal("Bangalore", Text("Track_name_txt"));
        Assert.Equal("Ace", Text("Raceer_name"));
        Assert.Equal(83.456f, Fb_login.curr_time);
        Assert.Contains("no user is signed in", said);
        Assert.Equal("cup_out", State("cup_ani"));
        // The panel animations chain in order: the place shows by 0.3 seconds, the panel by 2.3
        // and the content by 2.5.
        Engine.Run(0.3f);
        Assert.Equal("user_pos_ani", State("pos_ani"));
        Engine.Run(2);
        Assert.Equal("win_panel_in", State("pos_panel_ani"));
        Engine.Run(0.2f);
        Assert.Equal("win_panel_content_ani_in", State("content_panel_ani"));

        Results.firstwiniing_content_panel_Out();
        Assert.Equal("win_panel_out", State("pos_panel_ani"));
        Results.firstwiniing_content_panel_In_again();
        Assert.Equal("win_panel_in_again", State("pos_panel_ani"));
        Assert.Equal("TopOut", State("ScoreDetails_ani"));

        Results.first_win_panel(2, 83.045f, "Bangalore");
        Assert.Equal("1\"23\"04", Text("best_time_txt"));
        Assert.Equal("1\"23\"04", Text("best_conntent_txt"));
        Results.first_win_panel(2, 83.9997f, "Bangalore");
        Assert.Equal("1\"23\"99", Text("best_time_txt"));

        // The stored best of 80 beats the new 90, so Fb_login receives the lower of the two times.
        LockUnlockCountry.time_Bangalore = 80;
        Results.first_win_panel(2, 90, "Bangalore");
        Assert.Equal(80, Fb_login.curr_time);
    }

    [Fact]
    public void Rewards_count_up_once_and_progress_unlocks_Delhi_on_the_second_race()
    {
        // Coins break down as 150 for first place, 40 collected and 24 for 12 tanks, 214 in all.
        // That is below 400, so Delhi stays locked.
        Finish(1, 83.456f, 40, 12);
        Assert.Equal("150/150", Text("Coins1"));
        Assert.Equal("40", Text("Coins2"));
        Assert.Equal("24", Text("Coins3"));
        Assert.Equal("214", Text("TotalMatchCoin"));
        Assert.Equal("+214", Text("add_coin_to_main"));
        Assert.Equal("214", Text("TotalCoins"));
        Assert.Equal(214, Wallet.totlal_coins);
        Assert.False(Obj("NewRecord_panel").activeSelf);
        Assert.False(Obj("duplic_Buttons1").activeSelf);
        Assert.False(SetAndGetAutoData.getBoolean("Delhi"));
        Assert.Contains(Social.reported, a => a.id == "ACHIEVEMENT_ID_01");

        // Opening the panel again must not pay the reward twice.
        Results.secondwinning_panel_In();
        Engine.Run(10);
        Assert.Equal(214, Wallet.totlal_coins);

        // A faster time shows the record panel. The race adds 186, bringing the wallet to exactly
        // 400 and unlocking Delhi.
        Finish(1, 80, 100, 20);
        Assert.True(Obj("NewRecord_panel").activeSelf);
        Assert.Equal("+186", Text("add_coin_to_main"));
        Assert.Equal(400, Wallet.totlal_coins);
        Assert.True(SetAndGetAutoData.getBoolean("Delhi"));

        // The menu's first city reads back the stored best time with two-digit minutes and the
        // stored place.
        Menu();
        Touch(Scenes.CityPixel(0));
        Assert.Equal("01\"20\"00", Text("besttime_text"));
        Assert.Equal("1", Text("pos_text"));
    }

    [Fact]
    public void A_worse_race_keeps_the_best_time_and_place_and_the_record()
    {
        // A worse second race keeps time 80 and place 1 and leaves the record value at the first
        // race's 214. It shows the pos_other sprite for fourth.
        Finish(1, 80, 40, 12);
        Finish(4, 95, 0, 0);
        Assert.Equal(80, LockUnlockCountry.get_Besttime("Bangalore"));
        Assert.Equal(1, LockUnlockCountry.get_position("Bangalore"));
        Assert.Equal(214, PlayerPrefs.GetInt("New_RecBangalore"));
        Assert.Equal("pos_other", Get<UnityEngine.UI.Image>("pos_Image").sprite.name);
        Assert.False(Obj("NewRecord_panel").activeSelf);
    }

    [Fact]
    public void The_achievements_UI_lists_what_the_wallet_has_reached()
    {
        Race();
        // At 950 coins, achievements 01 to 03 report 100% and 04 is not listed.
        Wallet.totlal_coins = 950;
        LockUnlockCountry.AchiveUpdate();
        var said = Console(() => Results.achieve());
        Assert.Contains("ACHIEVEMENT_ID_01 100%", said);
        Assert.Contains("ACHIEVEMENT_ID_02 100%", said);
        Assert.Contains("ACHIEVEMENT_ID_03 100%", said);
        Assert.DoesNotContain("ACHIEVEMENT_ID_04", said);
    }
}
