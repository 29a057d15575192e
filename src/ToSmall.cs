using UnityEngine;

public class ToSmall : MonoBehaviour
{
    /// <summary>
    /// Static flag read by every ToSmall. The first instance to see it in Update clears it, so one
    /// request shrinks one object.
    /// </summary>
    public static bool startToSmall = false;

    bool timeReduce;
    float t = 1;

    public void StartToSmall()
    {
        // The object shrinks to zero over 1.4 s, but it is destroyed after t (1 s), before the
        // shrink finishes.
        gameObject.ScaleTo(Vector3.zero, 1.4f, SA.Common.Animation.EaseType.linear);
        timeReduce = true;
        if (UIMute1.soundMute==false)
        {
            UISound.prizeOpenS.Play();
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
	    if(timeReduce)
        {
            t -= Time.deltaTime;

            if(t<0)
            {
                Destroy(gameObject);
            }
        }

        if (startToSmall)
        {
            startToSmall = false;
            StartToSmall();
        }


    }
}
