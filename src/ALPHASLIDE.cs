/*
 * Makes the renderer's material alpha pulse by stepping it 0.05 each frame, down while dir is 0
 * and up otherwise. Direction reverses below 0.1 and above 0.9.
 */
using UnityEngine;

[System.Serializable]
public class ALPHASLIDE : UnityEngine.MonoBehaviour
{

    public int dir;
    public ALPHASLIDE()
    {
    }

	public virtual void Start ()
	{
		
	}
	
	public virtual void Update ()
	{

        if (dir == 0)
        {
            var color1 = GetComponent<Renderer>().material.color;
            color1.a -= 0.05f;
            GetComponent<Renderer>().material.color = color1;
        }
        else
        {
            var color2 = GetComponent<Renderer>().material.color;
            color2.a += 0.05f;
            GetComponent<Renderer>().material.color = color2;
        }

        // The flip is checked after the step, so alpha can go slightly past 0.1 or 0.9 before it
        // turns back.
        if (GetComponent<Renderer>().material.color.a < 0.1f)
            dir = 1;
        if (GetComponent<Renderer>().material.color.a > 0.9f)
            dir = 0;
	}
}
