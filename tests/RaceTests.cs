/*
 * Drives one race scene through the simulated Engine and checks how the player's InputController,
 * camera, fuel gauge, turbo and collision handlers respond. Each test's constructor resets state
 * and loads the race, so every test starts on a fresh scene. Inputs come from the controller's
 * button methods or from Input.Press. Engine.Frame and Engine.Run advance time, and Engine.Contact
 * fires a collision between two named objects. The assertions then read named objects through the
 * TestScene helpers.
 */
using System.Linq;
using Scripts.AutoControlScripts;
using Scripts.Commonscripts;
using Scripts.LevelScripts;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestScene;

public class RaceTests
{
    static InputController Bike => Get<InputController>("PlayerAuto");
    /// <summary>
    /// Scales the rigidbody's velocity magnitude by 0.7, so the limits asserted below, such as the
    /// off-road floor near 20, are in this unit.
    /// </summary>
    static float Speed => Get<Rigidbody>("PlayerAuto").velocity.magnitude * 0.7f;
    static WheelCollider Wheel(string name) => Get<WheelCollider>(name);
    /// <summary>
    /// Euler angles come back in 0..360. Values above 180 are shifted down, so 260 becomes -100 and
    /// fits the needle's -101..-99 range.
    /// </summary>
    static float Signed(float angle) => angle > 180 ? angle - 360 : angle;

    public RaceTests()
    {
        Reset();
        Race();
    }

    [Fact]
    public void Throttle_reaches_MaxSpeed_and_drives_the_dials_wheels_and_steering()
    {
        // After three seconds of throttle the speed text reads 100, the needle sits near -100
        // degrees, the engine pitch is about 1.8 and the rear motor torque is 30.
        Bike.AccelerationUP();
        Engine.Run(3);
        Assert.Equal("100", Text("SpeedTxt"));
        Assert.InRange(Signed(Obj("meter_needle").transform.eulerAngles.z), -101, -99);
        Assert.InRange(Get<AudioSource>("Engine_sound").pitch, 1.79f, 1.81f);
        Assert.Equal(30, Wheel("BackwheelCol_R").motorTorque);

        // Turning left at full speed steers only about 10 degrees and lowers the centre of mass to
        // -0.95.
        Bike.TurnLeftUP();
        Engine.Frame();
        Assert.InRange(Wheel("FrontwheelCol").steerAngle, -10.5f, -9.5f);
        Assert.Equal(-0.95f, Get<Rigidbody>("PlayerAuto").centerOfMass.y);
        // Releasing steering and throttle zeroes the steer angle, restores the centre of mass to
        // -0.25 and sets brake torque 60 on all five wheel colliders.
        Bike.TurnLRDown();
        Bike.AccelerationDown();
        Engine.Frame();
        Assert.Equal(0, Wheel("FrontwheelCol").steerAngle);
        Assert.Equal(-0.25f, Get<Rigidbody>("PlayerAuto").centerOfMass.y);
        Assert.All(new[] { "FrontwheelCol", "FrontwheelCol1", "FrontwheelCol2", "BackwheelCol_L", "BackwheelCol_R" }, w => Assert.Equal(60, Wheel(w).brakeTorque));

        // Reverse drives the rear wheels with a negative torque of -30.
        Bike.ReverseUP();
        Engine.Frame();
        Assert.Equal(-30, Wheel("BackwheelCol_L").motorTorque);
    }

    [Fact]
    public void Steering_at_rest_turns_the_front_wheels_by_DAmax()
    {
        // At rest the steer angle reaches 40, well above the roughly 10 degrees allowed at full
        // speed.
        Bike.TurnRightUp();
        Engine.Frame();
        Assert.Equal(40, Wheel("FrontwheelCol2").steerAngle);
    }

    [Fact]
    public void Off_road_slows_the_bike_above_20_and_the_road_clears_the_side_flags()
    {
        Bike.AccelerationUP();
        Engine.Run(3);
        Bike.AccelerationDown();
        // Coasting onto bg_roadCollider slows the bike to 60..70 within one second. After three
        // more seconds it settles between 19 and 20, so the off-road slowing stops near 20.
        Engine.Contact(Obj("FrontwheelCol"), Obj("bg_roadCollider"));
        Engine.Run(1);
        Assert.InRange(Speed, 60, 70);
        Engine.Run(3);
        Assert.InRange(Speed, 19, 20.01f);

        // The flag is set by hand, and a wheel touching a road object clears it within a frame.
        InputController.rightside = true;
        Engine.Contact(Obj("FrontwheelCol"), Obj("roadA_bangbgv01"));
        Engine.Frame();
        Assert.False(InputController.rightside);
    }

    [Fact]
    public void Braking_draws_trails_with_smoke_and_brake_light_then_leaves_them_for_five_seconds()
    {
        Bike.AccelerationUP();
        Engine.Run(1);
        Bike.AccelerationDown();
        float before = Speed;
        // Braking for 0.2 seconds after a one-second run adds one trail under each marker, turns
        // on smoke and the backlight, and cuts speed by more than 10.
        Bike.BrakingUP();
        Engine.Run(0.2f);
        Assert.Equal(1, Obj("tireSkidMarkL").transform.childCount);
        Assert.Equal(1, Obj("tireSkidMarkR").transform.childCount);
        Assert.True(Emitting("smokeL") && Emitting("smokeR"));
        Assert.True(Obj("backlight").activeSelf);
        Assert.True(Speed < before - 10);

        // Releasing takes effect at once. The markers lose their children, but two skidMark(Clone)
        // objects stay in the scene until five seconds pass.
        Bike.BrakingDown();
        Assert.Equal(0, Obj("tireSkidMarkL").transform.childCount);
        Assert.False(Emitting("smokeL") || Emitting("smokeR"));
        Assert.False(Obj("backlight").activeSelf);
        Assert.Equal(2, Engine.Objects.Count(o => o.name == "skidMark(Clone)"));
        Engine.Run(5);
        Assert.Equal(0, Engine.Objects.Count(o => o.name == "skidMark(Clone)"));
    }

    [Fact]
    public void A_fast_turn_marks_and_lifts_only_the_outer_tyre_and_Space_marks_without_smoke()
    {
        Bike.AccelerationUP();
        Engine.Run(3);
        // A fast left turn with braking puts a trail only under the right marker, the outer tyre
        // in this turn.
        Bike.TurnLeftUP();
        Bike.BrakingUP();
        Assert.Equal(0, Obj("tireSkidMarkL").transform.childCount);
        Assert.Equal(1, Obj("tireSkidMarkR").transform.childCount);
        Bike.TurnLRDown();
        Bike.BrakingDown();
        Assert.Equal(0, Obj("tireSkidMarkR").transform.childCount);

        // The Space key lays a trail on the left without smoke, and releasing it clears the trail
        // on the next frame.
        Input.Press(KeyCode.Space);
        Engine.Frame();
        Assert.Equal(1, Obj("tireSkidMarkL").transform.childCount);
        Assert.False(Emitting("smokeL"));
        Input.Release(KeyCode.Space);
        Engine.Frame();
        Assert.Equal(0, Obj("tireSkidMarkL").transform.childCount);
    }

    [Fact]
    public void Turbo_spends_a_charge_for_two_seconds_the_HUD_fades_at_none_and_a_restart_ends_it()
    {
        // Reset leaves match_turbo at 0, so the race load is what grants the three charges.
        Assert.Equal(3, Wallet.match_turbo);
        Bike.TurboUp();
        Assert.True(Emitting("turboeffect") && Emitting("turbo_Silencer_effect"));
        // One second in, two charges remain and speed is 18..21. By 2.1 seconds the turbo flag and
        // both effects are off.
        Engine.Run(1);
        Assert.Equal("2", Text("turbo_text"));
        Assert.InRange(Speed, 18, 21);
        Engine.Run(1.1f);
        Assert.False(InputController.Turbo);
        Assert.False(Emitting("turboeffect") || Emitting("turbo_Silencer_effect"));

        // Two presses in a row take the count from 2 to 0. With no charges left the button alpha
        // becomes 30 and another press starts nothing.
        Bike.TurboUp();
        Bike.TurboUp();
        Engine.Run(2.1f);
        Assert.Equal(30, Get<Image>("turbo_btn").color.a);
        Assert.Equal("0", Text("turbo_text"));
        Bike.TurboUp();
        Assert.False(InputController.Turbo);
        Assert.Equal(0, Wallet.match_turbo);

        // Loading the race again clears active turbo and braking and leaves the bike at rest.
        Wallet.match_turbo = 1;
        Bike.TurboUp();
        Bike.BrakingUP();
        Race();
        Engine.Run(2.1f);
        Assert.False(InputController.Turbo || InputController.braking);
        Assert.Equal(0, Speed);
    }

    [Fact]
    public void Fuel_runs_low_then_out_and_the_panel_opens_once()
    {
        var gauge = Get<Image>("fuellevel");
        // One second of running drops the gauge to 0.97..0.98.
        Engine.Run(1);
        Assert.InRange(gauge.fillAmount, 0.97f, 0.98f);
        // At 0.19 the warning reads Fuel Low and grows above scale 1 within 0.1 seconds.
        gauge.fillAmount = 0.19f;
        Engine.Run(0.1f);
        Assert.Equal("Fuel Low", Text("fuel_message"));
        Assert.True(Obj("fuel_message").transform.localScale.x > 1);

        Bike.AccelerationUP();
        // A nearly empty gauge switches the message and drops acceleration input in a single
        // frame.
        gauge.fillAmount = 0.0001f;
        Engine.Frame();
        Assert.Equal("Out of fuel", Text("fuel_message"));
        Assert.False(InputController.AccelerationIn);

        // The panel only opens once no turbo is left and the bike has stopped. The tank image
        // stays full for 0.8 seconds and has started emptying by one second.
        Wallet.match_turbo = 0;
        Get<Rigidbody>("PlayerAuto").velocity = Vector3.zero;
        Engine.Frame();
        Assert.True(Obj("Out_fuel_panel").activeSelf);
        Assert.Equal("out_fuel_tank_ani_in", State("out_of_fuel_ani"));
        Engine.Run(0.8f);
        Assert.Equal(1, Get<Image>("fuel_Tank_img").fillAmount);
        Engine.Run(0.2f);
        Assert.True(Get<Image>("fuel_Tank_img").fillAmount < 1);
        // After the panel is closed by hand it stays closed, so it opens only once.
        Obj("Out_fuel_panel").SetActive(false);
        Engine.Run(0.5f);
        Assert.False(Obj("Out_fuel_panel").activeSelf);
    }

    [Fact]
    public void Nothing_drains_while_paused()
    {
        float before = Get<Image>("fuellevel").fillAmount;
        // With pauseEnabled set, two seconds pass without any fuel drain.
        RaceStart.pauseEnabled = true;
        Engine.Run(2);
        Assert.Equal(before, Get<Image>("fuellevel").fillAmount);
    }

    [Fact]
    public void The_L_key_plays_the_power_hit()
    {
        Assert.False(Get<ParticleSystem>("PowerHit1").isPlaying);
        Input.Press(KeyCode.L);
        Engine.Frame();
        Assert.True(Get<ParticleSystem>("PowerHit1").isPlaying);
    }

    [Fact]
    public void The_camera_view_swaps_and_the_fuel_gauge_follows()
    {
        var camera = Get<CameraController>("CameraController");
        // The first swap enables CameraIn, disables CameraOut and moves the gauge to x 400. The
        // second swap returns it to x 100.
        camera.Change_Camera_view();
        Assert.True(Obj("CameraIn").activeSelf);
        Assert.False(Obj("CameraOut").activeSelf);
        Assert.Equal(400, Obj("fuellevel").transform.position.x);
        camera.Change_Camera_view();
        Assert.False(Obj("CameraIn").activeSelf);
        Assert.Equal(100, Obj("fuellevel").transform.position.x);
    }

    [Fact]
    public void A_side_hit_sparks_that_side_for_a_tenth_of_a_second_with_the_crash_sound()
    {
        // A hit on the right side lights ps_right and plays the crash sound. Sparks still emit at
        // 0.08 seconds and are off by 0.1.
        Engine.Contact(Obj("MA_Col_right"), Obj("PA_Col_left"));
        Assert.True(Emitting("ps_right"));
        Assert.True(Get<AudioSource>("crashesound").isPlaying);
        Engine.Run(0.08f);
        Assert.True(Emitting("ps_right"));
        Engine.Run(0.02f);
        Assert.False(Emitting("ps_right"));
    }

    [Fact]
    public void Barriers_spark_briefly_sides_that_do_not_face_do_nothing_and_a_pause_mutes_the_crash()
    {
        // A barrier hit on the front sparks for less than 0.04 seconds, shorter than a side hit.
        Engine.Contact(Obj("MA_Col_front"), Obj("innercolobj"));
        Assert.True(Emitting("ps_front"));
        Engine.Run(0.04f);
        Assert.False(Emitting("ps_front"));

        // After Pause_All_sound the sparks still appear but the crash sound stays silent.
        Get<AudioManager_Car>("AudiomanagerController").Pause_All_sound();
        Engine.Contact(Obj("MA_Col_back"), Obj("PA_Col_front"));
        Assert.True(Emitting("ps_back"));
        Assert.False(Get<AudioSource>("crashesound").isPlaying);

        // Left against the opponent's left gives no sparks, since those sides do not face each
        // other.
        Engine.Contact(Obj("MA_Col_left"), Obj("PA_Col_left"));
        Assert.False(Emitting("ps_left"));
    }

    [Fact]
    public void The_opponent_is_pushed_stopped_or_boosted_by_the_side_it_is_hit_on()
    {
        var opponent = Get<Rigidbody>("AIAuto");
        // A right-side hit sets the opponent's x velocity to 50.
        Engine.Contact(Obj("MA_Col_right"), Obj("PA_Col_left"));
        Assert.Equal(50, opponent.velocity.x);
        // A back-on-front hit stops the opponent completely.
        Engine.Contact(Obj("MA_Col_back"), Obj("PA_Col_front"));
        Assert.Equal(0, opponent.velocity.magnitude);
        // A front-on-back hit leaves the opponent at 13..14 along z after one second, without
        // switching on its turbo.
        Engine.Contact(Obj("MA_Col_front"), Obj("PA_Col_back"));
        Engine.Run(1);
        Assert.InRange(opponent.velocity.z, 13, 14);
        Assert.False(Get<AIInputController>("AIAuto").Turbo);
        // The opponent's right side against innercolobj sets its x velocity to -20.
        Engine.Contact(Obj("PA_Col_right"), Obj("innercolobj"));
        Assert.Equal(-20, opponent.velocity.x);
    }

    [Fact]
    public void Track_walls_push_only_the_front_along_the_opponents_own_axis_and_spent_turbo_does_nothing()
    {
        var opponent = Get<Rigidbody>("AIAuto");
        // Turned 90 degrees about Y, the opponent faces world +x. A front wall hit then gives -20
        // on x and about 0 on z, a push backwards along its own axis.
        Obj("AIAuto").transform.rotation = Quaternion.Euler(0, 90, 0);
        // A back collider touching a wall leaves the opponent at rest.
        Engine.Contact(Obj("PA_Col_back"), Obj("INNERCOL"));
        Assert.Equal(0, opponent.velocity.magnitude);
        Engine.Contact(Obj("PA_Col_front"), Obj("OUTTERCOL"));
        Assert.InRange(opponent.velocity.x, -20.01f, -19.99f);
        Assert.InRange(opponent.velocity.z, -0.01f, 0.01f);

        var ai = Get<AIInputController>("AIAuto");
        // This sequence of presses and releases leaves the opponent's Turbo off.
        ai.TurboUp();
        ai.TurboUp();
        ai.TurboDown();
        ai.TurboUp();
        Assert.False(ai.Turbo);
    }
}
