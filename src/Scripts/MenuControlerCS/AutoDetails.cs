using UnityEngine;

namespace Scripts.MenuControlerCS
{
    /// <summary>
    /// One bike of the selection carousel: its data, and its place in the carousel, where index 0
    /// is the bike shown.
    /// </summary>
    public class AutoDetails : MonoBehaviour
    {
        [SerializeField] private int index;
        [SerializeField] private string Autoname;
        [SerializeField] private int Auto_id;
        [SerializeField] private float Auto_Amount;
        [SerializeField] private string Description;
        [SerializeField] private string miles;
        [SerializeField] private string Acces;
        [SerializeField] private string handling;
        [SerializeField] private string nitro;
        [SerializeField] private string fuel;
        [SerializeField] private float[] Red = new float[5];
        [SerializeField] private float[] Blue = new float[5];

        /// <summary>
        /// Next brings the following bike to index 0: every index steps down by one, wrapping over
        /// the bikes of the group this one belongs to. Previous steps the other way.
        /// </summary>
        public void NextMove(bool next)
        {
            int count = transform.parent.childCount;
            index = (index + (next ? count - 1 : 1)) % count;
        }

        public int current_index() { return index; }
        public string Get_Autoname() { return Autoname; }
        public int Get_Auto_id() { return Auto_id; }
        public float Get_Auto_Amount() { return Auto_Amount; }
        public string Get_Description() { return Description; }
        public string Get_miles() { return miles; }
        public string Get_Acces() { return Acces; }
        public string Get_handling() { return handling; }
        public string Get_nitro() { return nitro; }
        public string Get_fuel() { return fuel; }
        public float[] Get_Red() { return Red; }
        public float[] Get_Blue() { return Blue; }
    }
}
