/// <summary>
/// Moves and turns the object it sits on every frame according to mode, which starts at 1. In mode
/// 1 it stays behind and above boxer1, pulling back further as boxer1 and boxer2 move apart. In
/// mode 2 it jumps to a random point now and then and keeps looking at boxer1. In mode 3 it sits at
/// the head of the BOXER on boxer1's parent. ResetCam and TrophyCam set fixed poses, which the next
/// Update overrides when an active mode applies.
/// </summary>
[System.Serializable]
public class FOLLOW : UnityEngine.MonoBehaviour
{
	public int mode;
	public UnityEngine.GameObject boxer1;
	public UnityEngine.GameObject boxer2;
	public float followdist;
	/// <summary>
	/// Counts frames down to the next random jump in mode 2; starting at 0, the first mode-2 frame
	/// jumps at once.
	/// </summary>
	public int mover;
	public FOLLOW()
	{
		mode = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (mode == 1 && boxer1 != null)
		{
			UnityEngine.Vector3 position = transform.position;
			// The same offset is used for x, z and height: followdist 5 with boxers 8 apart gives
			// 5 + 2 = 7, so the camera sits 7 back on x and z and at height 7.
			position.x = boxer1.transform.position.x - (followdist + UnityEngine.Vector3.Distance(boxer1.transform.position, boxer2.transform.position) * 0.25f);
			transform.position = position;
			position = transform.position;
			position.z = boxer1.transform.position.z - (followdist + UnityEngine.Vector3.Distance(boxer1.transform.position, boxer2.transform.position) * 0.25f);
			transform.position = position;
			position = transform.position;
			position.y = followdist + UnityEngine.Vector3.Distance(boxer1.transform.position, boxer2.transform.position) * 0.25f;
			transform.position = position;
			UnityEngine.Quaternion rotation = transform.rotation;
			UnityEngine.Vector3 angles = rotation.eulerAngles;
			// The equal x and z offsets put boxer1 along the +x+z diagonal, which a 45 degree yaw
			// faces; the 25 degree pitch tilts the view down.
			angles.y = 45;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
			rotation = transform.rotation;
			angles = rotation.eulerAngles;
			angles.x = 25;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		}
		if (mode == 2 && boxer1 != null)
		{
			mover--;
			if (mover < 1)
			{
				// Integer Random.Range excludes its maximum, so the next jump comes after 200 to
				// 499 frames.
				mover = UnityEngine.Random.Range(200, 500);
				transform.position = new UnityEngine.Vector3(UnityEngine.Random.Range(-20.01f, 20.01f), UnityEngine.Random.Range(7.01f, 15.01f), UnityEngine.Random.Range(-20.01f, 20.01f));
			}
			transform.LookAt(boxer1.transform.position + new UnityEngine.Vector3(0, 3, 0));
		}
		if (mode == 3 && boxer1 != null)
		{
			// Places the camera 0.01 along the head's forward axis, then turns it back to look at
			// the head.
			transform.position = ((BOXER) boxer1.transform.parent.GetComponent(typeof(BOXER))).head.transform.position + ((BOXER) boxer1.transform.parent.GetComponent(typeof(BOXER))).head.transform.forward * 0.01f;
			transform.LookAt(((BOXER) boxer1.transform.parent.GetComponent(typeof(BOXER))).head.transform);
		}
	}

	public virtual void ResetCam()
	{
		transform.position = new UnityEngine.Vector3(0, 0, 0);
		UnityEngine.Quaternion rotation = transform.rotation;
		rotation.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
		transform.rotation = rotation;
	}

	public virtual void TrophyCam()
	{
		transform.position = new UnityEngine.Vector3(0, -2, -5);
		UnityEngine.Quaternion rotation = transform.rotation;
		rotation.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
		transform.rotation = rotation;
	}

	public virtual void Main()
	{
	}
}
