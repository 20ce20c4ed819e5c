using UnityEngine;

namespace Scripts.LevelScripts
{
    /// <summary>
    /// Starts the race of the scene it is in: the race runs, its rewards are still to be granted,
    /// and the player gets the race's turbo charges.
    /// </summary>
    public class RaceStart : MonoBehaviour
    {
        public static bool gamestart, pauseEnabled, GameScored;

        void Start()
        {
            gamestart = true;
            // Cleared by WinandOvermenu once this race's rewards are granted.
            GameScored = true;
            Wallet.match_turbo = 3;
        }
    }
}
