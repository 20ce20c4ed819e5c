using UnityEngine;

namespace Scripts.UI_Scripts
{
    /// <summary>
    /// One city on the map: the pictures and track data its panel shows, and the coins that
    /// unlock it.
    /// </summary>
    public class StateDetails : MonoBehaviour
    {
        [SerializeField] private Sprite bg1;
        [SerializeField] private Sprite bg2;
        [SerializeField] private Sprite mini_map;
        [SerializeField] private Sprite day_or_night_icon;
        [SerializeField] private string state_name;
        [SerializeField] private string track_mils;
        [SerializeField] private int how_many_lap;
        [SerializeField] private int unlock_amount;

        public Sprite get_bg1() { return bg1; }
        public Sprite get_bg2() { return bg2; }
        public Sprite get_mini_map() { return mini_map; }
        public Sprite get_day_or_night_icon() { return day_or_night_icon; }
        public string get_state_name() { return state_name; }
        public string get_track_mils() { return track_mils; }
        public int get_how_many_lap() { return how_many_lap; }
        public int get_unlock_amount() { return unlock_amount; }
    }
}
