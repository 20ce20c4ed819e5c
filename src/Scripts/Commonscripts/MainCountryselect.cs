/*
 * Drives the country and track selection screen. Start collects the camera anchors under
 * "Cameralocations". About 1.5 s later, Init_open selects the stored country, which moves the main
 * camera toward that country's anchor; Update eases the camera there every frame. A tap on a
 * collider whose parent is tagged "state_select" first loads that parent's StateDetails into
 * state_instance, then fills the track panel from it. The shared flag lock_check records whether
 * the lock popup is showing, and while it is set, track selection is blocked. sc_no holds the
 * current anchor index so the left and right buttons can step through countries.
 */
using System;
using System.Collections;
using Scripts.StoreAndRetrive;
using Scripts.UI_Scripts;
using UnityEngine.UI;
using UnityEngine;

namespace Scripts.Commonscripts
{

    public class MainCountryselect : MonoBehaviour
    {
        public Camera maincamera;
        public bool ZoomInOut;
        public Transform[] campos;
        public Transform camerapos;
        public Vector3 cameraZoomOutpos;
        private string selectedcountryname, nameofcampos;
        public GameObject selectionCountrys;
        public GameObject zoomout_icon;
        public string countryname;
        protected StateDetails state_instance;


        //country select animation
        [Header("Animator controller")]
        public Animator state_cup_ani;
        public Animator track_panel_Head;
        public Animator track_panel_middle;
        public Animator track_panel_bottom;
        public Animator Controll_bg_ani;
        public GameObject Trackselectionpanel;
        public GameObject ExitPanel;

        //panel ui component
        [Header("Panel UI Details")]
        [Space]
        [Header("Head panel")]
        public Image bg1;
        public Image bg2;
        public Text state_name_txt;
        [Space]
        [Header("Track panel")]
        public Image minimap_img;
        public Image day_night_icon;
        public Text lap_text;
        public Text miles_text;
        public Text coin_text;
        public Text besttime_text;
        [Header("position panel")]
        [Space]
        public Image winning_img;
        public Text pos_text;
        public Sprite[] cup_image;

        //Auto selection panel ui component
        [Header("Autoselection panel")]
        [Space]
        public GameObject Auto_select_camera;
        public Animator auto_select_panel;
        public GameObject cam_in;
        public GameObject cam_out;
        public bool Auto_in_out;

        //Countryselect Main ui Component 
        [Space]
        public Text Country_name_txt;
        public Text Total_cons_txt;

        //swipe check
        private bool swiping = false, eventSent = false;
        private Vector2 lastPosition;

        //countryselect number
        private int sc_no;

        //next contry btn check
        private bool next_country = false;

        //L&R Btn
        public GameObject[] LRbtn;

        //lock and unlock country variables
        [Header("Lock And Unlock")]
        public Animator lock_ani;
        public GameObject lock_obj;
        public Text unlock_amount;
        bool lock_check;
        public GameObject button_lock;

        /// <summary>
        /// The left and right buttons stay hidden until Init_open shows them, so they cannot be
        /// pressed before a country has been selected.
        /// </summary>
        void Awake()
        {
            lock_check = false;
            LRbtn[0].SetActive(false);
            LRbtn[1].SetActive(false);

            // This check runs before the flag is set two lines below, so India is forced as the
            // selected country only when its flag still reads false, such as on a first launch.
            if (!SetAndGetAutoData.getBoolean("India"))
            { SetAndGetSelected.selected_country_name = "India"; }
            // lock and unlock
            SetAndGetAutoData.setBoolean("Bangalore", true);
            SetAndGetAutoData.setBoolean("India", true);
            ExitPanel.SetActive(false);
        }
        void Start()
        {
            Total_cons_txt.text = "" + Wallet.totlal_coins;

            // GetComponentsInChildren includes the root "Cameralocations" transform itself at
            // index 0, which is why NextCountry and Privous_country only cycle through indices 1
            // to 10.
            campos = GameObject.Find("Cameralocations").GetComponentsInChildren<Transform>();
            // The camera's starting position becomes the zoomed-out target that Update returns to
            // when ZoomInOut is false.
            cameraZoomOutpos = maincamera.transform.position;
            zoomout_icon.SetActive(false);
            Auto_in_out = false;
            // The 1.5 s delay lets the opening settle before the first country is selected.
            Invoke("Init_open", 1.5f);
        }

        void Update()
        {

            if (Input.touchCount > 0)
            {
                // Only the first touch is read, and only on the frame it begins. A hit's parent
                // must exist, since its tag and name are used to identify the state.
                Touch touch = Input.touches[0];
                if (touch.phase == TouchPhase.Began)
                {
                    RaycastHit hit;
                    Ray ray = maincamera.ScreenPointToRay(touch.position);
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (hit.transform.parent.tag.Equals("state_select"))
                        {
                            // This call must come before state_selected, because state_selected
                            // reads state_instance for the panel images and texts.
                            Instanceofobject(hit.transform.parent.name);
                            state_selected(hit.transform.parent.name);
                        }
                    }
                }
            }

            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ExitPanel.SetActive(true);
            }

            //Camera Zoom In Zoom Out 
            if (ZoomInOut)
            {
                // Lerp with a factor of deltaTime*5 covers a fixed share of the remaining distance
                // each frame, about 8% at 60 fps. The camera therefore eases in and keeps moving
                // slightly every frame instead of stopping.
                maincamera.transform.position = Vector3.Lerp(maincamera.transform.position, camerapos.transform.position, Time.deltaTime * 5);

            }
            else
            {

                maincamera.transform.position = Vector3.Lerp(maincamera.transform.position, cameraZoomOutpos, Time.deltaTime * 5);

            }

            if (Auto_in_out)
            {
                // The auto selection camera eases at the slower rate of 3, about 5% of the
                // remaining distance per frame at 60 fps.
                Auto_select_camera.transform.position = Vector3.Lerp(Auto_select_camera.transform.position, cam_in.transform.position, Time.deltaTime * 3);
            }
            else
            {
                Auto_select_camera.transform.position = Vector3.Lerp(Auto_select_camera.transform.position, cam_out.transform.position, Time.deltaTime * 3);
            }
        }

        void Init_open()
        {
            LRbtn[0].SetActive(true);
            LRbtn[1].SetActive(true);
            countryselected(SetAndGetSelected.selected_country_name);
        }
        public void ExitYes()
        {
            ExitPanel.SetActive(false);
            Application.Quit();
        }
        public void ExitNo()
        {
            ExitPanel.SetActive(false);

        }


        #region Country Selected

        /// <summary>
        /// The name is matched against every anchor. If no anchor matches, nothing changes: no
        /// zoom, no label and no lock popup.
        /// </summary>
        void countryselected(string countryname_arg)
        {
            Debug.Log("selected" + countryname_arg);
            for (int i = 0; i < campos.Length; i++)
            {
                if (campos[i].transform.name.Equals(countryname_arg))
                {
                    Country_name_txt.text = "<<   " + countryname_arg + "   >>";
                    countryname = countryname_arg;
                    SetAndGetSelected.selected_country_name = countryname;
                    // Keeping the matched index lets NextCountry and Privous_country step from the
                    // current country.
                    sc_no = i;
                    selectionCountrys.SetActive(false);
                    camerapos = campos[i];
                    ZoomInOut = true;
                    StartCoroutine(state_cup_in_ani());

                    if (SetAndGetAutoData.getBoolean(countryname_arg) == true)
                    {

                        // For an unlocked country, an open lock popup is closed so that taps on
                        // its states work again.
                        if (lock_check == true)
                        {
                            lock_check = false;
                            lock_ani.Play("unlock_msg_out");

						}

                    }
                    else
                    {
                        // For a locked country, the popup shows the country's coin cost from
                        // LockUnlockCountry, and lock_check then blocks state_selected until
                        // Ok_lock or an unlocked country clears it.
                        button_lock.SetActive(false);
                        lock_ani.Play("unlock_msg");
                        unlock_amount.text = "" + LockUnlockCountry.GetcountryCoin(countryname);
                        lock_check = true;
                    }


                }

            }

        }

        public void ZoomOut()
        {
            countryname = "non country";
            state_cup_ani.Play("state_cup_ani_out");
            selectionCountrys.SetActive(true);
            Country_name_txt.text = "";
            ZoomInOut = false;
            zoomout_icon.SetActive(false);
        }

        #endregion


        #region State Selected

        // panel ui
        public void state_selected(string state_name)
        {
            Debug.Log(state_name + "boo-->" + SetAndGetAutoData.getBoolean(state_name) + "bo--->" + lock_check);

            // The panel opens only when the state is unlocked and no lock popup is open.
            if (SetAndGetAutoData.getBoolean(state_name) == true && lock_check == false)
            {

                SetAndGetSelected.selected_state_name = state_name;
                bg1.sprite = state_instance.get_bg1();
                bg2.sprite = state_instance.get_bg2();
                state_name_txt.text = state_instance.get_state_name();
                minimap_img.sprite = state_instance.get_mini_map();
                day_night_icon.sprite = state_instance.get_day_or_night_icon();
                lap_text.text = state_instance.get_how_many_lap().ToString();
                miles_text.text = state_instance.get_track_mils();
                coin_text.text = "" + LockUnlockCountry.get_Coin_amount(state_name);
                float bestTime = LockUnlockCountry.get_Besttime(state_name);
                // A best time of 0 means no recorded run, so placeholders are shown instead.
                if (bestTime == 0)
                {
                    besttime_text.text = "--/--/--";
                    pos_text.text = "--";

                }
                else
                {
                    // Formats minutes, seconds and the first two digits of the thousandths. For
                    // example, 83.456 gives 83/60 = 1 as "01", 83%60 = 23 as "23", and 456 cut to
                    // "45", so the text reads 01"23"45.
                    besttime_text.text = ((int)bestTime / 60).ToString("00") + "\"" + ((int)bestTime % 60).ToString("00") + "\"" + ((int)((bestTime * 1000) % 1000)).ToString("000").Substring(0, 2);
                    pos_text.text = "" + LockUnlockCountry.get_position(state_name);
                }

                //win
                if (LockUnlockCountry.get_position(state_name) > 3 || LockUnlockCountry.get_position(state_name) == 0)
                {
                    winning_img.sprite = cup_image[3];
                }
                else
                {
                    winning_img.sprite = cup_image[LockUnlockCountry.get_position(state_name) - 1];
                }
                Trackpanel_ani_in();

            }
            else
            { //locked

                // A locked state only raises the popup if one is not already open. Unlike the
                // country popup, it shows button_lock, and its cost comes from the tapped state's
                // StateDetails.
                if (lock_check == false)
                {
                    button_lock.SetActive(true);
                    lock_ani.Play("unlock_msg");
                    unlock_amount.text = "" + state_instance.get_unlock_amount();
                    lock_check = true;

                }



            }
        }

        /// <summary>
        /// Closes the popup and clears lock_check so that state taps are accepted again.
        /// </summary>
        public void Ok_lock()
        {
            lock_check = false;
            lock_ani.Play("unlock_msg_out");

        }



        IEnumerator state_cup_in_ani()
        {
            yield return new WaitForSeconds(0.3f);
            state_cup_ani.Play("state_cup_ani_in");

        }


        /// <summary>
        /// The object is found by name in the scene, so each state's name must be unique and the
        /// object must carry a StateDetails component.
        /// </summary>
        public StateDetails Instanceofobject(string nameofobject)
        {
            state_instance = GameObject.Find(nameofobject).GetComponent<StateDetails>();
            return state_instance;
        }

        #endregion

        #region Animations

        public void Trackpanel_ani_in()
        {
            Trackselectionpanel.SetActive(true);
            track_panel_Head.Play("headIn");
            track_panel_middle.Play("TrackpanelIn");
            track_panel_bottom.Play("BottomIn");

        }

        public void Trackpanel_ani_out()
        {
            track_panel_Head.Play("headOut");
            track_panel_middle.Play("TrackpanelOut");
            track_panel_bottom.Play("BottomOut");
            // The panel is deactivated 0.7 s after the out animations start, so they can play
            // before it disappears.
            StartCoroutine(disable_track_panel());
        }

        IEnumerator disable_track_panel()
        {
            yield return new WaitForSeconds(0.70f);
            Trackselectionpanel.SetActive(false);
        }
        /// <summary>
        /// Swaps the track panel for the auto panel. Setting Auto_in_out makes Update move the auto
        /// camera toward cam_in.
        /// </summary>
        public void Autoselected_panel_ani_in()
        {
            Trackpanel_ani_out();
            auto_select_panel.Play("Autoselect_ani_in");
            Auto_in_out = true;
        }

        public void Autoselected_panel_ani_out()
        {
            auto_select_panel.Play("Autoselect_ani_out");
            Trackpanel_ani_in();
            Auto_in_out = false;
        }

        public void Autoselection_out_control_in()
        {
            // The coroutine is started by its string name, so renaming Auto_selection_out_wait
            // requires changing this string too.
            StartCoroutine("Auto_selection_out_wait");
            Auto_in_out = false;
        }
        IEnumerator Auto_selection_out_wait()
        {
            yield return new WaitForSeconds(0.1f);
            auto_select_panel.Play("Autoselect_ani_out");
        }

        public void controll_bg_In()
        {
            Controll_bg_ani.Play("controll_bg_ani");
        }

        public void controll_bg_Out()
        {
            // The out animation for the control background is delayed by 1 s through
            // bg_controll_wait.
            StartCoroutine("bg_controll_wait");
        }

        IEnumerator bg_controll_wait()
        {
            yield return new WaitForSeconds(1.0f);
            Controll_bg_ani.Play("controll_bg_ani_out");
        }

        #endregion

        #region Button Contollers

        public void NextCountry()
        {
            // Wraps from 10 back to 1, skipping the root transform at index 0. This assumes campos
            // holds at least 11 transforms.
            sc_no = sc_no + 1;
            if (sc_no > 10)
            {
                sc_no = 1;
            }
            countryselected(campos[sc_no].transform.name);

        }


        public void Privous_country()
        {
            // Wraps from 1 down to 10. For example, sc_no 1 becomes 0, which is below 1, so it
            // becomes 10.
            sc_no = sc_no - 1;
            if (sc_no < 1)
            {
                sc_no = 10;
            }
            countryselected(campos[sc_no].transform.name);
        }

        #endregion
    }

}
