using UnityEngine;

namespace Scripts.StoreAndRetrive
{
    /// <summary>
    /// The country, city and bike the player chose last, kept in PlayerPrefs so they survive a
    /// restart.
    /// </summary>
    public class SetAndGetSelected
    {
        public static string selected_country_name { get { return PlayerPrefs.GetString("selected_country_name"); } set { PlayerPrefs.SetString("selected_country_name", value); } }
        public static string selected_state_name { get { return PlayerPrefs.GetString("selected_state_name"); } set { PlayerPrefs.SetString("selected_state_name", value); } }
        public static int selected_Auto_id { get { return PlayerPrefs.GetInt("selected_Auto_id"); } set { PlayerPrefs.SetInt("selected_Auto_id", value); } }
    }
}
