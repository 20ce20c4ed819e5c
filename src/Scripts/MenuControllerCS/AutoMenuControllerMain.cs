/*
 * Maps a gamepad type from 0 to 3 onto the stored "AutoAccel" flag and the tiltMove field. Types 1
 * and 2 turn AutoAccel on, type 3 turns on tiltMove with AutoAccel off, and type 0 turns both off.
 * Start applies the stored type, and ChangeTheController sets a new one.
 */
using Scripts.StoreAndRetrive;
using UnityEngine;

namespace Scripts.MenuControllerCS
{
    public class AutoMenuControllerMain : MonoBehaviour
    {

        public bool tiltMove;

        // Use this for initialization
        void Start()
        {
            ControllerSet();
        }

        void ControllerSet()
        {
            // Any value outside 0 to 3 leaves the flag and tiltMove as they are.
            if (SetAndGetAutoData.gamepadtype == 0)
            {
                SetAndGetAutoData.setBoolean("AutoAccel", false);
            }
            else if (SetAndGetAutoData.gamepadtype == 1)
            {
                SetAndGetAutoData.setBoolean("AutoAccel", true);
            }
            else if (SetAndGetAutoData.gamepadtype == 2)
            {
                SetAndGetAutoData.setBoolean("AutoAccel", true);

            }
            else if (SetAndGetAutoData.gamepadtype == 3)
            {
                tiltMove = true;
                SetAndGetAutoData.setBoolean("AutoAccel", false);
            }
        }

        // Update is called once per frame
        void Update()
        {

        }

        public void ChangeTheController(int GamePadID)
        {
            Debug.Log("holl");
            // tiltMove is cleared before the switch, so only case 3 turns it on. An unknown id
            // clears tilt but leaves AutoAccel and gamepadtype unchanged.
            tiltMove = false;
            switch (GamePadID)
            {
                case 0:
                    SetAndGetAutoData.setBoolean("AutoAccel", false);
                    SetAndGetAutoData.gamepadtype = 0;
                    break;
                case 1:
                    SetAndGetAutoData.setBoolean("AutoAccel", true);
                    SetAndGetAutoData.gamepadtype = 1;
                    break;
                case 2:
                    SetAndGetAutoData.setBoolean("AutoAccel", true);
                    SetAndGetAutoData.gamepadtype = 2;
                    break;
                case 3:
                    tiltMove = true;
                    SetAndGetAutoData.setBoolean("AutoAccel", false);
                    SetAndGetAutoData.gamepadtype = 3;
                    break;

            }

        }
    }
}
