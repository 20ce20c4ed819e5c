/*
 * Holds the game's audio sources and three volume sliders and plays, stops, pauses or resumes
 * sounds on request. It keeps slider values in the static Wallet fields Game_volume, Game_Engine
 * and Game_music, so the next scene's manager can read them. Awake restores those values into the
 * sliders and their percentage labels. The pause, stop and resume calls act on every source at
 * once and also flip the static crash switch that AutoCrashSound checks.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Scripts.Commonscripts
{
    public class AudioManager_Car : MonoBehaviour
    {
        public AudioSource Playbackgroundmusic;
        public AudioSource Menubackgroundmusic;
        public AudioSource Enginesound;
        public AudioSource crashesound;
        public AudioSource ButtonSound;
        public AudioSource coinSound;
        public AudioSource turboSound;
        public AudioSource fuelSound;
        /// <summary>
        /// Static, so every script's AutoCrashSound call shares one switch. Pause_All_sound and
        /// stop_All_sound turn it off, and Resume_All_sound turns it on.
        /// </summary>
        public static bool crashsounOn_off = true;
        public Slider volume_range;
        public Slider Engine_range;
        public Slider music_range;
        public Text volume_txt;
        public Text Engine_txt;
        public Text music_txt;
        private void Awake()
        {
            // A saved overall volume of exactly 0 counts as nothing saved, and the sliders keep
            // the values set in the scene.
            if (Wallet.Game_volume != 0)
            {
                volume_range.value = Wallet.Game_volume;
                Engine_range.value = Wallet.Game_Engine;
                music_range.value = Wallet.Game_music;
                // Labels show whole percent; 0.756 becomes "75" because the int cast truncates.
                volume_txt.text = string.Empty + (int)(Wallet.Game_volume * 100);
                Engine_txt.text = string.Empty + (int)(Wallet.Game_Engine * 100);
                music_txt.text = string.Empty + (int)(Wallet.Game_music * 100);
                Debug.Log(Wallet.Game_music + "hai" + Wallet.Game_volume);
            }
        }
        // Use this for initialization
        void Start()
        {
            
        }
        public void BackgroundonPlay()
        {
            Playbackgroundmusic.Play();
        }
        public void BackgroundonStop()
        {
            Playbackgroundmusic.Stop();
        }
        public void MenuBackgroundPlay()
        {
            Menubackgroundmusic.Play();
        }
        public void MenuBackgroundstop()
        {
            Menubackgroundmusic.Stop();
        }
        public void MenuButtonClickPlay()
        {
            ButtonSound.Play();
        }
        public void AutoEngineSoundPlay()
        {
            Enginesound.Play();
        }
        public void AutoStartPlay()
        {
        }
        public void AutoCrashSound()
        {
            if (crashsounOn_off)
            {
                crashesound.Play();
            }
        }
        public void AutoCrashSoundstop()
        {
            crashesound.Stop();
        }
        public void Button_click()
        {
                ButtonSound.Play();
        }
        public void Coin_collect()
        {
            coinSound.Play();
        }
        public void fuel_collect()
        {
            fuelSound.Play();
        }
        public void turbo_collect()
        {
            turboSound.Play();
        }
        public void stop_All_sound()
        {
            Playbackgroundmusic.Stop();
            Enginesound.Stop();
            Menubackgroundmusic.Stop();
            crashsounOn_off = false;
            crashesound.Stop();
            fuelSound.Stop();
            ButtonSound.Stop();
            coinSound.Stop();
            turboSound.Stop();
        }
        public void Pause_All_sound()
        {
            Playbackgroundmusic.Pause();
            Enginesound.Pause();
            Menubackgroundmusic.Pause();
            crashesound.Pause();
            crashsounOn_off = false;
            fuelSound.Pause();
            ButtonSound.Pause();
            coinSound.Pause();
            turboSound.Pause();
        }
        public void Resume_All_sound()
        {
            Playbackgroundmusic.UnPause();
            Enginesound.UnPause();
            // Menu music is stopped rather than unpaused, so race music is the only background
            // track that resumes.
            Menubackgroundmusic.Stop();
            crashsounOn_off = true;
            crashesound.UnPause();
            fuelSound.UnPause();
            ButtonSound.UnPause();
            coinSound.UnPause();
            turboSound.UnPause();
        }
        /// <summary>
        /// The overall slider also sets both background tracks, and the music slider sets them
        /// again, so whichever of the two moved last decides their volume. The engine source
        /// follows only its own slider.
        /// </summary>
        public void OnSliderValueChange_Mainmenu_volume()
        {
            Wallet.Game_volume = volume_range.value;
            volume_txt.text = string.Empty + (int)(Wallet.Game_volume * 100);
            Menubackgroundmusic.volume = Wallet.Game_volume;
            ButtonSound.volume = Wallet.Game_volume;
            Playbackgroundmusic.volume = Wallet.Game_volume;
            crashesound.volume = Wallet.Game_volume;
            coinSound.volume = Wallet.Game_volume;
            fuelSound.volume = Wallet.Game_volume;
            turboSound.volume = Wallet.Game_volume;
        }

        public void OnSliderValueChange_Mainmenu_Engine()
        {
            Wallet.Game_Engine = Engine_range.value;
            Engine_txt.text = string.Empty + (int)(Wallet.Game_Engine * 100);
            Enginesound.volume = Wallet.Game_Engine;
        }
        public void OnSliderValueChange_Mainmenu_music()
        {
            Wallet.Game_music = music_range.value;
            music_txt.text = string.Empty + (int)(Wallet.Game_music * 100);
            Menubackgroundmusic.volume = Wallet.Game_music;
            Playbackgroundmusic.volume = Wallet.Game_music;
        }
    }
}
