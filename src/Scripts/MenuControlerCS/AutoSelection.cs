/*
 * Drives the vehicle selection menu: every AutoDetails under Group_Auto_obj is stepped forward or
 * back together, and the one whose index reaches 0 is treated as the vehicle on show.
 * Get_selected_Auto_Details then copies that vehicle's name, stats and bar values into the UI,
 * applies its material, and sets the lock and buy controls from a stored flag kept under the
 * vehicle's name. An owned vehicle also becomes SetAndGetSelected.selected_Auto_id, which Awake
 * reads to paint the model at startup. Buy_this_Auto passes the last name shown to the Purchase
 * component found in Awake.
 */
using System.Collections.Generic;
using Scripts.StoreAndRetrive;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.MenuControlerCS
{
    public class AutoSelection : MonoBehaviour
    {

        [Space]
        [SerializeField]
        [Header("UI Auto Details")]
        Text Autoname_txt;

        [Header("UI Auto Details")]
        [Space]
        [SerializeField]
        Text Auto_Desc_txt;


        [Space]
        [SerializeField]
        [Header("UI Auto Details")]
        Text Top_speed_txt;


        [Space]
        [SerializeField]
        [Header("UI Auto Details")]
        Text Acce_txt;

        [Header("UI Auto Details")]
        [Space]
        [SerializeField]
        Text Handling_txt;


        [Space]
        [SerializeField]
        [Header("UI Auto Details")]
        Text nitro_txt;

        [Header("UI Auto Details")]
        [Space]
        [SerializeField]
        Text fuel_txt;



        /// <summary>
        /// Five bar images are filled from Get_Red; Get_selected_Auto_Details indexes 0 to 4
        /// directly, so this array needs at least five entries.
        /// </summary>
        [Space]
        [SerializeField]
        [Header("Auto Configuration Details")]
        Image[] Auto_red_percent;

        /// <summary>
        /// Filled from Get_Blue in the same way, so it also needs at least five entries.
        /// </summary>
        [Space]
        [SerializeField]
        [Header("Auto Configuration Details")]
        Image[] Auto_blue_percent;

        //Get the contents of the 'Vechicle Detail Page'
        public GameObject Group_Auto_obj;

        //Get the selection ring & ground  to rotate
        public GameObject selecttion_ground1;
        public GameObject selecttion_ground2;

        //Get and store the Auto details
        public AutoDetails[] Auto_details_obj;

        //Change the Auto Texture
        public Renderer Auto_body;
        public Renderer Auto_body1;

        public Renderer Auto_hand_bar;
        public Renderer Auto_hand_bar1;
        public Material[] Auto_mat;

        public GameObject lock_img;
        public GameObject doller_amount;
        public GameObject doller_txt;
        public GameObject Buy_btn;

        /// <summary>
        /// Price of the vehicle on show, refreshed on each Get_selected_Auto_Details call and
        /// written into the doller_amount label.
        /// </summary>
        private float Buy_amount;

        /// <summary>
        /// Name of the vehicle last shown; Buy_this_Auto uses it as the purchase key.
        /// </summary>
        public string Buy_Autoname;


        private List<Transform> nodes = new List<Transform>();
        public Purchase pc;
        void Awake()
        {
            // Stores a true flag under the key "Lucky", the same kind of name-keyed flag
            // Get_selected_Auto_Details reads to decide whether a vehicle is shown locked.
            SetAndGetAutoData.setBoolean("Lucky", true);
            // Only Auto_mat is needed here, so the model can be painted before Start has collected
            // the AutoDetails list.
            Auto_design_change(SetAndGetSelected.selected_Auto_id);
            // GameObject.Find returns null when no object has this name, and the GetComponent call
            // then throws, so the scene must contain it.
            pc = GameObject.Find("purchaseHere").GetComponent<Purchase>();
        }
        // Use this for initialization
        void Start()
        {
            // Collects AutoDetails from the group and its children; without includeInactive,
            // components on inactive objects are left out.
            Auto_details_obj = Group_Auto_obj.GetComponentsInChildren<AutoDetails>();
        }

        // Update is called once per frame
        void Update()
        {
            // Scaling by Time.deltaTime makes the spin frame-rate independent: 20 degrees a second
            // for the first ring and 10 a second the other way for the second.
            selecttion_ground1.transform.Rotate(new Vector3(0, Time.deltaTime * 20, 0));
            selecttion_ground2.transform.Rotate(new Vector3(0, -Time.deltaTime * 10, 0));
        }
        #region Change and next current random Auto
        /// <summary>
        /// Every AutoDetails moves one step, so they all stay in step, and the one now at index 0
        /// becomes the vehicle on show.
        /// </summary>
        public void nextAuto()
        {

            for (int i = 0; i < Auto_details_obj.Length; i++)
            {
                Debug.Log("next Auto");
                Auto_details_obj[i].NextMove(true);
            }
            Get_selected_Auto_Details();
        }

        public void previousAuto()
        {
            for (int i = 0; i < Auto_details_obj.Length; i++)
            {
                Auto_details_obj[i].NextMove(false);
            }
            Get_selected_Auto_Details();
        }
        #endregion


        #region Call this function when you change the Auto in menu

        /// <summary>
        /// Scans for an entry whose current_index() is 0. If none is at 0, the UI stays unchanged;
        /// if several are, the last one wins.
        /// </summary>
        public void Get_selected_Auto_Details()
        {


            for (int i = 0; i < Auto_details_obj.Length; i++)
            {
                if (Auto_details_obj[i].current_index() == 0)
                {
                    // A locked vehicle can still be previewed, but selected_Auto_id keeps the last
                    // owned choice until an owned vehicle is shown.
                    if (SetAndGetAutoData.getBoolean(Auto_details_obj[i].Get_Autoname()))
                    {
                        SetAndGetSelected.selected_Auto_id = Auto_details_obj[i].Get_Auto_id();
                        lock_img.SetActive(false);
                        doller_amount.SetActive(false);
                        doller_txt.SetActive(false);
                        Buy_btn.SetActive(false);
                    }
                    else
                    {
                        lock_img.SetActive(true);
                        doller_amount.SetActive(true);
                        doller_txt.SetActive(true);
                        Buy_btn.SetActive(true);
                    }
                    // The material changes whether or not the vehicle is owned, so a locked one is
                    // previewed in its own colours.
                    Auto_design_change(Auto_details_obj[i].Get_Auto_id());
                    Buy_amount = Auto_details_obj[i].Get_Auto_Amount();
                    doller_amount.GetComponent<Text>().text = string.Empty + Buy_amount;
                    Autoname_txt.text = Auto_details_obj[i].Get_Autoname();
                    Buy_Autoname = Auto_details_obj[i].Get_Autoname();
                    Auto_Desc_txt.text = Auto_details_obj[i].Get_Description();
                    Top_speed_txt.text = Auto_details_obj[i].Get_miles();
                    Acce_txt.text = Auto_details_obj[i].Get_Acces();
                    Handling_txt.text = Auto_details_obj[i].Get_handling();
                    nitro_txt.text = Auto_details_obj[i].Get_nitro();
                    fuel_txt.text = Auto_details_obj[i].Get_fuel();

                    // Get_Red and Get_Blue must each return at least five values. Image.fillAmount
                    // is clamped to 0 through 1.
                    float[] red_per = Auto_details_obj[i].Get_Red();
                    Auto_red_percent[0].fillAmount = red_per[0];
                    Auto_red_percent[1].fillAmount = red_per[1];
                    Auto_red_percent[2].fillAmount = red_per[2];
                    Auto_red_percent[3].fillAmount = red_per[3];
                    Auto_red_percent[4].fillAmount = red_per[4];

                    float[] blue_per = Auto_details_obj[i].Get_Blue();
                    Auto_blue_percent[0].fillAmount = blue_per[0];
                    Auto_blue_percent[1].fillAmount = blue_per[1];
                    Auto_blue_percent[2].fillAmount = blue_per[2];
                    Auto_blue_percent[3].fillAmount = blue_per[3];
                    Auto_blue_percent[4].fillAmount = blue_per[4];
                }
            }
        }

        #endregion

        #region Change Auto body color as material
        public void Auto_design_change(int Auto_id)
        {
            Debug.Log("Material number:" + Auto_id);
            // Auto_id indexes Auto_mat directly, so every id an AutoDetails returns, and the
            // stored selected_Auto_id, must be a valid index. The same material goes on the body
            // and handlebar renderers.
            Auto_body.material = Auto_mat[Auto_id];
            Auto_body1.material = Auto_mat[Auto_id];
            Auto_hand_bar.material = Auto_mat[Auto_id];
            Auto_hand_bar1.material = Auto_mat[Auto_id];
        }

        #endregion

        #region call this function to purchase 
        public void Buy_this_Auto()
        {
            // Each listed name is passed unchanged to BuyProductAuto. Any other value, including a
            // null name before any vehicle has been shown, matches no case and buys nothing.
            switch (Buy_Autoname)
            {
                case "Lucky":
                    pc.BuyProductAuto(Buy_Autoname);
                    break;
                case "Jet Black":
                    pc.BuyProductAuto(Buy_Autoname);
                    break;
                case "Blood Shot":
                    pc.BuyProductAuto(Buy_Autoname);
                    break;
                case "Ghost Buster":
                    pc.BuyProductAuto(Buy_Autoname);
                    break;
                case "Electricity":
                    pc.BuyProductAuto(Buy_Autoname);
                    break;
                case "Dethrow":
                    pc.BuyProductAuto(Buy_Autoname);
                    break;
                case "Mr.King":
                    pc.BuyProductAuto(Buy_Autoname);
                    break;
                case "Red Toy":
                    pc.BuyProductAuto(Buy_Autoname);
                    break;
                case "Fogger":
                    pc.BuyProductAuto(Buy_Autoname);
                    break;
                case "Lucky Bullet":
                    pc.BuyProductAuto(Buy_Autoname);
                    break;

            }

            Debug.Log("AutoName"+ Buy_Autoname);


        }
        #endregion





    }
}
