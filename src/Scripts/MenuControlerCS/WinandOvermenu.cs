/*
 * Runs the end-of-race screens: a first panel with position, best time and track, then content and
 * button panels, then a second panel that counts up the coin reward. Each step plays named
 * Animator clips, picked by index from three string arrays, with waits between them in coroutines.
 * The count-up reads and writes static Wallet fields and RaceStart.GameScored. It keeps the best
 * time, best position and coin record in LockUnlockCountry and PlayerPrefs under the selected
 * state name, and adds the reward to Wallet.totlal_coins. Update dims the turbo buttons every
 * frame once Wallet.match_turbo runs out.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Scripts.StoreAndRetrive;
using Scripts.LevelScripts;
using UnityEngine.SocialPlatforms;

namespace Scripts.MenuControlerCS
{
    public class WinandOvermenu : MonoBehaviour
    {
        #region Variables
        // All first winning panel animations are stored in this array
        private string[] ani_name_winpanel1 = { "cup_out", "user_pos_ani", "bestime_ani", "country_name_ani" };

        // All panel in and out animations are stored in this array
        private string[] ani_name_winpanel2 = { "win_panel_in", "win_panel_out", "win_panel_in_again", "win_panel_content_ani_in", "win_panel_content_ani_out", "win_panel_button_ani_in", "win_panel_button_ani_out" };

        // All panel in and out animations for Winning panel 2 are stored in this array
        private string[] ani_anme_scondwinpanel = { "TopIn", "TopOut", "MiddleIn", "MiddleOut", "BottomIn", "BottomOut" };

        #region Win or Lost first panel To Animate
        [Header("Winning Panel Variables")]
        [SerializeField]
        Animator cup_ani;
        [Header("Winning Panel Variables")]
        [SerializeField]
        Animator pos_ani;
        [Header("Winning Panel Variables")]
        [SerializeField]
        Animator besttime_ani;
        [Header("Winning Panel Variables")]
        [SerializeField]
        Animator countryname_ani;
        [Header("Winning Panel Variables")]
        [SerializeField]
        Animator pos_panel_ani;
        [Header("Winning Panel Variables")]
        [SerializeField]
        Animator content_panel_ani;
        [Header("Winning Panel Variables")]
        [SerializeField]
        Animator button_panel_ani;
        [Header("Winning Panel Variables")]
        [SerializeField]
        Animator Main_score_add_ani;
        #endregion

        #region Win or Lost second panel To Animate

        [Header("Second winning Panel Variables")]

        [SerializeField]
        Animator ScoreDetails_ani;

        [Header("Second winning Panel Variables")]
        [SerializeField]
        Animator score_ani;
        [Header("Second winning Panel Variables")]
        [SerializeField]
        Animator button_ani;
        #endregion

        #region asset to Animate when Game overs out of fuel
        [Header("Out of fuel")]
        [SerializeField]
        Animator out_fuel_image;
        [Header("Out of fuel")]
        [SerializeField]
        Animator out_of_fuel_button;
        public Text out_of_fuel_msg;

        #endregion
        #region overall panel
        [Header("Panel GameObjects")]
        public GameObject firstWinpanel_main;
        [Header("Panel GameObjects")]
        public GameObject firstWinpanel_child;

        [Header("Panel GameObjects")]
        public GameObject outfuelpanel;

        #endregion
        #region Win or Lost first panel Variables
        [Header("Animation Turbo button")]
        public Image[] turbo_btn;
        public Image[] turbo_progress;
        public Text[] turbo_text;
        #endregion

        [Header("first winning panel text")]
        public Image pos_img;
        public Text pos_txt;
        public Text best_time_txt;
        public Text Track_name_txt;
        /// <summary>
        /// Static flag, cleared in Start and set when the first win panel opens, so other scripts
        /// can read it without a reference to this component.
        /// </summary>
        public static bool backgoudhide;

        #region Win or Lost first panel 2 variables
        [Header("content panel text")]
        public Text Place_txt;
        public Text pos_cont_txt;
        public Text best_conntent_txt;

        public Text Raceer_name;
        #endregion


        #region Win or Lost second panel variables
        [Header("content of the Second panel")]
        public Image pos_Image;
        public Sprite[] pos_imagess;
        public GameObject[] bg_frame;

        public Text[] Coins;
        public Text TotalMatchCoin;
        public Text TotalCoins;
        public Text track_name_txt;
        public Text add_coin_to_main;
        public GameObject NewRecord_panel;
        #endregion
        public Fb_login fbcall;
        public GameObject[] duplic_Buttons;
        #endregion
        #region Win or Lost first panel run


        // Use this for initialization
        void Start()
        {
            // GameObject.Find returns null if no object has this name, and GetComponent then
            // throws, so the scene must contain it.
            fbcall = GameObject.Find("fb_manager").GetComponent<Fb_login>();
            backgoudhide = false;
            NewRecord_panel.SetActive(false);
            TotalCoins.text = string.Empty + Wallet.totlal_coins;
            track_name_txt.text = SetAndGetSelected.selected_country_name + "-" + SetAndGetSelected.selected_state_name;
        }

        // Update is called once per frame
        void Update()
        {
            // Runs every frame: with no turbo left, the buttons drop to alpha 30 out of 255,
            // otherwise to alpha 100 to 138; the count is redrawn in both cases.
            if (Wallet.match_turbo <= 0)
            {
                for (int i = 0; i < turbo_btn.Length; i++)
                {
                    turbo_btn[i].color = new Color32(255, 255, 255, 30);
                    turbo_progress[i].color = new Color32(8, 7, 7, 30);
                    turbo_text[i].color = new Color32(8, 7, 7, 30);
                    turbo_text[i].text = Wallet.match_turbo + string.Empty;
                }
            }
            else
            {
                for (int i = 0; i < turbo_btn.Length; i++)
                {
                    turbo_btn[i].color = new Color32(255, 255, 255, 100);
                    turbo_progress[i].color = new Color32(255, 255, 255, 138);
                    turbo_text[i].color = new Color32(255, 255, 255, 130);
                    turbo_text[i].text = Wallet.match_turbo + string.Empty;
                }
            }
        }
        #region all first winning panel method
        public void first_win_panel(int pos, float besttime, string place)
        {
            out_of_fuel_msg.text = string.Empty;
            pos_txt.text = string.Empty + pos;
            // Shows minutes, seconds and the first two fraction digits. For example 83.456 shows
            // as 1"23"45, 83.045 as 1"23"04 and 83.9997 as 1"23"99: the whole thousandths, with
            // their leading zeros.
            best_time_txt.text = string.Empty + ((int)(besttime) / 60) + "\"" + ((int)(besttime) % 60).ToString("00") + "\"" + ((int)((besttime * 1000) % 1000)).ToString("000").Substring(0, 2);
            Track_name_txt.text = place;
            Place_txt.text = place;
            pos_cont_txt.text = string.Empty + pos;
            // Uses the same minutes, seconds and hundredths format as best_time_txt.
            best_conntent_txt.text = string.Empty + ((int)(besttime) / 60) + "\"" + ((int)(besttime) % 60).ToString("00") + "\"" + ((int)((besttime * 1000) % 1000)).ToString("000").Substring(0, 2);
            Raceer_name.text = Wallet.Raceer_name;
            // A stored best of 0 or less counts as no record, so the new time is used. Otherwise
            // the lower time is sent: stored 70.5 and new 80 sends 70.5.
            if (besttime <= LockUnlockCountry.get_Besttime(SetAndGetSelected.selected_state_name) || LockUnlockCountry.get_Besttime(SetAndGetSelected.selected_state_name) <= 0)
            {
                Fb_login.curr_time = besttime;

            }
            else
            {
                Fb_login.curr_time = LockUnlockCountry.get_Besttime(SetAndGetSelected.selected_state_name);
            }

            StartCoroutine(firstwiniing_panel());

        }

        /// <summary>
        /// Starts the content panels directly, without the cup, position, time and track animations
        /// that firstwiniing_panel plays first.
        /// </summary>
        public void first_win_panel_content_In()
        {
            StartCoroutine(firstwiniing_content_panel_In());

            Debug.Log("2");
        }

        IEnumerator firstwiniing_panel()
        {
            // The score call and panel activation happen before the first wait, so both are done
            // in the same frame the coroutine starts.
            fbcall.getAndSetScore();
            firstWinpanel_main.SetActive(true);
            backgoudhide = true;
            // The clips are staggered 0.3, 0.2 and 0.3 seconds apart, and the content panels start
            // 1.5 seconds after the last one, so 2.3 seconds after this line.
            cup_ani.Play(ani_name_winpanel1[0]);
            yield return new WaitForSeconds(0.3f);
            pos_ani.Play(ani_name_winpanel1[1]);
            yield return new WaitForSeconds(0.2f);
            besttime_ani.Play(ani_name_winpanel1[2]);
            yield return new WaitForSeconds(0.3f);
            countryname_ani.Play(ani_name_winpanel1[3]);
            yield return new WaitForSeconds(1.5f);


            StartCoroutine(firstwiniing_content_panel_In());
        }

        IEnumerator firstwiniing_content_panel_In()
        {
            // The content and button panels start together, 0.2 seconds after the position panel.
            pos_panel_ani.Play(ani_name_winpanel2[0]);
            yield return new WaitForSeconds(0.2f);
            content_panel_ani.Play(ani_name_winpanel2[3]);

            button_panel_ani.Play(ani_name_winpanel2[5]);
        }


        public void firstwiniing_content_panel_Out()
        {
            pos_panel_ani.Play(ani_name_winpanel2[1]);
            content_panel_ani.Play(ani_name_winpanel2[4]);
            button_panel_ani.Play(ani_name_winpanel2[6]);
        }

        /// <summary>
        /// Brings the first panel's parts back with the "in again" position clip and sends the
        /// second panel out, swapping back from the score view.
        /// </summary>
        public void firstwiniing_content_panel_In_again()
        {
            pos_panel_ani.Play(ani_name_winpanel2[2]);
            content_panel_ani.Play(ani_name_winpanel2[3]);
            button_panel_ani.Play(ani_name_winpanel2[5]);
            secondwinning_panel_Out();
        }

        #endregion

        #region All second winning panel method

        public void secondwinning_panel_In()
        {
            ScoreDetails_ani.Play(ani_anme_scondwinpanel[0]);
            // Both branches play the same button clip. Only a scored race runs the count-up, and
            // ScoreCount_enum clears GameScored at its end, so reopening the panel does not award
            // coins twice.
            if (RaceStart.GameScored)
            {
                StartCoroutine(ScoreCount_enum());
                button_ani.Play(ani_anme_scondwinpanel[4]);
            }
            else
            {
                button_ani.Play(ani_anme_scondwinpanel[4]);
            }
            score_ani.Play(ani_anme_scondwinpanel[2]);
        }

        public void secondwinning_panel_Out()
        {
            ScoreDetails_ani.Play(ani_anme_scondwinpanel[1]);
            score_ani.Play(ani_anme_scondwinpanel[3]);
            button_ani.Play(ani_anme_scondwinpanel[5]);
        }
        IEnumerator ScoreCount_enum()
        {
            yield return new WaitForSeconds(1f);
            // Each pass handles one reward row. Hiding frames 0 to 3 here means bg_frame needs at
            // least four entries; any pass past index 3 gets a value of 0.
            for (int i = 0; i < bg_frame.Length; i++)
            {

                bg_frame[0].SetActive(false);
                bg_frame[1].SetActive(false);
                bg_frame[2].SetActive(false);
                bg_frame[3].SetActive(false);

                int Temp_v = 0;

                if (i == 0)
                {
                    bg_frame[i].SetActive(true);

                    // Position reward: 1st gives 150, 2nd 100, 3rd 70, any other 30, with the
                    // matching sprite from pos_imagess.
                    if (Wallet.current_pos == 1)
                    {
                        Temp_v = 150;
                        pos_Image.sprite = pos_imagess[0];
                    }
                    else if (Wallet.current_pos == 2)
                    {
                        Temp_v = 100;
                        pos_Image.sprite = pos_imagess[1];
                    }
                    else if (Wallet.current_pos == 3)
                    {
                        Temp_v = 70;
                        pos_Image.sprite = pos_imagess[2];
                    }
                    else
                    {
                        Temp_v = 30;
                        pos_Image.sprite = pos_imagess[3];
                    }

                    Wallet.current_match_win_coin = Temp_v;
                }
                else if (i == 1)
                {
                    bg_frame[i].SetActive(true);
                    Temp_v = Wallet.match_coins;

                }
                else if (i == 2)
                {
                    bg_frame[i].SetActive(true);
                    // The fuel-tank bonus is doubled and written back to Wallet, so row 3 adds the
                    // doubled value. Example: 2nd place, 40 match coins and 5 tanks give 100, 40
                    // and 10, a total of 150.
                    Temp_v = Wallet.match_fueltank * 2;
                    Wallet.match_fueltank = Temp_v;

                }
                else if (i == 3)
                {
                    bg_frame[i].SetActive(true);
                    Temp_v = Wallet.current_match_win_coin + Wallet.match_coins + Wallet.match_fueltank;
                    Debug.Log(bg_frame.Length + "temp" + Temp_v);
                    Wallet.current_match_win_coin = Temp_v;
                }
                yield return new WaitForSeconds(.2f);
                // Counts the label up from 1. Rows 1 and 2 wait about 0.01 seconds each step, at
                // least one frame each, so their speed depends on frame rate. Rows 0 and 3 have no
                // wait and show the final number in the same frame. A value of 0 leaves the label
                // untouched.
                for (int m = 1; m <= Temp_v; m++)
                {


                    if (i == 0)
                    {

                        Coins[i].text = string.Empty + m + "/150";
                    }
                    else if (i == 1)
                    {
                        yield return new WaitForSeconds(0.01f);
                        Coins[i].text = string.Empty + m;
                    }
                    else if (i == 2)
                    {
                        yield return new WaitForSeconds(0.01f);
                        Coins[i].text = string.Empty + m;
                    }
                    else if (i == 3)
                    {
                        TotalMatchCoin.text = string.Empty + m;



                    }

                }

            }
            float best_t = 0;
            int best_pos = 0;
            yield return new WaitForSeconds(.5f);
            {
                bg_frame[0].SetActive(false);
                bg_frame[1].SetActive(false);
                bg_frame[2].SetActive(false);
                bg_frame[3].SetActive(false);


                // PlayerPrefs.GetInt returns 0 for a missing key, so the first result for a state
                // is stored without showing NewRecord_panel. The panel shows only when an earlier
                // nonzero record is beaten.
                if (Wallet.current_match_win_coin > PlayerPrefs.GetInt("New_Rec" + SetAndGetSelected.selected_state_name))
                {
                    if (PlayerPrefs.GetInt("New_Rec" + SetAndGetSelected.selected_state_name) != 0)
                    {
                        NewRecord_panel.SetActive(true);
                    }
                    PlayerPrefs.SetInt("New_Rec" + SetAndGetSelected.selected_state_name, Wallet.current_match_win_coin);

                }

                // Lower time is better, and a stored 0 counts as no time yet.
                if (Wallet.current_Time <= LockUnlockCountry.get_Besttime(SetAndGetSelected.selected_state_name))//set the best time in the container best_time
                {
                    best_t = Wallet.current_Time;
                }
                else if (LockUnlockCountry.get_Besttime(SetAndGetSelected.selected_state_name) == 0)
                {
                    best_t = Wallet.current_Time;
                }
                else
                {
                    best_t = LockUnlockCountry.get_Besttime(SetAndGetSelected.selected_state_name);
                }
                // Lower position is better, and a stored 0 counts as no position yet.
                if (Wallet.current_pos <= LockUnlockCountry.get_position(SetAndGetSelected.selected_state_name))
                {
                    best_pos = Wallet.current_pos;

                }
                else if (LockUnlockCountry.get_position(SetAndGetSelected.selected_state_name) == 0)
                {
                    best_pos = Wallet.current_pos;
                }
                else
                {
                    best_pos = LockUnlockCountry.get_position(SetAndGetSelected.selected_state_name);
                }
                Debug.Log("cooooooo343434->" + Wallet.current_Time);
                LockUnlockCountry.SetScoreAndTimePosition(SetAndGetSelected.selected_state_name, Wallet.current_match_win_coin, best_t, best_pos);//if the player complete the race the score is update here





                //Update the total coins of the player after complete the track 

                if (LockUnlockCountry.get_state_Coin_amount(SetAndGetSelected.selected_state_name) < LockUnlockCountry.get_Coin_amount(SetAndGetSelected.selected_state_name))
                {


                    if (Wallet.totlal_coins > LockUnlockCountry.get_Coin_amount_check(SetAndGetSelected.selected_state_name))
                    {
                        Wallet.current_match_win_coin = 0;
                    }
                    else
                    {
                        Wallet.current_match_win_coin = (LockUnlockCountry.get_Coin_amount_check(SetAndGetSelected.selected_state_name)) - Wallet.totlal_coins;//if the track is no complete 

                    }

                }

                add_coin_to_main.text = "+" + Wallet.current_match_win_coin;

                Main_score_add_ani.Play("Coin_Score_add_ani");
                // Waits until the "+" animation has played for 0.5 seconds before the wallet total
                // and label change.
                yield return new WaitForSeconds(0.5f);
                Wallet.totlal_coins = Wallet.totlal_coins + Wallet.current_match_win_coin;
                // Writes the state again with a score of 0 and the same best time and position,
                // after the payout has been added to the wallet.
                LockUnlockCountry.SetScoreAndTimePosition(SetAndGetSelected.selected_state_name, 0, best_t, best_pos);//if the player complete the race the score is update here
                TotalCoins.text = string.Empty + Wallet.totlal_coins;
                RaceStart.GameScored = false;
                // Indexes 0 to 2 directly, so duplic_Buttons needs at least three entries.
                duplic_Buttons[0].SetActive(false);
                duplic_Buttons[1].SetActive(false);
                duplic_Buttons[2].SetActive(false);
            }
        }
        public void achieve()
        {


            Debug.Log("All Achivement finished");
            // Opens the achievements view of Unity's active Social platform.
            Social.ShowAchievementsUI();

        }
        #endregion


        #endregion

    }
}
