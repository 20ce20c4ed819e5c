/*
 * Drives the player vehicle (three front and two back wheel colliders) from static input flags
 * that UI buttons set through the Up/Down methods. Each frame while RaceStart.gamestart holds,
 * Update turns those flags into wheel torques, direct Rigidbody velocity changes, steering angles
 * and mesh rotations. It also moves the speedometer needle, speed text and engine pitch, drains a
 * fuel gauge, and shows the out-of-fuel panel once the tank is empty and the vehicle has stopped.
 * TurboUp spends one charge from Wallet.match_turbo, and a coroutine ends the boost. Braking
 * starts skid trails on the two SkidMark components that Start finds by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Scripts.LevelScripts;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Scripts.AutoControlScripts
{
    public class InputController : MonoBehaviour
    {
        /// <summary>
        /// Awake overwrites speedmagnitude with 0.7 and speedIncrease with 2.7, so values set in
        /// the inspector for these two never reach Update.
        /// </summary>
        [Header("Auto Speed and Brake System")]
        [SerializeField] private float speedmagnitude;
        [Header("Auto Speed and Brake System")]
        [SerializeField]  private float speedIncrease;
        /// <summary>
        /// Forward velocity removed on every frame that braking is set.
        /// </summary>
        [SerializeField]  private float brakemagnitude;
        /// <summary>
        /// Forward velocity removed on every frame of a turn while Speed is above 40.
        /// </summary>
        [SerializeField]  private float TurningBrake;
        public Text SpeedTxt;
        [SerializeField]
        [Header("Auto Special power Hit")]
        private ParticleSystem PowerHit1;
        /// <summary>
        /// Static so that buttons and other scripts can write input without a reference; the values
        /// persist across scene loads, which is why Start zeroes the axes and clears the flags.
        /// </summary>
        public static float VerticalAxis, HorizontalAxis = 0;
        /// <summary>
        /// Start resets the first six flags. In this class rightside and leftside are cleared only
        /// when the first front wheel stands on roadA_bangbgv01.
        /// </summary>
        public static bool AccelerationIn, braking, ReverseIn, TurnLeft, TurnRight, Turbo,rightside, leftside;
        public WheelCollider FrontwheelCol, FrontwheelCol1, FrontwheelCol2, BackwheelCol_L, BackwheelCol_R;
        public Transform frontMesh, BackMesh_L, BackMesh_R;
        /// <summary>
        /// Speed is the Rigidbody speed scaled by speedmagnitude. It is what MaxSpeed, the needle
        /// angle and the turn threshold of 40 are compared against. DAmax is the steering limit at
        /// rest.
        /// </summary>
        public float Speed, Torque, DAmax = 40, MaxSpeed;
        public int  Brake;
        public float CofeAcceleration;
        public float maxsteeringAngle;
        /// <summary>
        /// Steering limit for the current speed. It runs linearly from DAmax at rest to
        /// maxsteeringAngle at MaxSpeed.
        /// </summary>
        public float DA;
        public GameObject backlight;
        public GameObject R_skid_mark;
        public GameObject L_skid_mark;
        public SkidMark SMLCall, SMRCall;
        public EffectParticles epcall;
        /// <summary>
        /// Set by BrakingUP when only one trail was started, so that BrakingDown ends that same
        /// trail.
        /// </summary>
        public bool leftskidoff,rightskidoff;
        public Transform handbar, meter_needle,turboUI_ani;
        [Header("Fuel Fields")]
        public Image fuellevel;
        public Image fuel_Tank_img;
        public Text fuel_message;
        /// <summary>
        /// Direction of the low-fuel text pulse: false while it grows, true while it shrinks.
        /// </summary>
        public bool fuel_ani_flag;
        /// <summary>
        /// True until the out-of-fuel panel is shown, so the panel and its animations start only
        /// once.
        /// </summary>
        public bool out_of_fuel_flag;
        /// <summary>
        /// Set by fuel_Tank_ani 0.9 s after the panel opens. Until then the tank image is not
        /// drained.
        /// </summary>
        bool fuel_tank_flag;
        public Animator out_of_fuel_ani;
        public Animator out_of_fuel_button_ani;
        public Image out_of_fuel_panel;
        public GameObject  Out_fuel_panel;
        public AudioSource Engine_sound;
        
        private void Awake()
        {
            speedIncrease = 2.7f;
            speedmagnitude = 0.7f;
            PowerHit1.Stop();
        }
        // Use this for initialization
        void Start()
        {
            fuel_tank_flag = false; Out_fuel_panel.SetActive(false);
            // Armed here so the out-of-fuel panel can open once in this scene.
            out_of_fuel_flag = true;
            VerticalAxis = 0;
            HorizontalAxis = 0;
            AccelerationIn = braking = ReverseIn = TurnLeft = TurnRight = Turbo = false;
            SMLCall = GameObject.Find("tireSkidMarkL").GetComponent<SkidMark>();
            SMRCall = GameObject.Find("tireSkidMarkR").GetComponent<SkidMark>();
            epcall = GameObject.Find("effectController").GetComponent<EffectParticles>();
            // Centre of mass used when driving straight. Turns above Speed 40 move it down to
            // -0.95, and TurnLRDown restores this value.
            GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -0.25f, 0.05F);
            turboUI_ani = GameObject.Find("TurboProgress").GetComponent<Transform>();
        }

        // Update is called once per frame
        void Update()
        {
            if (RaceStart.gamestart)
            {
                turboUI_ani = GameObject.Find("TurboProgress").GetComponent<Transform>();
                // Example: a velocity magnitude of 50 with speedmagnitude 0.7 gives Speed 35.
                Speed = GetComponent<Rigidbody>().velocity.magnitude * speedmagnitude;
                // The needle target is -Speed degrees on z, eased toward by 10 × deltaTime per
                // frame, so at Speed 35 it heads for -35°.
                meter_needle.transform.rotation = Quaternion.Slerp(meter_needle.transform.rotation, Quaternion.Euler(0, 0, -Speed), Time.deltaTime * 10);
                turboUI_ani.transform.rotation = Quaternion.Euler(0, 0, turboUI_ani.eulerAngles.z + Time.deltaTime * 50000);
                SpeedTxt.text = ((int)Speed).ToString();
                // Pitch is 0.8 at rest and 1.8 at MaxSpeed, and goes higher beyond it.
                Engine_sound.pitch = Speed / MaxSpeed + 0.8f;

                // Forward drive releases all brakes and sets rear motor torque from VerticalAxis.
                // It also adds speedIncrease straight to velocity each frame, unscaled by time, so
                // the gain per second follows the frame rate.
                if (AccelerationIn && Speed < MaxSpeed && !braking)
                {
                    FrontwheelCol.brakeTorque = 0f; FrontwheelCol1.brakeTorque = 0f;
                    FrontwheelCol2.brakeTorque = 0f;
                    BackwheelCol_R.brakeTorque = 0f; BackwheelCol_L.brakeTorque = 0f;
                    // Torque is multiplied by deltaTime, so at 60 fps the motor gets about one
                    // sixtieth of Torque × CofeAcceleration.
                    BackwheelCol_R.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;
                    BackwheelCol_L.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;
                    GetComponent<Rigidbody>().velocity += transform.forward * speedIncrease;
                }
                // && binds tighter than ||, so this means "coasting, or over MaxSpeed". Because
                // the block above needs Speed < MaxSpeed, the two blocks never both run in one
                // frame.
                if (!AccelerationIn && !braking || Speed > MaxSpeed)
                {
                    FrontwheelCol.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                    FrontwheelCol1.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                    FrontwheelCol2.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                    BackwheelCol_R.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                    BackwheelCol_L.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                }
                // Braking sets the same brake torque as coasting. It also takes brakemagnitude off
                // forward velocity and cuts rear motor torque.
                if (braking)
                {
                    FrontwheelCol.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                    FrontwheelCol1.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                    FrontwheelCol2.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                    BackwheelCol_R.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                    BackwheelCol_L.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;

                    GetComponent<Rigidbody>().velocity -= transform.forward * brakemagnitude;

                    BackwheelCol_L.motorTorque = 0;
                    BackwheelCol_R.motorTorque = 0;
                }
                // Reverse drives the rear wheels with VerticalAxis, which ReverseUP sets to -1. It
                // comes after the brake blocks, so it overrides their brake torque in this frame.
                if (ReverseIn)
                {

                    FrontwheelCol.brakeTorque = 0f; FrontwheelCol1.brakeTorque = 0f;
                    FrontwheelCol2.brakeTorque = 0f;
                    BackwheelCol_R.brakeTorque = 0f; BackwheelCol_L.brakeTorque = 0f;
                    BackwheelCol_R.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;
                    BackwheelCol_L.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;
                }
                // A turn adds sideways velocity of Speed × smoothDeltaTime each frame; for example
                // Speed 50 at 0.02 s adds 1 unit/s per frame. Above Speed 40 it also lowers the
                // centre of mass and takes TurningBrake off forward velocity.
                if (TurnLeft)
                {
                    GetComponent<Rigidbody>().velocity -= transform.right * Time.smoothDeltaTime * Speed;
                    if (Speed > 40)
                    {
                        GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -0.95f, 0.05F);
                        GetComponent<Rigidbody>().velocity -= transform.forward * TurningBrake;
                    }
                }
                if (TurnRight)
                {
                    GetComponent<Rigidbody>().velocity += transform.right * Time.smoothDeltaTime * Speed;
                    if (Speed > 40)
                    {
                        GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -0.95f, 0.05F);
                        GetComponent<Rigidbody>().velocity -= transform.forward * TurningBrake;
                    }
                }
                // Example: with DAmax 40, maxsteeringAngle 10, MaxSpeed 100 and Speed 50, the
                // result is (10 - 40) / 100 × 50 + 40 = 25 degrees. Above MaxSpeed the angle keeps
                // moving past maxsteeringAngle.
                DA = (maxsteeringAngle - DAmax) / MaxSpeed * Speed + DAmax;

                FrontwheelCol.steerAngle = HorizontalAxis * DA;
                FrontwheelCol1.steerAngle = HorizontalAxis * DA;
                FrontwheelCol2.steerAngle = HorizontalAxis * DA;

                // rpm / 60 × 360 gives degrees per second, and times deltaTime gives degrees per
                // frame: 120 rpm turns a mesh 14.4 degrees in a 0.02 s frame. All three meshes
                // follow the first front collider's rpm.
                frontMesh.Rotate((FrontwheelCol.rpm / 60) * 360 * Time.deltaTime, 0, 0);
                BackMesh_L.Rotate((FrontwheelCol.rpm / 60) * 360 * Time.deltaTime, 0, 0);
                BackMesh_R.Rotate((FrontwheelCol.rpm / 60) * 360 * Time.deltaTime, 0, 0);
                frontMesh.localEulerAngles = new Vector3(frontMesh.localEulerAngles.x,
                    FrontwheelCol.steerAngle - frontMesh.localEulerAngles.z,
                    frontMesh.localEulerAngles.z);
                handbar.localEulerAngles = new Vector3(handbar.localEulerAngles.x,
                    FrontwheelCol.steerAngle - handbar.localEulerAngles.z * 15 + Time.deltaTime,
                    handbar.localEulerAngles.z);

                // Turbo adds 0.55 of forward velocity on every frame for as long as the flag stays
                // set.
                if (Turbo)
                {
                    GetComponent<Rigidbody>().velocity += transform.forward * 0.55f;
                }
                WheelHit wheelHit;
                // Only the first front wheel's contact decides the road effects below.
                if (FrontwheelCol.GetGroundHit(out wheelHit))
                {
                    // On bg_roadCollider, a Speed above 20 loses 1 unit of forward velocity per
                    // frame. A set rightside flag pushes left and leftside pushes right, with an
                    // extra 0.3 per frame at Speed 1 or below, so the push still acts when
                    // stopped.
                    if (wheelHit.collider.transform.name.Equals("bg_roadCollider"))
                    {
                        if (Speed > 20)
                        {
                            GetComponent<Rigidbody>().velocity -= transform.forward * 1f;
                        }
                        if (rightside)
                        {
                            GetComponent<Rigidbody>().velocity -= transform.right * Time.smoothDeltaTime * Speed * 0.02f;
                            if (Speed <= 1)
                            {
                                GetComponent<Rigidbody>().velocity -= transform.right * 0.3f;
                            }
                        }
                        else if (leftside)
                        {
                            GetComponent<Rigidbody>().velocity += transform.right * Time.smoothDeltaTime * Speed * 0.02f;
                            if (Speed <= 1)
                            {
                                GetComponent<Rigidbody>().velocity += transform.right * 0.3f;
                            }
                        }
                    }
                    // Clears both side flags, which ends the sideways push above.
                    if (wheelHit.collider.transform.name.Equals("roadA_bangbgv01"))
                    {
                        rightside = false;
                        leftside = false;
                    }
                }
                // Fuel drains only while not paused. At 0.025 per second, a full gauge of 1
                // empties in 40 seconds.
                if (RaceStart.pauseEnabled == false)
                {
                    fuellevel.fillAmount -= Time.deltaTime * 0.025f;
                    // Between 0 and 0.2 the message pulses. Its scale grows until it passes 1.15,
                    // then shrinks until it falls under 0.95, with fuel_ani_flag choosing the
                    // direction.
                    if (fuellevel.fillAmount < 0.2 && fuellevel.fillAmount > 0)
                    {
                        fuel_message.text = "Fuel Low";
                        if (fuel_message.transform.localScale.x < 1.15f && !fuel_ani_flag)
                        {
                            fuel_message.transform.localScale =Vector2.Lerp(fuel_message.transform.localScale,new Vector2(fuel_message.transform.localScale.x + 0.05f, fuel_message.transform.localScale.y + 0.05f),Time.deltaTime * 20);
                            if (fuel_message.transform.localScale.x > 1.15f)
                            {
                                fuel_ani_flag = true;
                            }
                        }
                        else if (fuel_message.transform.localScale.x > 0.95f && fuel_ani_flag)
                        {
                            fuel_message.transform.localScale = Vector2.Lerp(fuel_message.transform.localScale, new Vector2(fuel_message.transform.localScale.x - 0.05f, fuel_message.transform.localScale.y - 0.05f), Time.deltaTime * 20);
                            if (fuel_message.transform.localScale.x < 0.95f)
                            {
                                fuel_ani_flag = false;
                            }
                        }
                    }
                    else
                    {
                        // Outside that band the text is cleared. On an empty tank it is cleared
                        // here first, and may be replaced below in the same frame.
                        fuel_message.text = string.Empty;
                    }
                    // Image.fillAmount is clamped to 0..1, so an empty tank reads exactly 0 here.
                    if (fuellevel.fillAmount <= 0)
                    {
                        // While turbo charges remain, only the message shows. The panel waits
                        // until no charges are left and Speed is under 1.
                        if (Wallet.match_turbo>0)
                        {
                            fuel_message.text = "Out of fuel";

                        }
                        else if (Speed < 1)
                        {
                            if (out_of_fuel_flag)
                            {
                                Out_fuel_panel.SetActive(true);
                                out_of_fuel_flag = false;
                                out_of_fuel_ani.Play("out_fuel_tank_ani_in");
                                out_of_fuel_button_ani.Play("out_fuel_ani_in");
                                StartCoroutine(fuel_Tank_ani());
                            }
                            // Rises 5 per second, so this fill reaches its clamp of 1 in about 0.2
                            // s.
                            out_of_fuel_panel.fillAmount += 5 * Time.deltaTime;
                            if (fuel_tank_flag)
                            {
                                // Drains 0.02 per frame once flagged, so a full tank image empties
                                // in 50 frames.
                                fuel_Tank_img.fillAmount -= 0.02f;
                            }
                        }
                        // Runs every frame while the tank is empty, so any acceleration press is
                        // cancelled again each frame.
                        AccelerationDown();
                    }
                }
                
            }
            // The L key plays the power-hit particles whether or not the race has started.
            if(Input.GetKeyDown(KeyCode.L)){
                Power_Hit();
            }

        }
        public void Power_Hit()
        {
            PowerHit1.Play();
        }
        IEnumerator fuel_Tank_ani()
        {
            yield return new WaitForSeconds(0.9f);
            fuel_tank_flag = true;
        }
        public void AccelerationUP()
        {
            AccelerationIn = true;
            VerticalAxis = 1;
        }
        public void AccelerationDown()
        {


            AccelerationIn = false;
            VerticalAxis = 0;
        }
        /// <summary>
        /// Each call spends one turbo charge for a 2 second boost. A call made while a boost is
        /// running starts its 2 seconds again.
        /// </summary>
        public void TurboUp()
        {
            if (RaceStart.gamestart)
            {
                Debug.Log("wallet " + Wallet.match_turbo);
                if (Wallet.match_turbo > 0)
                {
                    Wallet.match_turbo--;
                    Turbo = true;
                    epcall.turboeffectOn(true);
                    // The string overloads are used for both calls because StopCoroutine(string)
                    // only stops coroutines started by name.
                    StopCoroutine("turbo_down_process");
                    StartCoroutine("turbo_down_process");
                }
            }
            
        }
       public void TurboDown()
        {
            
        }
        public void BrakingUP()
        {
            // At Speed 70 or more, braking mid-turn starts only one trail, on the side opposite
            // the turn, and flags it so BrakingDown ends the same trail.
            if (TurnLeft && Speed >= 70)
            {
                rightskidoff = true;
                SMRCall.SkidMarkOn();
            }
            else if (TurnRight && Speed >= 70)
            {
                leftskidoff = true;
                SMLCall.SkidMarkOn();
            }
            else
            {
                SMLCall.SkidMarkOn();
                SMRCall.SkidMarkOn();
            }
            braking = true;

            backlight.SetActive(true);


        }
        public void BrakingDown()
        {
            // Ends the single trail flagged by BrakingUP, or both trails when neither flag is set.
            if (rightskidoff)
            {
                rightskidoff = false;
                SMRCall.SkidMarkOff();
            }
            else if (leftskidoff)
            {
                leftskidoff = false;
                SMLCall.SkidMarkOff();
            }
            else
            {
                SMLCall.SkidMarkOff();
                SMRCall.SkidMarkOff();
            }
            braking = false;

            backlight.SetActive(false);

        }
        public void ReverseUP()
        {
            ReverseIn = true;
            VerticalAxis = -1;
        }
        public void ReverseDown()
        {
            ReverseIn = false;
            VerticalAxis = 0;
        }
        public void TurnLeftUP()
        {
            TurnLeft = true;
            HorizontalAxis = -1;
        }
        public void TurnRightUp()
        {

            TurnRight = true;
            HorizontalAxis = 1;
        }
        public void TurnLRDown()
        {
            TurnRight = false;
            TurnLeft = false;
            HorizontalAxis = 0;
            // Restores the centre of mass from Start after a fast turn lowered it.
            GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -0.25f, 0.05F);
        }
        public float GetSpeed()
        {
            return Speed;
        }
        IEnumerator turbo_down_process()
        {
            // After 2 s the boost and its effect end. TurboUp restarts this wait each time it
            // spends a new charge.
            yield return new WaitForSeconds(2);
            Turbo = false;
            epcall.turboeffectOn(false);
        }



    }
}
