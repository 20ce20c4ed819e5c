using UnityEngine;

/// <summary>
/// The player's coins and sound settings, stored in PlayerPrefs, and the values of the race being
/// played, which last only while the game runs.
/// </summary>
public class Wallet
{
    //stored
    public static int totlal_coins { get { return PlayerPrefs.GetInt("totlal_coins"); } set { PlayerPrefs.SetInt("totlal_coins", value); } }
    public static float Game_volume { get { return PlayerPrefs.GetFloat("Game_volume"); } set { PlayerPrefs.SetFloat("Game_volume", value); } }
    public static float Game_Engine { get { return PlayerPrefs.GetFloat("Game_Engine"); } set { PlayerPrefs.SetFloat("Game_Engine", value); } }
    public static float Game_music { get { return PlayerPrefs.GetFloat("Game_music"); } set { PlayerPrefs.SetFloat("Game_music", value); } }
    public static string Raceer_name { get { return PlayerPrefs.GetString("Raceer_name"); } set { PlayerPrefs.SetString("Raceer_name", value); } }

    //current race
    public static int match_turbo, match_coins, match_fueltank, current_pos, current_match_win_coin;
    public static float current_Time;
}
