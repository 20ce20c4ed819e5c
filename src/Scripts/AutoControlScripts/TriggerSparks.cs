/*
 * Shoves an AI-controlled auto when one of its side triggers meets an MA_Col_* trigger on the
 * opposite face, or a tagged obstacle. Each instance takes its GameObject name (PA_Col_left,
 * right, front or back) and changes the root object's Rigidbody velocity directly. An MA left
 * touching this right pushes it 50 to the left, and an MA right touching this left pushes it 50 to
 * the right. An MA back touching this front sets its velocity to zero, and an MA front touching
 * this back gives it a half-second turbo through AIInputController.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Scripts.AutoControlScripts
{
    public class TriggerSparks : MonoBehaviour {
        [SerializeField][Header("Root Auto Object And name of side mention below")]
        private GameObject AutoRootObj;
        [SerializeField] private string nameoftheside;
        private AIInputController AIicall;
        private void Start()
        {
            AIicall = AutoRootObj.GetComponent<AIInputController>();
            nameoftheside = name;
            
        }
        void Update () {
        }
        private void OnTriggerEnter(Collider col)
        {
            
                if (col.name.Equals("MA_Col_left")&&nameoftheside.Equals("PA_Col_right"))
                {
                AutoRootObj.GetComponent<Rigidbody>().velocity -= AutoRootObj.transform.right * 50;

                }
                else if (col.name.Equals("MA_Col_right") && nameoftheside.Equals("PA_Col_left"))
                {
                AutoRootObj.GetComponent<Rigidbody>().velocity +=AutoRootObj.transform.right * 50;

                }
                else if (col.name.Equals("MA_Col_back") && nameoftheside.Equals("PA_Col_front"))
                {
                AutoRootObj.GetComponent<Rigidbody>().velocity=Vector3.zero;
            }
                else if (col.name.Equals("MA_Col_front") && nameoftheside.Equals("PA_Col_back"))
                {
                    StartCoroutine(TurboOnOffhere());
                }

            // Obstacle pushes are 20 and one-sided. innercolobj acts only on the right trigger,
            // pushing left; outtercolobj acts only on the left trigger, pushing right.
            if (col.tag.Equals("innercolobj") && nameoftheside.Equals("PA_Col_right"))
            {
                AutoRootObj.GetComponent<Rigidbody>().velocity -= AutoRootObj.transform.right * 20;
            }
            if (col.tag.Equals("outtercolobj") && nameoftheside.Equals("PA_Col_left"))
            {
                AutoRootObj.GetComponent<Rigidbody>().velocity += AutoRootObj.transform.right * 20;

            }
            // The uppercase INNERCOL and OUTTERCOL tags are separate from the tags above. They
            // take 20 off forward velocity when they touch the front trigger.
            if ((col.tag.Equals("INNERCOL")|| col.tag.Equals("OUTTERCOL"))&& nameoftheside.Equals("PA_Col_front"))
                {
                AutoRootObj.GetComponent<Rigidbody>().velocity -= AutoRootObj.transform.forward * 20;
            }



        }
        /// <summary>
        /// TurboDown follows TurboUp after 0.5 s to end the boost.
        /// </summary>
        IEnumerator TurboOnOffhere()
        {
            AIicall.TurboUp();
            yield return new WaitForSeconds(0.5f);
            AIicall.TurboDown();
        }
    }
}
