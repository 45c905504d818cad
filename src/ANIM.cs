/*
 * Drives a legacy Animation component. With playit at 1 it plays the stance clip every frame;
 * otherwise it holds the win clip at 0.1 seconds. On start it names the object ANIM1 or ANIM2,
 * depending on whether the DATA object's f1 field is null.
 */
using UnityEngine;

[System.Serializable]
public class ANIM : UnityEngine.MonoBehaviour
{
    public int playit;
    public string win;
    public string stance;
    public ANIM()
    {
        playit = 1;
        win = "WIN";
        stance = "STANCE";
    }

    public virtual void Start()
    {
        if (playit == 1)
        {
        }
        else
        {
            // Play followed by Stop leaves the stance clip stopped when playit is not 1 at start.
            GetComponent<Animation>().Play(stance);
            GetComponent<Animation>().Stop();
        }
        if (((DATA)UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).f1 == null)
            gameObject.name = "ANIM1";
        else
            gameObject.name = "ANIM2";
    }

    public virtual void Update()
    {
        if (playit == 1)
            GetComponent<Animation>().Play(stance);
        else
        {
            GetComponent<Animation>().Play(win);
            // Resetting the time every frame pins the win clip near its start instead of letting
            // it run on.
            GetComponent<Animation>()[win].time = 0.1f;
        }
    }
}
