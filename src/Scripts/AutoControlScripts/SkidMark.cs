/*
 * Leaves skid trails behind a wheel. SkidMarkOn turns on smoke and spawns a skidMark copy parented
 * at trailPos, so the copy follows the wheel. SkidMarkOff turns the smoke off and unparents the
 * trail, so it stays where it was drawn. Every spawned trail goes into clonedObj, and each release
 * starts a 5 second timer that destroys the oldest entry. Pressing and releasing Space does the
 * same spawn and release, without smoke.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Scripts.AutoControlScripts
{
    public class SkidMark : MonoBehaviour {
        public Vector3 trailPos;
        public GameObject skidMark;
        public GameObject trailMark; 
        public ParticleSystem smokeEffect;
        public List<GameObject> clonedObj;
        // Use this for initialization
        void Start()
        {
            var em = smokeEffect.emission;
            em.enabled = false;
        }

        // Update is called once per frame
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                trailMark = Instantiate(skidMark);
                trailMark.transform.parent = transform;
                trailMark.transform.localPosition = trailPos;
                clonedObj.Add(trailMark);
            }
            
            
            // Only a trail still under this wheel is let go: a release with no press in this
            // scene, the key held as it loads, has none.
            if (Input.GetKeyUp(KeyCode.Space) && trailMark != null && trailMark.transform.parent == transform)
            {
                trailMark.transform.parent = null;
                StartCoroutine(startDestroyObj());
            }
        }
        /// <summary>
        /// Removes the list's first element rather than the trail just released, so with several
        /// trails alive the oldest one goes first.
        /// </summary>
        IEnumerator startDestroyObj()
        {
            yield return new WaitForSeconds(5);
            Destroy(clonedObj[0]);
            clonedObj.RemoveAt(0);
        }
        public void SkidMarkOn()
        {
            var em = smokeEffect.emission;
            em.enabled = true;
            trailMark = Instantiate(skidMark);
            trailMark.transform.parent = transform;
            trailMark.transform.localPosition = trailPos;
            clonedObj.Add(trailMark);
        }
        public void SkidMarkOff()
        {
            var em = smokeEffect.emission;
            em.enabled = false;
            // trailMark is the most recently spawned trail, from SkidMarkOn or a Space press, and
            // must exist when this runs.
            trailMark.transform.parent = null;
            StartCoroutine(startDestroyObj());
            
        }
        
    }
}
