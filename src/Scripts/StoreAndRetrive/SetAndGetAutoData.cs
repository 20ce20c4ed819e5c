using UnityEngine;

namespace Scripts.StoreAndRetrive
{
    /// <summary>
    /// Flags kept in PlayerPrefs under a name (an unlocked city or country, an owned bike, a
    /// setting) and the chosen control scheme.
    /// </summary>
    public class SetAndGetAutoData
    {
        public static int gamepadtype { get { return PlayerPrefs.GetInt("gamepadtype"); } set { PlayerPrefs.SetInt("gamepadtype", value); } }

        public static void setBoolean(string key, bool value)
        {
            PlayerPrefs.SetInt(key, value ? 1 : 0);
        }

        public static bool getBoolean(string key)
        {
            return PlayerPrefs.GetInt(key) == 1;
        }
    }
}
