/*
 * Swaps between the outside and inside camera objects and moves a fuel UI element to match. Start
 * saves the element's position and shows the outside camera. Each toggle then sends the element to
 * MoveFuleLoc or back to that saved spot.
 */
using UnityEngine;

namespace Scripts.AutoControlScripts
{
    public class CameraController : MonoBehaviour
    {
        public GameObject CameraOut;
        public GameObject CameraIn;
        public Transform UILocFuel;
        public Transform MoveFuleLoc;
        public Vector2 UILocStart;

        private void Start()
        {
            // Saved as a Vector2, so z is dropped and becomes 0 when the position is restored.
            UILocStart = UILocFuel.position;
            CameraIn.SetActive(false);
            CameraOut.SetActive(true);
        }

        public void Change_Camera_view()
        {
            // Each camera flips on its own, so they stay opposite only because Start set them that
            // way.
            CameraIn.SetActive(!CameraIn.activeSelf);
            CameraOut.SetActive(!CameraOut.activeSelf);

            if(!CameraOut.activeSelf)
            {
                UILocFuel.position = MoveFuleLoc.position;
            }
            else
            {
                UILocFuel.position = UILocStart;
            }
        }
    }
}
