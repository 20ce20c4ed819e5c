/*
 * Keeps per-city race progress in PlayerPrefs and decides which cities and countries to unlock
 * from coin totals and finishing places. After a race, SetScoreAndTimePosition adds the race's
 * coins to that city's saved total. It then checks Wallet.totlal_coins against the city's entry in
 * loc_unlock, together with the place, to open the next city, and stores the time and place. Last
 * it calls AchiveUpdate and Country_unlock_code. Country_unlock_code opens the next country when
 * the wallet reaches that country's lu_ threshold and a city of the selected country holds a saved
 * first place. The get_ methods read the same saved values and thresholds back by city name, and
 * give 0 for a name they do not list.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace Scripts.StoreAndRetrive

{
    /// <summary>
    /// Apart from the empty Start and Update, every member is static. Its state therefore lives in
    /// PlayerPrefs keys and static fields, not in the component instance placed in a scene.
    /// </summary>
    public class LockUnlockCountry : MonoBehaviour
    {
        //INDIA
        public static int lu_India = 0, lu_China = 900, lu_Japan = 1800, lu_Indonesia = 2700, lu_Thailand = 3300;
        /// <summary>
        /// Each lu_ city property wraps a PlayerPrefs integer under a "state_" key that holds the
        /// coins collected in that city. A key never written reads as 0, so a new player starts
        /// every city at 0. The key text is what links to saved data: changing it leaves earlier
        /// progress under the old key. The setter writes through SetInt immediately, so "+=" on
        /// these properties reads the saved value and writes the sum back.
        /// </summary>
        public static int lu_Chennai { get { return PlayerPrefs.GetInt("state_chennai"); } set { PlayerPrefs.SetInt("state_chennai", value); } }
        public static int lu_Delhi { get { return PlayerPrefs.GetInt("state_delhi"); } set { PlayerPrefs.SetInt("state_delhi", value); } }
        public static int lu_Bangalore { get { return PlayerPrefs.GetInt("state_bangalore"); } set { PlayerPrefs.SetInt("state_bangalore", value); } }

        //CHINA
        public static int lu_Beijing { get { return PlayerPrefs.GetInt("state_beijing"); } set { PlayerPrefs.SetInt("state_beijing", value); } }
        public static int lu_Jingzhou { get { return PlayerPrefs.GetInt("state_jingzhou"); } set { PlayerPrefs.SetInt("state_jingzhou", value); } }

        //JAPAN
        public static int lu_Tokyo { get { return PlayerPrefs.GetInt("state_tokyo"); } set { PlayerPrefs.SetInt("state_tokyo", value); } }
        public static int lu_Kyoto { get { return PlayerPrefs.GetInt("state_kyoto"); } set { PlayerPrefs.SetInt("state_kyoto", value); } }

        //INDONESIA
        public static int lu_Jakarta { get { return PlayerPrefs.GetInt("state_jakarta"); } set { PlayerPrefs.SetInt("state_jakarta", value); } }
        public static int lu_Bandung { get { return PlayerPrefs.GetInt("state_bandung"); } set { PlayerPrefs.SetInt("state_bandung", value); } }

        //THAILAND
        public static int lu_Bangkok { get { return PlayerPrefs.GetInt("state_bangkok"); } set { PlayerPrefs.SetInt("state_bangkok", value); } }
        public static int lu_Pattaya { get { return PlayerPrefs.GetInt("state_pattaya"); } set { PlayerPrefs.SetInt("state_pattaya", value); } }

        //MALAYSIA
        public static int lu_Malaysia = 4100;
        public static int lu_Kuala_Lumpur { get { return PlayerPrefs.GetInt("state_kualalumpur"); } set { PlayerPrefs.SetInt("state_kualalumpur", value); } }
        public static int lu_Selangor { get { return PlayerPrefs.GetInt("state_selangor"); } set { PlayerPrefs.SetInt("state_selangor", value); } }

        //FRANCE
        public static int lu_France = 5000;
        public static int lu_Paris { get { return PlayerPrefs.GetInt("state_paris"); } set { PlayerPrefs.SetInt("state_paris", value); } }
        /// <summary>
        /// The Versailes keys use a capital V ("state_Versailes", "pos_Versailes",
        /// "time_Versailes"), unlike the lowercase keys of the other cities. Saved data for this
        /// city is found only under that exact spelling.
        /// </summary>
        public static int lu_Versailes { get { return PlayerPrefs.GetInt("state_Versailes"); } set { PlayerPrefs.SetInt("state_Versailes", value); } }

        //UK
        public static int lu_UK = 6000;
        public static int lu_London { get { return PlayerPrefs.GetInt("state_london"); } set { PlayerPrefs.SetInt("state_london", value); } }
        public static int lu_Wiltshire { get { return PlayerPrefs.GetInt("state_wiltshire"); } set { PlayerPrefs.SetInt("state_wiltshire", value); } }

        /// <summary>
        /// The lu_ country fields are plain static thresholds, not saved values. GetcountryCoin
        /// returns them, and Country_unlock_code compares the wallet with the threshold of the
        /// country to be opened next, e.g. USA at 7000 when leaving the UK. Because they are
        /// assignable and not persisted, any change made at run time lasts only until the program
        /// restarts.
        /// </summary>
        public static int lu_USA = 7000;
        public static int lu_NewYork { get { return PlayerPrefs.GetInt("state_newyork"); } set { PlayerPrefs.SetInt("state_newyork", value); } }
        public static int lu_California { get { return PlayerPrefs.GetInt("state_california"); } set { PlayerPrefs.SetInt("state_california", value); } }

        /// <summary>
        /// lu_Colombia (8000) is tested twice in Country_unlock_code: once when the USA branch
        /// opens Colombia, and again in the Colombia branch, which only logs.
        /// </summary>
        public static int lu_Colombia = 8000;
        public static int lu_Cucuta { get { return PlayerPrefs.GetInt("state_cucuta"); } set { PlayerPrefs.SetInt("state_cucuta", value); } }
        public static int lu_Cano_Cristales { get { return PlayerPrefs.GetInt("state_cano_cristales"); } set { PlayerPrefs.SetInt("state_cano_cristales", value); } }

        /// <summary>
        /// Cumulative coin thresholds, one per city, indexed in the order the unlock chain runs: 0
        /// Bangalore (400), 1 Delhi (900), 2 Chennai (1400), 3 Beijing (1800), and so on to 20
        /// Cano_Cristales (10000). SetScoreAndTimePosition, get_Coin_amount_check and
        /// get_state_Coin_amount all index this array by city. Inserting a city means shifting
        /// every later index in all three methods. get_state_Coin_amount subtracts neighbouring
        /// entries, so values placed out of rising order would give negative shares.
        /// </summary>
        public static int[] loc_unlock = new int[] { 400, 900, 1400, 1800, 2300, 2700, 3000, 3300, 3700, 4100, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 10000 };

        //positions
        public static int pos_Chennai{ get { return PlayerPrefs.GetInt("pos_chennai"); } set { PlayerPrefs.SetInt("pos_chennai", value); } }
        /// <summary>
        /// The pos_ properties hold, as a PlayerPrefs integer, the place from the latest race in
        /// each city; a city never raced reads 0. SetScoreAndTimePosition replaces the value on
        /// every race. Country_unlock_code looks for exactly 1, so a later poorer finish in the
        /// same city removes that city's first place from the country check.
        /// </summary>
        public static int pos_Delhi { get { return PlayerPrefs.GetInt("pos_delhi"); } set { PlayerPrefs.SetInt("pos_delhi", value); } }
        public static int pos_Bangalore { get { return PlayerPrefs.GetInt("pos_bangalore"); } set { PlayerPrefs.SetInt("pos_bangalore", value); } }
        //CHINA
        public static int pos_Beijing { get { return PlayerPrefs.GetInt("pos_beijing"); } set { PlayerPrefs.SetInt("pos_beijing", value); } }
        public static int pos_Jingzhou { get { return PlayerPrefs.GetInt("pos_jingzhou"); } set { PlayerPrefs.SetInt("pos_jingzhou", value); } }
        //JAPAN
        public static int pos_Tokyo { get { return PlayerPrefs.GetInt("pos_tokyo"); } set { PlayerPrefs.SetInt("pos_tokyo", value); } }
        public static int pos_Kyoto { get { return PlayerPrefs.GetInt("pos_kyoto"); } set { PlayerPrefs.SetInt("pos_kyoto", value); } }
        //INDONESIA
        public static int pos_Jakarta { get { return PlayerPrefs.GetInt("pos_jakarta"); } set { PlayerPrefs.SetInt("pos_jakarta", value); } }
        public static int pos_Bandung { get { return PlayerPrefs.GetInt("pos_bandung"); } set { PlayerPrefs.SetInt("pos_bandung", value); } }
        //THAILAND
        public static int pos_Bangkok { get { return PlayerPrefs.GetInt("pos_bangkok"); } set { PlayerPrefs.SetInt("pos_bangkok", value); } }
        public static int pos_Pattaya { get { return PlayerPrefs.GetInt("pos_pattaya"); } set { PlayerPrefs.SetInt("pos_pattaya", value); } }
        //MALAYSIA
        public static int pos_Kuala_Lumpur { get { return PlayerPrefs.GetInt("pos_kualalumpur"); } set { PlayerPrefs.SetInt("pos_kualalumpur", value); } }
        public static int pos_Selangor { get { return PlayerPrefs.GetInt("pos_selangor"); } set { PlayerPrefs.SetInt("pos_selangor", value); } }
        //FRANCE
        public static int pos_Paris { get { return PlayerPrefs.GetInt("pos_paris"); } set { PlayerPrefs.SetInt("pos_paris", value); } }
        public static int pos_Versailes { get { return PlayerPrefs.GetInt("pos_Versailes"); } set { PlayerPrefs.SetInt("pos_Versailes", value); } }
        //UK
        public static int pos_London { get { return PlayerPrefs.GetInt("pos_london"); } set { PlayerPrefs.SetInt("pos_london", value); } }
        public static int pos_Wiltshire { get { return PlayerPrefs.GetInt("pos_wiltshire"); } set { PlayerPrefs.SetInt("pos_wiltshire", value); } }
        //USA
        public static int pos_NewYork { get { return PlayerPrefs.GetInt("pos_newyork"); } set { PlayerPrefs.SetInt("pos_newyork", value); } }
        public static int pos_California { get { return PlayerPrefs.GetInt("pos_california"); } set { PlayerPrefs.SetInt("pos_california", value); } }
        //COLOMBIA
        public static int pos_Cucuta { get { return PlayerPrefs.GetInt("pos_cucuta"); } set { PlayerPrefs.SetInt("pos_cucuta", value); } }
        public static int pos_Cano_Cristales { get { return PlayerPrefs.GetInt("pos_cano_cristales"); } set { PlayerPrefs.SetInt("pos_cano_cristales", value); } }



        /// <summary>
        /// The time_ properties keep one float per city under "time_" keys, and get_Besttime reads
        /// them back. An absent key reads 0. Each holds whatever besttime SetScoreAndTimePosition
        /// was last given for the city.
        /// </summary>
        public static float time_Chennai { get { return PlayerPrefs.GetFloat("time_chennai"); } set { PlayerPrefs.SetFloat("time_chennai", value); } }
        public static float time_Delhi { get { return PlayerPrefs.GetFloat("time_delhi"); } set { PlayerPrefs.SetFloat("time_delhi", value); } }
        public static float time_Bangalore { get { return PlayerPrefs.GetFloat("time_bangalore"); } set { PlayerPrefs.SetFloat("time_bangalore", value); } }
        //CHINA
        public static float time_Beijing { get { return PlayerPrefs.GetFloat("time_beijing"); } set { PlayerPrefs.SetFloat("time_beijing", value); } }
        public static float time_Jingzhou { get { return PlayerPrefs.GetFloat("time_jingzhou"); } set { PlayerPrefs.SetFloat("time_jingzhou", value); } }
        //JAPAN
        public static float time_Tokyo { get { return PlayerPrefs.GetFloat("time_tokyo"); } set { PlayerPrefs.SetFloat("time_tokyo", value); } }
        public static float time_Kyoto { get { return PlayerPrefs.GetFloat("time_kyoto"); } set { PlayerPrefs.SetFloat("time_kyoto", value); } }
        //INDONESIA
        public static float time_Jakarta { get { return PlayerPrefs.GetFloat("time_jakarta"); } set { PlayerPrefs.SetFloat("time_jakarta", value); } }
        public static float time_Bandung { get { return PlayerPrefs.GetFloat("time_bandung"); } set { PlayerPrefs.SetFloat("time_bandung", value); } }
        //THAILAND
        public static float time_Bangkok { get { return PlayerPrefs.GetFloat("time_bangkok"); } set { PlayerPrefs.SetFloat("time_bangkok", value); } }
        public static float time_Pattaya { get { return PlayerPrefs.GetFloat("time_pattaya"); } set { PlayerPrefs.SetFloat("time_pattaya", value); } }
        //MALAYSIA
        public static float time_Kuala_Lumpur { get { return PlayerPrefs.GetFloat("time_kualalumpur"); } set { PlayerPrefs.SetFloat("time_kualalumpur", value); } }
        public static float time_Selangor { get { return PlayerPrefs.GetFloat("time_selangor"); } set { PlayerPrefs.SetFloat("time_selangor", value); } }
        //FRANCE
        public static float time_Paris { get { return PlayerPrefs.GetFloat("time_paris"); } set { PlayerPrefs.SetFloat("time_paris", value); } }
        public static float time_Versailes { get { return PlayerPrefs.GetFloat("time_Versailes"); } set { PlayerPrefs.SetFloat("time_Versailes", value); } }
        //UK
        public static float time_London { get { return PlayerPrefs.GetFloat("time_london"); } set { PlayerPrefs.SetFloat("time_london", value); } }
        public static float time_Wiltshire { get { return PlayerPrefs.GetFloat("time_wiltshire"); } set { PlayerPrefs.SetFloat("time_wiltshire", value); } }
        //USA
        public static float time_NewYork { get { return PlayerPrefs.GetFloat("time_newyork"); } set { PlayerPrefs.SetFloat("time_newyork", value); } }
        public static float time_California { get { return PlayerPrefs.GetFloat("time_california"); } set { PlayerPrefs.SetFloat("time_california", value); } }
        //COLOMBIA
        public static float time_Cucuta { get { return PlayerPrefs.GetFloat("time_cucuta"); } set { PlayerPrefs.SetFloat("time_cucuta", value); } }
        public static float time_Cano_Cristales { get { return PlayerPrefs.GetFloat("time_cano_cristales"); } set { PlayerPrefs.SetFloat("time_cano_cristales", value); } }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {


        }
        /// <summary>
        /// Maps a country name to its lu_ coin threshold, e.g. "japan" gives 1800 and "USA" gives
        /// 7000. Matching is exact and case-sensitive, and the labels mix spellings: "India",
        /// "France", "UK" and "USA" are capitalised, the rest lowercase. So "China" or "Japan" fall
        /// through to the default.
        /// </summary>
        public static int GetcountryCoin(string countryname)
        {

            switch (countryname)
            {

                case "India":

                    // India's threshold is 0, and no branch of Country_unlock_code ever sets an
                    // "India" flag.
                    return lu_India;

                case "china":

                    return lu_China;

                case "thailand":

                    return lu_Thailand;

                case "japan":

                    return lu_Japan;

                case "indonesia":

                    return lu_Indonesia;

                case "malaysia":

                    return lu_Malaysia;

                case "France":

                    return lu_France;

                case "UK":

                    return lu_UK;

                case "colombia":

                    return lu_Colombia;

                case "USA":

                    return lu_USA;

                // An unknown name returns 0, the same value as "India", so the result alone cannot
                // tell the two apart.
                default:
                    return 0;

            }
        }


        /// <summary>
        /// Records one race in the city named by statename: it adds coincount to that city's saved
        /// coins, may unlock the next city, and overwrites the saved time and place. The unlock
        /// test reads Wallet.totlal_coins, not the city's own coin total. It takes the position
        /// argument directly, so saving time and place after it does not change its outcome. A
        /// position of 0 never unlocks anything, and neither does 6 or higher.
        /// </summary>
        public static void SetScoreAndTimePosition(string statename, int coincount,float besttime,int position)
        {
            // Names must match the case labels exactly. Any other name changes no city data, but
            // execution still reaches AchiveUpdate and Country_unlock_code after the switch.
            switch (statename)
            {
                // Each case follows the same pattern. If the wallet holds at least this city's
                // loc_unlock threshold and the place this race records is between 1 and 5, the
                // next city in the chain is unlocked. Racing Delhi checks loc_unlock[1] (900) and
                // unlocks Chennai.
                case "Delhi":
                    {
                        // This goes through the PlayerPrefs property, so it reads the saved total
                        // and writes the sum back at once; e.g. 350 saved plus 50 from this race
                        // stores 400.
                        lu_Delhi += coincount;

                        Debug.Log("Enter" + lu_Delhi);
                        // Delhi splits the check into nested ifs only so it can log each step. The
                        // result is the same as the single combined condition used in every other
                        // case.
                        if ((Wallet.totlal_coins>=loc_unlock[1]) )
                        {
                            Debug.Log("Try Unlocked");
                            // The place tested is the one this race records, so a first
                            // top-five unlocks too. The "!= 0" excludes a race with no place.
                            if ((position <= 5)&&(position!=0))
                            {
                                Debug.Log("Unlocked");
                                // The unlock flag is stored through SetAndGetAutoData under the
                                // city's name, spelled as in these case labels. Nothing in this
                                // class ever sets such a flag back to false, so once set it stays
                                // set.
                                SetAndGetAutoData.setBoolean("Chennai", true);
                            }

                        }

                        // Time and place are overwritten on every race whether or not anything was
                        // unlocked. No comparison with the saved time is made here, so time_Delhi
                        // ends up holding exactly the besttime the caller passed.
                        time_Delhi = besttime;
                        pos_Delhi = position;
                      
                       

                        break;
                    }
                // Bangalore is the first link of the city chain. loc_unlock[0] is 400, so a wallet
                // of 400 or more plus a place from 1 to 5 opens Delhi. With 399 coins and first
                // place, nothing is unlocked.
                case "Bangalore":
                    {
                        lu_Bangalore += coincount;
                        Debug.Log("EnterBan" + lu_Bangalore);


                        if (((Wallet.totlal_coins >= loc_unlock[0]) && (position <= 5)&& (position != 0)))
                        {
                            Debug.Log("Correct chennai");
                            SetAndGetAutoData.setBoolean("Delhi", true);

                        }
                       
                        time_Bangalore = besttime;
                        pos_Bangalore = position;
                 
                        break;
                    }

                // Chennai uses loc_unlock[2], 1400, and opens Beijing, the first city of the next
                // country. That city flag is separate from the "china" country flag that
                // Country_unlock_code sets, which needs a first place and 900 coins.
                case "Chennai":
                    {
                        lu_Chennai += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[2]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Beijing", true);

                        }

                        time_Chennai = besttime;
                        pos_Chennai = position;

                        break;
                    }

                // Beijing tests loc_unlock[3], 1800, and a top-five place to open Jingzhou. Each
                // later case uses the next index, so the case order here and the array order must
                // stay aligned.
                case "Beijing":
                    {
                        lu_Beijing += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[3]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Jingzhou", true);

                        }
                        time_Beijing = besttime;
                        pos_Beijing = position;

                        break;
                    }

                // Jingzhou tests loc_unlock[4], 2300, and opens Tokyo.
                case "Jingzhou":
                    {
                        lu_Jingzhou += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[4]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Tokyo", true);

                        }
                        time_Jingzhou = besttime;
                        pos_Jingzhou = position;

                        break;
                    }

                // Tokyo tests loc_unlock[5], 2700, and opens Kyoto. That is the same value as
                // lu_Indonesia, though the two checks are independent.
                case "Tokyo":
                    {
                        lu_Tokyo += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[5]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Kyoto", true);

                        }

                        time_Tokyo = besttime;
                        pos_Tokyo = position;

                        break;
                    }
                // Kyoto tests loc_unlock[6], 3000, and opens Jakarta.
                case "Kyoto":
                    {
                        lu_Kyoto += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[6]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Jakarta", true);

                        }
                        time_Kyoto = besttime;
                        pos_Kyoto = position;

                        break;
                    }
                // Jakarta tests loc_unlock[7], 3300, and opens Bandung.
                case "Jakarta":
                    {
                        lu_Jakarta += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[7]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Bandung", true);

                        }
                        time_Jakarta = besttime;
                        pos_Jakarta = position;

                        break;
                    }
                // Bandung tests loc_unlock[8], 3700, and opens Bangkok.
                case "Bandung":
                    {
                        lu_Bandung += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[8]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Bangkok", true);

                        }

                        time_Bandung = besttime;
                        pos_Bandung = position;

                        break;
                    }

                // Bangkok tests loc_unlock[9], 4100, and opens Pattaya.
                case "Bangkok":
                    {
                        lu_Bangkok += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[9]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Pattaya", true);

                        }

                        time_Bangkok = besttime;
                        pos_Bangkok = position;

                        break;
                    }

                // Pattaya tests loc_unlock[10], 4500, and opens Kuala_Lumpur. The flag name keeps
                // the underscore, matching the case label below.
                case "Pattaya":
                    {
                        lu_Pattaya += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[10]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Kuala_Lumpur", true);

                        }

                        time_Pattaya = besttime;
                        pos_Pattaya = position;

                        break;
                    }

                // Kuala_Lumpur tests loc_unlock[11], 5000, and opens Selangor.
                case "Kuala_Lumpur":
                    {
                        lu_Kuala_Lumpur += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[11]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Selangor", true);

                        }

                        time_Kuala_Lumpur = besttime;
                        pos_Kuala_Lumpur = position;

                        break;
                    }

                // Selangor tests loc_unlock[12], 5500, and opens Paris.
                case "Selangor":
                    {

                        lu_Selangor += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[12]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Paris", true);

                        }

                        time_Selangor = besttime;
                        pos_Selangor = position;


                        break;
                    }

                // Paris tests loc_unlock[13], 6000, and opens Versailes.
                case "Paris":
                    {
                        lu_Paris += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[13]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Versailes", true);

                        }

                        time_Paris = besttime;
                        pos_Paris = position;

                        break;
                    }
                // Versailes tests loc_unlock[14], 6500, and opens London.
                case "Versailes":
                    {
                        lu_Versailes += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[14]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("London", true);

                        }

                        time_Versailes = besttime;
                        pos_Versailes = position;

                        break;
                    }

                // London tests loc_unlock[15], 7000, and opens Wiltshire.
                case "London":
                    {
                        lu_London += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[15]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Wiltshire", true);

                        }

                        time_London = besttime;
                        pos_London = position;

                        break;
                    }
                // Wiltshire tests loc_unlock[16], 7500, and opens NewYork.
                case "Wiltshire":
                    {
                        lu_Wiltshire += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[16]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("NewYork", true);

                        }

                        time_Wiltshire = besttime;
                        pos_Wiltshire = position;

                        break;
                    }
                // NewYork tests loc_unlock[17], 8000, and opens California.
                case "NewYork":
                    {
                        lu_NewYork += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[17]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("California", true);

                        }

                        time_NewYork = besttime;
                        pos_NewYork = position;

                        break;
                    }
                // California tests loc_unlock[18], 8500, and opens Cucuta.
                case "California":
                    {
                        lu_California += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[18]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Cucuta", true);

                        }

                        time_California = besttime;
                        pos_California = position;

                        break;
                    }

                // Cucuta tests loc_unlock[19], 9000, and opens Cano_Cristales.
                case "Cucuta":
                    {
                        lu_Cucuta += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[19]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean("Cano_Cristales", true);

                        }

                        time_Cucuta = besttime;
                        pos_Cucuta = position;

                        break;
                    }

                // Cano_Cristales is the last city and tests the final entry, loc_unlock[20] =
                // 10000. With no next city, it sets the flag under statename, which in this case
                // is "Cano_Cristales" itself.
                case "Cano_Cristales":
                    {
                        
                        lu_Cano_Cristales += coincount;

                        if ((Wallet.totlal_coins >= loc_unlock[20]) && (position <= 5) && (position != 0))
                        {
                            SetAndGetAutoData.setBoolean(statename, true);

                        }

                        time_Cano_Cristales = besttime;
                        pos_Cano_Cristales = position;

                        break;
                    }




            }
            // Both calls come after the switch so that they see the coins and place just saved.
            // Country_unlock_code reads the pos_ properties from PlayerPrefs; calling it before
            // the switch would test the previous race's place in this city instead.
            AchiveUpdate();
            Country_unlock_code();

        }

        /// <summary>
        /// Returns the saved time_ value for a city, or 0 for a name not listed. A listed city that
        /// was never saved also reads 0 from PlayerPrefs, so 0 alone does not tell the two cases
        /// apart.
        /// </summary>
        public static float get_Besttime(string statename)
        {
            float besttime = 0;
            switch (statename)
            {
                case "Delhi":
                    {

                        besttime = time_Delhi; 

                        break;
                    }
                case "Bangalore":
                    {
                       

                        besttime = time_Bangalore; 

                        break;
                    }

                case "Chennai":
                    {
                       

                        besttime = time_Chennai; 

                        break;
                    }

                case "Beijing":
                    {
                      

                        besttime = time_Beijing; 

                        break;
                    }

                case "Jingzhou":
                    {
                      

                        besttime = time_Jingzhou; 

                        break;
                    }

                case "Tokyo":
                    {
                       

                        besttime = time_Tokyo;

                        break;
                    }
                case "Kyoto":
                    {
                        

                        besttime = time_Kyoto; 

                        break;
                    }
                case "Jakarta":
                    {
                       

                        besttime = time_Jakarta; 

                        break;
                    }
                case "Bandung":
                    {
                       

                        besttime = time_Bandung; 

                        break;
                    }

                case "Bangkok":
                    {
                       

                        besttime = time_Bangkok; 

                        break;
                    }

                case "Pattaya":
                    {
                       
                        besttime = time_Pattaya; 

                        break;
                    }

                case "Kuala_Lumpur":
                    {
                       

                        besttime = time_Kuala_Lumpur; 

                        break;
                    }

                case "Selangor":
                    {

                       

                        besttime = time_Selangor; 


                        break;
                    }

                case "Paris":
                    {
                       

                        besttime = time_Paris; 

                        break;
                    }
                case "Versailes":
                    {
                      

                        besttime = time_Versailes; 

                        break;
                    }

                case "London":
                    {
                      

                        besttime = time_London; 

                        break;
                    }
                case "Wiltshire":
                    {
                      

                        besttime = time_Wiltshire;

                        break;
                    }
                case "NewYork":
                    {
                       
                       
                        besttime = time_NewYork; 

                        break;
                    }
                case "California":
                    {
                       

                        besttime = time_California; 

                        break;
                    }

                case "Cucuta":
                    {
                     

                        besttime = time_Cucuta;

                        break;
                    }

                case "Cano_Cristales":
                    {
                      

                        besttime = time_Cano_Cristales;


                        break;
                    }


            }

            return besttime;
        }


        /// <summary>
        /// Returns the saved finishing place, or 0 for an unknown name or a city not yet placed.
        /// Its callers rely on 0 meaning "no place".
        /// </summary>
        public static int get_position(string statename)
        {
            int position = 0;
            // The labels use the same spellings as SetScoreAndTimePosition, so any name accepted
            // there reads back the place it stored.
            switch (statename)
            {
                case "Delhi":
                    {

                        position = pos_Delhi; 

                        break;
                    }
                case "Bangalore":
                    {
                       

                        position = pos_Bangalore; 

                        break;
                    }

                case "Chennai":
                    {
                       

                        position = pos_Chennai; 

                        break;
                    }

                case "Beijing":
                    {
                       

                        position = pos_Beijing; 

                        break;
                    }

                case "Jingzhou":
                    {
                       

                        position = pos_Jingzhou; 

                        break;
                    }

                case "Tokyo":
                    {
                   

                        position = pos_Tokyo; 

                        break;
                    }
                case "Kyoto":
                    {
                      

                        position = pos_Kyoto; 

                        break;
                    }
                case "Jakarta":
                    {
                        

                        position = pos_Jakarta; 

                        break;
                    }
                case "Bandung":
                    {
        

                        position = pos_Bandung; 

                        break;
                    }

                case "Bangkok":
                    {
        

                        position = pos_Bangkok;

                        break;
                    }

                case "Pattaya":
                    {
                      
                        position = pos_Pattaya;

                        break;
                    }

                case "Kuala_Lumpur":
                    {
                        

                        position = pos_Kuala_Lumpur; 

                        break;
                    }

                case "Selangor":
                    {

                  

                        position = pos_Selangor; 


                        break;
                    }

                case "Paris":
                    {
                      
                        position = pos_Paris;

                        break;
                    }
                case "Versailes":
                    {
                       
                        position = pos_Versailes;

                        break;
                    }

                case "London":
                    {
                        
                        position = pos_London;

                        break;
                    }
                case "Wiltshire":
                    {
                        
                        position = pos_Wiltshire; 

                        break;
                    }
                case "NewYork":
                    {
                      

                        position = pos_NewYork; 

                        break;
                    }
                case "California":
                    {
                      

                        position = pos_California; 

                        break;
                    }

                case "Cucuta":
                    {
                      

                        position = pos_Cucuta; 

                        break;
                    }

                case "Cano_Cristales":
                    {
                       

                        position = pos_Cano_Cristales; 


                        break;
                    }


            }

            return position;
        }

        /// <summary>
        /// Returns the coins collected so far in one city, i.e. the lu_ property that
        /// SetScoreAndTimePosition adds to, or 0 for a name not listed. This per-city sum is
        /// separate from Wallet.totlal_coins, which all the unlock checks use instead.
        /// </summary>
        public static int get_Coin_amount(string statename)
        {
            int coinamount = 0;
            switch (statename)
            {
                case "Delhi":
                    {

                        coinamount = lu_Delhi;

                        break;
                    }
                case "Bangalore":
                    {
                        coinamount = lu_Bangalore;

                        break;
                    }

                case "Chennai":
                    {
                        coinamount = lu_Chennai;

                        break;
                    }

                case "Beijing":
                    {
                        coinamount = lu_Beijing;
                        

                        break;
                    }

                case "Jingzhou":
                    {
                        coinamount = lu_Jingzhou;

                        

                        break;
                    }

                case "Tokyo":
                    {

                        coinamount = lu_Tokyo;

                        break;
                    }
                case "Kyoto":
                    {
                        coinamount = lu_Kyoto;

                        break;
                    }
                case "Jakarta":
                    {

                        coinamount = lu_Jakarta;

                        break;
                    }
                case "Bandung":
                    {

                        coinamount = lu_Bandung;

                        break;
                    }

                case "Bangkok":
                    {

                        coinamount = lu_Bangkok;

                        break;
                    }

                case "Pattaya":
                    {
                        
                        coinamount = lu_Pattaya;

                        break;
                    }

                case "Kuala_Lumpur":
                    {

                        coinamount = lu_Kuala_Lumpur;

                        break;
                    }

                case "Selangor":
                    {

                        coinamount = lu_Selangor;


                        break;
                    }

                case "Paris":
                    {
                        coinamount = lu_Paris;

                        break;
                    }
                case "Versailes":
                    {
                        coinamount = lu_Versailes;

                        break;
                    }

                case "London":
                    {
                        coinamount = lu_London;

                        break;
                    }
                case "Wiltshire":
                    {
                        coinamount = lu_Wiltshire;

                        break;
                    }
                case "NewYork":
                    {

                        coinamount = lu_NewYork;

                        break;
                    }
                case "California":
                    {

                        coinamount = lu_California;

                        break;
                    }

                case "Cucuta":
                    {

                        coinamount = lu_Cucuta;

                        break;
                    }

                case "Cano_Cristales":
                    {

                        coinamount = lu_Cano_Cristales;

                        break;
                    }


            }
            // A name that matches no case keeps the starting value of 0.
            return coinamount;
        }

        /// <summary>
        /// Returns the cumulative loc_unlock threshold that SetScoreAndTimePosition tests for the
        /// same city. For example, "Chennai" gives loc_unlock[2] = 1400, the wallet total at which
        /// a top-five finish in Chennai opens Beijing. Unknown names give 0.
        /// </summary>
        public static int get_Coin_amount_check(string statename)
        {
            int coinamount = 0;
            switch (statename)
            {
               
                // The cases start with Bangalore because it holds index 0. Each city's index here
                // must stay equal to the one used in its SetScoreAndTimePosition case.
                case "Bangalore":
                    {
                        coinamount = loc_unlock[0];

                        break;
                    }

                case "Delhi":
                    {

                        coinamount = loc_unlock[1];

                        break;
                    }

                case "Chennai":
                    {
                        coinamount = loc_unlock[2];

                        break;
                    }

                case "Beijing":
                    {
                        coinamount = loc_unlock[3];

                        break;
                    }

                case "Jingzhou":
                    {
                        coinamount = loc_unlock[4];

                        break;
                    }

                case "Tokyo":
                    {

                        coinamount = loc_unlock[5];

                        break;
                    }
                case "Kyoto":
                    {
                        coinamount = loc_unlock[6];

                        break;
                    }
                case "Jakarta":
                    {

                        coinamount = loc_unlock[7];

                        break;
                    }
                case "Bandung":
                    {

                        coinamount = loc_unlock[8];

                        break;
                    }

                case "Bangkok":
                    {

                        coinamount = loc_unlock[9];

                        break;
                    }

                case "Pattaya":
                    {

                        coinamount = loc_unlock[10];

                        break;
                    }

                case "Kuala_Lumpur":
                    {

                        coinamount = loc_unlock[11];

                        break;
                    }

                case "Selangor":
                    {

                        coinamount = loc_unlock[12];


                        break;
                    }

                case "Paris":
                    {

                        coinamount = loc_unlock[13];

                        break;
                    }
                case "Versailes":
                    {

                        coinamount = loc_unlock[14];

                        break;
                    }

                case "London":
                    {

                        coinamount = loc_unlock[15];

                        break;
                    }
                case "Wiltshire":
                    {
                        coinamount = loc_unlock[16];

                        break;
                    }
                case "NewYork":
                    {

                        coinamount = loc_unlock[17];

                        break;
                    }
                case "California":
                    {

                        coinamount = loc_unlock[18];

                        break;
                    }

                case "Cucuta":
                    {

                        coinamount = loc_unlock[19];

                        break;
                    }

                case "Cano_Cristales":
                    {

                        coinamount = loc_unlock[20];

                        break;
                    }


            }
            return coinamount;
        }

        /// <summary>
        /// Returns the gap between a city's threshold and the one before it, i.e. the extra coins
        /// that city adds to the chain. Delhi gives 900 − 400 = 500, Jingzhou 2300 − 1800 = 500,
        /// Kyoto 3000 − 2700 = 300. Bangalore comes first and returns its full 400, so the shares
        /// of all 21 cities add up to loc_unlock[20], 10000. Unknown names give 0.
        /// </summary>
        public static int get_state_Coin_amount(string statename)
        {
            int coinamount = 0;
            switch (statename)
            {
                case "Bangalore":
                    {
                        coinamount = loc_unlock[0];

                        break;
                    }

                case "Delhi":
                    {

                        // Delhi's share: 900 − 400 = 500.
                        coinamount = loc_unlock[1] - loc_unlock[0];

                        break;
                    }

                case "Chennai":
                    {
                        coinamount = loc_unlock[2] - loc_unlock[1];

                        break;
                    }

                case "Beijing":
                    {
                        coinamount = loc_unlock[3] - loc_unlock[2];

                        break;
                    }

                case "Jingzhou":
                    {
                        coinamount = loc_unlock[4] - loc_unlock[3];

                        break;
                    }

                case "Tokyo":
                    {

                        coinamount = loc_unlock[5] - loc_unlock[4];

                        break;
                    }
                case "Kyoto":
                    {
                        coinamount = loc_unlock[6] - loc_unlock[5];

                        break;
                    }
                case "Jakarta":
                    {

                        coinamount = loc_unlock[7] - loc_unlock[6];

                        break;
                    }
                case "Bandung":
                    {

                        coinamount = loc_unlock[8] - loc_unlock[7];

                        break;
                    }

                case "Bangkok":
                    {

                        coinamount = loc_unlock[9] - loc_unlock[8];

                        break;
                    }

                case "Pattaya":
                    {

                        coinamount = loc_unlock[10] - loc_unlock[9];

                        break;
                    }

                case "Kuala_Lumpur":
                    {

                        coinamount = loc_unlock[11] - loc_unlock[10];

                        break;
                    }

                case "Selangor":
                    {

                        coinamount = loc_unlock[12] - loc_unlock[11];


                        break;
                    }

                case "Paris":
                    {

                        coinamount = loc_unlock[13] - loc_unlock[12];

                        break;
                    }
                case "Versailes":
                    {

                        coinamount = loc_unlock[14] - loc_unlock[13];

                        break;
                    }

                case "London":
                    {

                        coinamount = loc_unlock[15] - loc_unlock[14];

                        break;
                    }
                case "Wiltshire":
                    {
                        coinamount = loc_unlock[16] - loc_unlock[15];

                        break;
                    }
                case "NewYork":
                    {

                        coinamount = loc_unlock[17] - loc_unlock[16];

                        break;
                    }
                case "California":
                    {

                        coinamount = loc_unlock[18] - loc_unlock[17];

                        break;
                    }

                case "Cucuta":
                    {

                        coinamount = loc_unlock[19] - loc_unlock[18];

                        break;
                    }

                case "Cano_Cristales":
                    {

                        // The last share is 10000 − 9000 = 1000, the largest step in the table.
                        coinamount = loc_unlock[20] - loc_unlock[19];

                        break;
                    }


            }
            return coinamount;
        }

        
        /// <summary>
        /// Opens the next country when the wallet holds that country's lu_ threshold and at least
        /// one city of the currently selected country has a saved place of exactly 1. It switches
        /// on SetAndGetSelected.selected_country_name, not on the raced city, so it checks
        /// whichever country is selected when it runs, using the saved places of that country's
        /// cities. Country keys use the same mixed-case spellings as GetcountryCoin.
        /// </summary>
        public static void Country_unlock_code()
        {
            // The case order differs from the unlock order (thailand comes before japan). Switch
            // labels match by value, so their order has no effect. The chain runs India, china,
            // japan, indonesia, thailand, malaysia, France, UK, USA, colombia.
            switch (SetAndGetSelected.selected_country_name)
            {
                case "India":
                    {

                        // India opens china at 900 coins (lu_China), the same value as
                        // loc_unlock[1].
                        if (Wallet.totlal_coins >= lu_China)
                        {
                            // Only place 1 counts here, stricter than the top-five rule for
                            // cities. First place in any one of the three Indian cities is enough.
                            if ((pos_Delhi == 1) || (pos_Bangalore == 1) || (pos_Chennai == 1))
                            {
                                SetAndGetAutoData.setBoolean("china", true);

                            }

                        }
                        break;
                    }
                case "china":
                    {

                        // china opens japan once the wallet reaches lu_Japan, 1800, and Beijing or
                        // Jingzhou holds a first place.
                        if (Wallet.totlal_coins >= lu_Japan)
                        {
                            if ((pos_Beijing == 1) || (pos_Jingzhou == 1) )
                            {
                                SetAndGetAutoData.setBoolean("japan", true);

                            }

                        }
                        break;

                    }
                case "thailand":
                    {

                        // thailand opens malaysia at lu_Malaysia, 4100.
                        if (Wallet.totlal_coins >= lu_Malaysia)
                        {
                            if ((pos_Bangkok == 1) || (pos_Pattaya == 1) )
                            {
                                SetAndGetAutoData.setBoolean("malaysia", true);

                            }

                        }

                        break;
                    }

                case "japan":
                    {

                        // japan opens indonesia at lu_Indonesia, 2700.
                        if (Wallet.totlal_coins >= lu_Indonesia)
                        {
                            if ((pos_Tokyo == 1) || (pos_Kyoto == 1) )
                            {
                                SetAndGetAutoData.setBoolean("indonesia", true);

                            }

                        }
                        break;
                    }
                case "indonesia":
                    {
                        

                        // indonesia opens thailand at lu_Thailand, 3300.
                        if (Wallet.totlal_coins >= lu_Thailand)
                        {
                            if ((pos_Jakarta == 1) || (pos_Bandung == 1) )
                            {
                                SetAndGetAutoData.setBoolean("thailand", true);

                            }

                        }
                        break;
                    }

                case "malaysia":
                    {
                      
                        // malaysia opens France at lu_France, 5000, and the flag key is
                        // capitalised as "France".
                        if (Wallet.totlal_coins >= lu_France)
                        {
                            if ((pos_Kuala_Lumpur == 1) || (pos_Selangor == 1) )
                            {
                                SetAndGetAutoData.setBoolean("France", true);

                            }

                        }
                        break;
                    }

                case "France":
                    {

                        // France opens UK at lu_UK, 6000.
                        if (Wallet.totlal_coins >= lu_UK)
                        {
                            if ((pos_Paris == 1) || (pos_Versailes == 1) )
                            {
                                SetAndGetAutoData.setBoolean("UK", true);

                            }

                        }
                        break;
                    }

                case "UK":
                    {
                       

                        // UK opens USA at lu_USA, 7000.
                        if (Wallet.totlal_coins >= lu_USA)
                        {
                            if ((pos_London == 1) || (pos_Wiltshire == 1))
                            {
                                SetAndGetAutoData.setBoolean("USA", true);

                            }

                        }
                        break;
                    }
                // colombia is the end of the chain. With 8000 coins and a first place in Cucuta or
                // Cano_Cristales, it only logs and sets no flag.
                case "colombia":
                    {
                        if (Wallet.totlal_coins >= lu_Colombia)
                        {
                            if ((pos_Cucuta == 1) || (pos_Cano_Cristales == 1))
                            {
                                Debug.Log("Complete the Game");

                            }
                        }

                        break;
                    }
                case "USA":
                    {
                        // USA opens colombia when the wallet reaches lu_Colombia, 8000.
                        if (Wallet.totlal_coins >= lu_Colombia)
                        {
                            if ((pos_NewYork == 1) || (pos_California == 1))
                            {
                                SetAndGetAutoData.setBoolean("colombia", true);

                            }
                        }

                        break;
                    }
            }
        }


        
        /// <summary>
        /// Reports achievements for coin totals reached so far, through Unity's Social API with
        /// progress 100, which marks an achievement as complete. Each if stands alone, and nothing
        /// records what was already sent, so every call reports every reached achievement again.
        /// The thresholds are literal numbers, not reads of loc_unlock, so editing that table does
        /// not move them.
        /// </summary>
        public static void AchiveUpdate()
        {
            // The first achievement needs only 1 coin, so any wallet above 0 reports it.
            if (Wallet.totlal_coins >=1)
            {
                // The callback only logs on success; a failed report is neither retried nor
                // remembered here.
                Social.ReportProgress("ACHIEVEMENT_ID_01", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("Delhi completed Chennai Unlocked");
                    }
                });
            }

            // ID_02 (900) is checked before ID_03 (400). Since each check stands alone, a wallet
            // of 500 reports ID_01 and ID_03 but not ID_02.
            if (Wallet.totlal_coins >= 900)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_02", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("bangalore Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 400)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_03", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log(" china beijing Unlocked");
                    }
                });
            }
            // ID_04's 1500 is not an entry of loc_unlock; it falls between loc_unlock[2] (1400)
            // and loc_unlock[3] (1800).
            if (Wallet.totlal_coins >= 1500)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_04", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("china jingzhou Unlocked");
                    }
                });
            }
            // From ID_05 on, the thresholds 1800 to 9000 equal loc_unlock[3] through
            // loc_unlock[19], in the same order.
            if (Wallet.totlal_coins >= 1800)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_05", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("china jingzhou Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 2300)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_06", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("japan tokyo Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 2700)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_07", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("japan tokyo Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 3000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_08", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("indonesia jakrata Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 3300)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_09", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("indonesia bandung Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 3700)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_10", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("thailabnd bangkok Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 4100)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_11", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("thailand pattya Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 4500)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_12", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("malaysia kualalumpur Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 5000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_13", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("malaysia selangor Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 5500)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_14", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("france paris Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 6000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_15", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("france versaliis Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 6500)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_16", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("uk london Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 7000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_17", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("uk wiltshire Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 7500)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_18", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("usa newyork Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 8000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_19", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("usa california Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 8500)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_20", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("colombia cucuta Unlocked");
                    }
                });
            }
            // The highest achievement needs 9000. No check here uses 10000, the final loc_unlock
            // value.
            if (Wallet.totlal_coins >= 9000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_21", 100, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("colombia canocristales Unlocked");
                    }
                });
            }
        }


    }
}
