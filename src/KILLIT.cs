/// <summary>
/// Holds the object's rotation at zero and animates its scale from a counter that starts at 200. It
/// grows from 0.02 to 0.98 of its original scale over the first 49 frames and holds from 150 down
/// to 50. While DATA.prize is above 50 it stays pinned there. Otherwise it shrinks over the last 49
/// frames and is destroyed once the counter is below 1 and either prize is 0 or loser is 1.
/// </summary>
[System.Serializable]
public class KILLIT : UnityEngine.MonoBehaviour
{
	public int timit;
	public int loser;
	public float origx;
	public float origy;
	public float origz;
	public KILLIT()
	{
		timit = 200;
	}

	public virtual void Start()
	{
		origx = transform.localScale.x;
		origy = transform.localScale.y;
		origz = transform.localScale.z;
	}

	public virtual void Update()
	{
		UnityEngine.Quaternion rotation = transform.rotation;
		rotation.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
		transform.rotation = rotation;
		timit--;
		if (timit > 150)
		{
			transform.localScale = new UnityEngine.Vector3(origx * (1 - (timit - 150) * 0.02f), origy * (1 - (timit - 150) * 0.02f), origz * (1 - (timit - 150) * 0.02f));
		}
		if (((( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).prize > 50) && timit < 50)
		{
			// Pinning the counter at 50 skips the shrink, leaving the scale unchanged.
			timit = 50;
		}
		if (timit < 50)
		{
			transform.localScale = new UnityEngine.Vector3(origx * (timit * 0.02f), origy * (timit * 0.02f), origz * (timit * 0.02f));
		}
		if (timit < 1 && (((( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).prize) == 0) || (timit < 1 && loser == 1))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
