using UnityEngine;

namespace Scripts.AutoControlScripts
{
    /// <summary>
    /// The opponent's turbo: each TurboUp spends one of its charges and pushes it forward every
    /// frame, as the player's turbo does, until TurboDown.
    /// </summary>
    public class AIInputController : MonoBehaviour
    {
        [SerializeField] private int turbo_count;
        public bool Turbo;

        void Update()
        {
            if (Turbo)
            {
                GetComponent<Rigidbody>().velocity += transform.forward * 0.55f;
            }
        }

        public void TurboUp()
        {
            if (turbo_count > 0)
            {
                turbo_count--;
                Turbo = true;
            }
        }

        public void TurboDown()
        {
            Turbo = false;
        }
    }
}
