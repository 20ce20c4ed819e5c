// Stand-in for the Facebook sign-in (Fb_login): no user is ever signed in, so nothing is posted.
using UnityEngine;

public class Fb_login : MonoBehaviour
{
    public static float curr_time;

    public void getAndSetScore()
    {
        Debug.Log("Facebook: no user is signed in, so the best time " + curr_time + " is not posted.");
    }
}
