/*
 * Plays a side-specific spark burst and a crash sound when one of the main auto's side triggers
 * meets a facing PA_Col_* trigger or a tagged track obstacle. Each instance sits on one side
 * collider and identifies itself by its GameObject name, which Start copies over the serialized
 * nameoftheside. Opposite-face contact with a PA trigger gives a 0.1 s burst. Objects tagged
 * outtercolobj or innercolobj give a 0.03 s burst on whichever side this instance is. The sound
 * goes through AudioManager_Car, so it is silent while that manager's crash switch is off.
 */
using System.Collections;
using System.Collections.Generic;
using Scripts.Commonscripts;
using UnityEngine;

namespace Scripts.AutoControlScripts
{
    public class MATriggerSparks : MonoBehaviour {
        [Header("Root Auto Object And name of side mention below")]
        [SerializeField] private GameObject AutoRootObj;
        [SerializeField] private string nameoftheside;
        [Header("Spark Particles")]
        [SerializeField] private ParticleSystem ps_front;
        [Header("Spark Particles")]
        [SerializeField] private ParticleSystem ps_left;
        [Header("Spark Particles")]
        [SerializeField] private ParticleSystem ps_right;
        [Header("Spark Particles")]
        [SerializeField] private ParticleSystem ps_back;
        public AudioManager_Car AMCcall;
        private AImapIcons AIMicall;
        private void Start()
        {
            AIMicall = AutoRootObj.GetComponent<AImapIcons>();
        AMCcall = GameObject.Find("AudiomanagerController").GetComponent<AudioManager_Car>();
            // The object's name overrides the inspector string. The checks below therefore only
            // match when this GameObject is named MA_Col_right, MA_Col_left, MA_Col_front or
            // MA_Col_back.
            nameoftheside = name;
        }
        private void OnTriggerEnter(Collider col)
        {

            
                // Pairs opposite faces: PA left with this right, PA right with this left, PA back
                // with this front, and PA front with this back.
                if (col.name.Equals("PA_Col_left")&&nameoftheside.Equals("MA_Col_right"))
                {
                    StartCoroutine(rightside());
                }
                else if (col.name.Equals("PA_Col_right") && nameoftheside.Equals("MA_Col_left"))
                {
                    StartCoroutine(leftside());
                }
                else if (col.name.Equals("PA_Col_back") && nameoftheside.Equals("MA_Col_front"))
                {
                    StartCoroutine(frontside());
                }
                else if (col.name.Equals("PA_Col_front") && nameoftheside.Equals("MA_Col_back"))
                {
                    StartCoroutine(backside());
                }
            // The tag checks run independently of the name checks above, so a single trigger entry
            // can start two bursts.
            if (col.tag.Equals("outtercolobj") && nameoftheside.Equals("MA_Col_right"))
            {
                StartCoroutine(Colrightside());
            }
            else if (col.tag.Equals("outtercolobj") && nameoftheside.Equals("MA_Col_left"))
            {
                StartCoroutine(Colleftside());
            }
            else if (col.tag.Equals("outtercolobj") && nameoftheside.Equals("MA_Col_front"))
            {
                StartCoroutine(Colfrontside());
            }
            else if (col.tag.Equals("outtercolobj") && nameoftheside.Equals("MA_Col_back"))
            {
                StartCoroutine(Colbackside());
            }

            // innercolobj gives the same short burst as outtercolobj on the matching side.
            if (col.tag.Equals("innercolobj") && nameoftheside.Equals("MA_Col_right"))
            {
                StartCoroutine(Colrightside());
            }
            else if (col.tag.Equals("innercolobj") && nameoftheside.Equals("MA_Col_left"))
            {
                StartCoroutine(Colleftside());
            }
            else if (col.tag.Equals("innercolobj") && nameoftheside.Equals("MA_Col_front"))
            {
                StartCoroutine(Colfrontside());
            }
            else if (col.tag.Equals("innercolobj") && nameoftheside.Equals("MA_Col_back"))
            {
                StartCoroutine(Colbackside());
            }

        }
        IEnumerator frontside()
        {
            // The emission module is a struct, but setting enabled on this copy still changes the
            // particle system, as with Unity's other particle modules.
            var ps_em = ps_front.emission;
            ps_em.enabled = true;
            AMCcall.AutoCrashSound();
            // If a second burst on the same side starts within this wait, it is cut short when
            // this one turns emission off.
            yield return new WaitForSeconds(0.1f);
            ps_em.enabled = false;
        }
        IEnumerator leftside()
        {
            var ps_em = ps_left.emission;
            ps_em.enabled = true;
            AMCcall.AutoCrashSound();
            yield return new WaitForSeconds(0.1f);
            ps_em.enabled = false;
        }
        IEnumerator rightside()
        {
            var ps_em = ps_right.emission;
            ps_em.enabled = true;
            AMCcall.AutoCrashSound();
            yield return new WaitForSeconds(0.1f);
            ps_em.enabled = false;
        }
        IEnumerator backside()
        {
            var ps_em = ps_back.emission;
            ps_em.enabled = true;
            AMCcall.AutoCrashSound();
            yield return new WaitForSeconds(0.1f);
            ps_em.enabled = false;
        }
        IEnumerator Colfrontside()
        {
            var ps_em = ps_front.emission;
            ps_em.enabled = true;
            AMCcall.AutoCrashSound();
            // Obstacle bursts last 0.03 s, against 0.1 s for contact with a PA trigger.
            yield return new WaitForSeconds(0.03f);
            ps_em.enabled = false;
        }
        IEnumerator Colleftside()
        {
            var ps_em = ps_left.emission;
            ps_em.enabled = true;
            AMCcall.AutoCrashSound();
            yield return new WaitForSeconds(0.03f);
            ps_em.enabled = false;
        }
        IEnumerator Colrightside()
        {
            var ps_em = ps_right.emission;
            ps_em.enabled = true;
            AMCcall.AutoCrashSound();
            yield return new WaitForSeconds(0.03f);
            ps_em.enabled = false;
        }
        IEnumerator Colbackside()
        {
            var ps_em = ps_back.emission;
            ps_em.enabled = true;
            AMCcall.AutoCrashSound();
            yield return new WaitForSeconds(0.03f);
            ps_em.enabled = false;
        }
    }


}
