/*
 * Drives the menu scene through its game scripts and checks what the player would see: texts,
 * animator states, active panels, sprites, materials, audio sources and stored settings. Each test
 * starts from TestScene's Reset and Menu and calls the scripts' button and touch handlers
 * directly. Time is advanced with Engine.Run or Engine.Frame wherever a script acts after a delay
 * or in Update. Calling Menu a second time inside a test checks that stored choices come back when
 * the menu starts again.
 */
using Scripts.Commonscripts;
using Scripts.MenuControlerCS;
using Scripts.MenuControllerCS;
using Scripts.StoreAndRetrive;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static TestScene;

public class MenuTests
{
    /// <summary>
    /// Each access looks the script up again by the name of the object holding it, so these still
    /// work after a test calls Menu a second time.
    /// </summary>
    static MainCountryselect Map => Get<MainCountryselect>("MainCountryselect");
    static AutoSelection Garage => Get<AutoSelection>("AutoSelection");
    static AudioManager_Car Sound => Get<AudioManager_Car>("AudiomanagerController");
    static Vector3 Camera => Obj("MainCamera").transform.position;

    /// <summary>
    /// xUnit makes a new MenuTests for each test, so Reset and Menu run before every one of them.
    /// </summary>
    public MenuTests()
    {
        Reset();
        Menu();
    }

    /// <summary>
    /// Stepping from India: Next shows china, then two Privous calls pass India and wrap to
    /// colombia, and Next from colombia wraps back to India. The lock panel plays unlock_msg for a
    /// locked country and unlock_msg_out again for India.
    /// </summary>
    [Fact]
    public void Countries_step_in_map_order_wrap_show_their_lock_and_zoom_out()
    {
        Assert.Equal("<<   India   >>", Text("Country_name_txt"));
        Map.NextCountry();
        Assert.Equal("<<   china   >>", Text("Country_name_txt"));
        Assert.Equal("unlock_msg", State("lock_ani"));
        Assert.Equal("900", Text("unlock_amount"));
        // 1.5 s is 75 frames of 0.02 s, enough for the camera's move toward china to settle
        // between x 990 and 1000.
        Engine.Run(1.5f);
        Assert.InRange(Camera.x, 990, 1000);

        Map.Privous_country();
        Map.Privous_country();
        Assert.Equal("<<   colombia   >>", Text("Country_name_txt"));
        Assert.Equal("8000", Text("unlock_amount"));
        Map.NextCountry();
        Assert.Equal("<<   India   >>", Text("Country_name_txt"));
        Assert.Equal("unlock_msg_out", State("lock_ani"));

        Map.ZoomOut();
        Engine.Run(2);
        Assert.Equal("", Text("Country_name_txt"));
        Assert.InRange(Camera.z, -20, -19.9f);
    }

    [Fact]
    public void A_touched_city_fills_the_track_panel_from_its_details_and_progress()
    {
        LockUnlockCountry.pos_Bangalore = 2;
        LockUnlockCountry.time_Bangalore = 83.456f;
        LockUnlockCountry.lu_Bangalore = 214;
        Touch(Scenes.CityPixel(0));
        Assert.True(Obj("Trackselectionpanel").activeSelf);
        Assert.Equal("Bangalore", Text("state_name_txt"));
        Assert.Equal("2", Text("lap_text"));
        Assert.Equal("1.50 miles", Text("miles_text"));
        Assert.Equal("214", Text("coin_text"));
        // 83.456 s is 1 minute, 23 seconds and 45 hundredths, shown two digits each as 01"23"45.
        Assert.Equal("01\"23\"45", Text("besttime_text"));
        Assert.Equal("2", Text("pos_text"));
        Assert.Equal("cup_silver", Get<Image>("winning_img").sprite.name);
        Assert.Equal("Bangalore", SetAndGetSelected.selected_state_name);

        // 83.045 keeps its leading zero (04), and 83.9997 is cut to 99 rather than rounded up to
        // 01"24"00.
        LockUnlockCountry.time_Bangalore = 83.045f;
        Touch(Scenes.CityPixel(0));
        Assert.Equal("01\"23\"04", Text("besttime_text"));
        LockUnlockCountry.time_Bangalore = 83.9997f;
        Touch(Scenes.CityPixel(0));
        Assert.Equal("01\"23\"99", Text("besttime_text"));
    }

    /// <summary>
    /// Touching empty screen at (700, 700) leaves the panel name empty, and a city never raced
    /// shows dashes and cup_none. Locked city 1 shows its price of 400 while the panel keeps
    /// Bangalore, and shows Delhi only once Delhi's flag is stored.
    /// </summary>
    [Fact]
    public void A_city_never_raced_shows_dashes_a_locked_one_its_price_until_Ok_and_empty_screen_nothing()
    {
        Touch(new Vector2(700, 700));
        Assert.Equal("", Text("state_name_txt"));
        Touch(Scenes.CityPixel(0));
        Assert.Equal("--/--/--", Text("besttime_text"));
        Assert.Equal("--", Text("pos_text"));
        Assert.Equal("cup_none", Get<Image>("winning_img").sprite.name);

        Touch(Scenes.CityPixel(1));
        Assert.Equal("unlock_msg", State("lock_ani"));
        Assert.Equal("400", Text("unlock_amount"));
        Assert.Equal("Bangalore", Text("state_name_txt"));
        Map.Ok_lock();
        Assert.Equal("unlock_msg_out", State("lock_ani"));
        SetAndGetAutoData.setBoolean("Delhi", true);
        Touch(Scenes.CityPixel(1));
        Assert.Equal("Delhi", Text("state_name_txt"));
    }

    /// <summary>
    /// After Autoselected_panel_ani_in, the track panel is hidden between 0.68 s and 0.72 s, which
    /// is 34 to 36 frames. controll_bg_Out switches its animator only between 0.98 s and 1.00 s.
    /// </summary>
    [Fact]
    public void Panels_play_their_animations_with_their_delays()
    {
        Map.Trackpanel_ani_in();
        Assert.True(Obj("Trackselectionpanel").activeSelf);
        Assert.Equal("TrackpanelIn", State("track_panel_middle"));
        Map.Autoselected_panel_ani_in();
        Assert.Equal("Autoselect_ani_in", State("auto_select_panel"));
        Assert.Equal("headOut", State("track_panel_Head"));
        Engine.Run(0.68f);
        Assert.True(Obj("Trackselectionpanel").activeSelf);
        Engine.Run(0.04f);
        Assert.False(Obj("Trackselectionpanel").activeSelf);
        Map.Autoselected_panel_ani_out();
        Assert.Equal("Autoselect_ani_out", State("auto_select_panel"));
        Assert.True(Obj("Trackselectionpanel").activeSelf);

        Map.Autoselected_panel_ani_in();
        Map.Autoselection_out_control_in();
        Assert.Equal("Autoselect_ani_in", State("auto_select_panel"));
        Engine.Run(0.1f);
        Assert.Equal("Autoselect_ani_out", State("auto_select_panel"));
        Map.controll_bg_In();
        Assert.Equal("controll_bg_ani", State("Controll_bg_ani"));
        Map.controll_bg_Out();
        Engine.Run(0.98f);
        Assert.Equal("controll_bg_ani", State("Controll_bg_ani"));
        Engine.Run(0.02f);
        Assert.Equal("controll_bg_ani_out", State("Controll_bg_ani"));
    }

    /// <summary>
    /// Press marks the key down only for the next Frame, where Update reads it. The handler is
    /// removed again because Application.quitting is static and would otherwise outlive the test.
    /// </summary>
    [Fact]
    public void Escape_opens_the_exit_dialog_No_closes_it_Yes_quits()
    {
        Input.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.True(Obj("ExitPanel").activeSelf);
        Map.ExitNo();
        Assert.False(Obj("ExitPanel").activeSelf);
        bool quit = false;
        System.Action quitting = () => quit = true;
        Application.quitting += quitting;
        Map.ExitYes();
        Application.quitting -= quitting;
        Assert.True(quit);
    }

    /// <summary>
    /// Next shows Jet Black, locked at 1.99, with the selected id still 0. Two steps back then wrap
    /// to Lucky Bullet. Once its flag is stored, it shows unlocked, becomes id 9, and is still worn
    /// after the menu loads again.
    /// </summary>
    [Fact]
    public void Bikes_browse_with_wrap_and_only_an_owned_bike_is_saved_and_worn_next_time()
    {
        Garage.nextAuto();
        Assert.Equal("Jet Black", Text("Autoname_txt"));
        Assert.Equal("130 mph", Text("Top_speed_txt"));
        Assert.Equal("4.75 s", Text("Acce_txt"));
        // Bar fills are compared to three decimal places.
        Assert.Equal(0.35f, Get<Image>("red_bar1").fillAmount, 3);
        Assert.Equal(0.72f, Get<Image>("blue_bar5").fillAmount, 3);
        Assert.Equal("Jet Black_mat", Get<Renderer>("Auto_body").material.name);
        Assert.True(Obj("lock_img").activeSelf && Obj("Buy_btn").activeSelf);
        Assert.Equal("1.99", Text("doller_amount"));
        Assert.Equal(0, SetAndGetSelected.selected_Auto_id);

        Garage.previousAuto();
        Garage.previousAuto();
        Assert.Equal("Lucky Bullet", Text("Autoname_txt"));
        SetAndGetAutoData.setBoolean("Lucky Bullet", true);
        Garage.Get_selected_Auto_Details();
        Assert.False(Obj("lock_img").activeSelf || Obj("doller_amount").activeSelf || Obj("Buy_btn").activeSelf);
        Assert.Equal(9, SetAndGetSelected.selected_Auto_id);

        Menu();
        Assert.Equal("Lucky Bullet_mat", Get<Renderer>("Auto_hand_bar").material.name);
    }

    /// <summary>
    /// Purchases are declined unless approvesPurchasesInTests is set, so the failure appears only
    /// in the printed message, and the bike stays locked.
    /// </summary>
    [Fact]
    public void An_unpaid_purchase_leaves_the_bike_locked()
    {
        Garage.nextAuto();
        var said = Console(() => Garage.Buy_this_Auto());
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'jet_black', PurchaseFailureReason: PaymentDeclined", said);
        Garage.Get_selected_Auto_Details();
        Assert.False(SetAndGetAutoData.getBoolean("Jet Black"));
        Assert.True(Obj("lock_img").activeSelf);
    }

    /// <summary>
    /// With approval on, buying before any bike is shown stores only the "Lucky" key among
    /// vjProductID. Two Next calls then reach Blood Shot, id 2, which the purchase unlocks.
    /// </summary>
    [Fact]
    public void An_approved_purchase_owns_the_shown_bike_and_nothing_is_bought_before_one_is_shown()
    {
        UnityPurchasing.approvesPurchasesInTests = true;
        Garage.Buy_this_Auto();
        foreach (var bike in Purchase.vjProductID)
        {
            Assert.Equal(bike == "Lucky", SetAndGetAutoData.getBoolean(bike));
        }
        Garage.nextAuto();
        Garage.nextAuto();
        Garage.Buy_this_Auto();
        Assert.True(SetAndGetAutoData.getBoolean("Blood Shot"));
        Garage.Get_selected_Auto_Details();
        Assert.False(Obj("lock_img").activeSelf);
        Assert.Equal(2, SetAndGetSelected.selected_Auto_id);
    }

    /// <summary>
    /// Each declined product id appears in its printed failure message, and restore is refused on
    /// LinuxPlayer, the stub's fixed platform. Once purchases are approved, Buyaddremovepermanent
    /// stores "adds".
    /// </summary>
    [Fact]
    public void Store_purchases_fail_unpaid_the_approved_ad_removal_is_stored_and_restore_is_unsupported()
    {
        var store = Get<Purchase>("purchaseHere");
        var said = Console(() =>
        {
            store.BuyNonConsumable();
            store.BuySubscription();
            store.Buyaddremove();
            store.RestorePurchases();
        });
        Assert.Contains("Product: 'nonconsumable', PurchaseFailureReason: PaymentDeclined", said);
        Assert.Contains("Product: 'com.aldelia.AutoRace', PurchaseFailureReason: PaymentDeclined", said);
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer", said);
        Assert.False(SetAndGetAutoData.getBoolean("adds"));

        UnityPurchasing.approvesPurchasesInTests = true;
        store.Buyaddremovepermanent();
        Assert.True(SetAndGetAutoData.getBoolean("adds"));
    }

    /// <summary>
    /// Schemes 1 and 2 turn on auto acceleration, only scheme 3 turns on tilt, and scheme 0 turns
    /// on neither. The scheme number itself is stored as gamepadtype.
    /// </summary>
    [Theory]
    [InlineData(0, false, false)]
    [InlineData(1, true, false)]
    [InlineData(2, true, false)]
    [InlineData(3, false, true)]
    public void A_control_scheme_is_stored_with_its_auto_acceleration_and_tilt(int scheme, bool autoAccel, bool tilt)
    {
        var controls = Get<AutoMenuControllerMain>("AutoMenuControllerMain");
        controls.ChangeTheController(scheme);
        Assert.Equal(scheme, SetAndGetAutoData.gamepadtype);
        Assert.Equal(autoAccel, SetAndGetAutoData.getBoolean("AutoAccel"));
        Assert.Equal(tilt, controls.tiltMove);
    }

    /// <summary>
    /// Scheme 7 is ignored, leaving 1 stored. Setting gamepadtype to 3 before Menu shows that the
    /// menu reapplies the stored scheme when it starts: auto acceleration off, tilt on.
    /// </summary>
    [Fact]
    public void An_unknown_scheme_changes_nothing_stored_and_the_stored_one_is_reapplied_when_the_menu_starts()
    {
        var controls = Get<AutoMenuControllerMain>("AutoMenuControllerMain");
        controls.ChangeTheController(1);
        controls.ChangeTheController(7);
        Assert.Equal(1, SetAndGetAutoData.gamepadtype);
        Assert.True(SetAndGetAutoData.getBoolean("AutoAccel"));

        SetAndGetAutoData.gamepadtype = 3;
        Menu();
        Assert.False(SetAndGetAutoData.getBoolean("AutoAccel"));
        Assert.True(Get<AutoMenuControllerMain>("AutoMenuControllerMain").tiltMove);
    }

    /// <summary>
    /// Slider values show as whole percents cut down, so 0.456 shows 45 and 0.3 shows 30. The
    /// master slider sets the crash sound, the engine slider the engine sound and the music slider
    /// the menu music. After a reload, the stored music value also reaches the race music.
    /// </summary>
    [Fact]
    public void Sliders_store_show_and_set_the_volume_and_come_back_on_the_next_menu()
    {
        Get<Slider>("volume_range").value = 0.456f;
        Get<Slider>("Engine_range").value = 0.5f;
        Get<Slider>("music_range").value = 0.3f;
        Assert.Equal(0.456f, Wallet.Game_volume);
        Assert.Equal("45", Text("volume_txt"));
        Assert.Equal(0.456f, Get<AudioSource>("crashesound").volume);
        Assert.Equal(0.5f, Get<AudioSource>("Enginesound").volume);
        Assert.Equal(0.3f, Get<AudioSource>("Menubackgroundmusic").volume);

        Menu();
        Assert.Equal(0.456f, Get<Slider>("volume_range").value);
        Assert.Equal("30", Text("music_txt"));
        Assert.Equal(0.3f, Get<AudioSource>("Playbackgroundmusic").volume);
    }

    /// <summary>
    /// A stored master volume of 0 counts as nothing stored: after Menu the music slider is back at
    /// 1 and the volume text reads 100, ignoring the stored 0.3.
    /// </summary>
    [Fact]
    public void A_stored_master_volume_of_zero_keeps_the_scene_defaults()
    {
        Get<Slider>("music_range").value = 0.3f;
        Get<Slider>("volume_range").value = 0;
        Menu();
        Assert.Equal(1, Get<Slider>("music_range").value);
        Assert.Equal("100", Text("volume_txt"));
    }

    /// <summary>
    /// Pausing pauses the engine sound and keeps the crash sound from playing. Resuming restarts
    /// the engine but leaves the menu music neither playing nor paused. stop_All_sound stops the
    /// engine, crash and race music.
    /// </summary>
    [Fact]
    public void Sounds_play_pause_muting_crashes_resume_and_stop()
    {
        Sound.MenuBackgroundPlay();
        Sound.MenuButtonClickPlay();
        Sound.Coin_collect();
        Sound.fuel_collect();
        Sound.turbo_collect();
        Sound.AutoEngineSoundPlay();
        Sound.BackgroundonPlay();
        foreach (var source in new[] { "Menubackgroundmusic", "ButtonSound", "coinSound", "fuelSound", "turboSound", "Enginesound", "Playbackgroundmusic" })
        {
            Assert.True(Get<AudioSource>(source).isPlaying, source);
        }

        Sound.Pause_All_sound();
        Assert.True(Get<AudioSource>("Enginesound").paused);
        Sound.AutoCrashSound();
        Assert.False(Get<AudioSource>("crashesound").isPlaying);

        Sound.Resume_All_sound();
        Assert.True(Get<AudioSource>("Enginesound").isPlaying);
        Assert.False(Get<AudioSource>("Menubackgroundmusic").isPlaying || Get<AudioSource>("Menubackgroundmusic").paused);
        Sound.AutoCrashSound();
        Assert.True(Get<AudioSource>("crashesound").isPlaying);

        Sound.stop_All_sound();
        Assert.False(Get<AudioSource>("Enginesound").isPlaying || Get<AudioSource>("crashesound").isPlaying || Get<AudioSource>("Playbackgroundmusic").isPlaying);
    }
}
