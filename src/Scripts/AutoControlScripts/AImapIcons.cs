using UnityEngine;

namespace Scripts.AutoControlScripts
{
    /// <summary>
    /// Marks the opponent for its map icon; MATriggerSparks only looks it up.
    /// </summary>
    public class AImapIcons : MonoBehaviour
    {
    }
}
