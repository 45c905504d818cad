[System.Serializable]
public class FOLLOW : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Camera mode: 1 follows both fighters from a fixed angle, 2 jumps to random spots, 3 views
	/// from the head of boxer1's parent BOXER.
	/// </summary>
	public int mode;
	public UnityEngine.GameObject boxer1;
	public UnityEngine.GameObject boxer2;
	public float followdist;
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
			{
				UnityEngine.Vector3 temp_Yield1 = transform.position;
				// Pull-back grows with the fighters' spacing: followdist 5 and 8 units apart gives
				// an offset of 5 + 2 = 7.
				float temp_Yield2 = boxer1.transform.position.x - (followdist + UnityEngine.Vector3.Distance(boxer1.transform.position, boxer2.transform.position) * 0.25f);
				UnityEngine.Vector3 temp_Yield3 = temp_Yield1;
				temp_Yield3.x = temp_Yield2;
				transform.position = temp_Yield3;
			}
			{
				UnityEngine.Vector3 temp_Yield4 = transform.position;
				float temp_Yield5 = boxer1.transform.position.z - (followdist + UnityEngine.Vector3.Distance(boxer1.transform.position, boxer2.transform.position) * 0.25f);
				UnityEngine.Vector3 temp_Yield6 = temp_Yield4;
				temp_Yield6.z = temp_Yield5;
				transform.position = temp_Yield6;
			}
			{
				UnityEngine.Vector3 temp_Yield7 = transform.position;
				// Height uses the same offset, so the view rises as the fighters spread apart.
				float temp_Yield8 = followdist + UnityEngine.Vector3.Distance(boxer1.transform.position, boxer2.transform.position) * 0.25f;
				UnityEngine.Vector3 temp_Yield9 = temp_Yield7;
				temp_Yield9.y = temp_Yield8;
				transform.position = temp_Yield9;
			}
			{
				// Fixed yaw of 45 degrees matches the equal x and z offsets, facing back along the
				// diagonal toward boxer1.
				int temp_Yield10 = 0 + 45;
				UnityEngine.Quaternion temp_Yield11 = transform.rotation;
				UnityEngine.Vector3 temp_Yield12 = temp_Yield11.eulerAngles;
				UnityEngine.Vector3 temp_Yield13 = temp_Yield12;
				temp_Yield13.y = temp_Yield10;
				temp_Yield12 = temp_Yield13;
				temp_Yield11.eulerAngles = temp_Yield12;
				transform.rotation = temp_Yield11;
			}
			{
				// Tilt of 25 degrees downward onto the fighters.
				int temp_Yield15 = 0 + 25;
				UnityEngine.Quaternion temp_Yield16 = transform.rotation;
				UnityEngine.Vector3 temp_Yield17 = temp_Yield16.eulerAngles;
				UnityEngine.Vector3 temp_Yield18 = temp_Yield17;
				temp_Yield18.x = temp_Yield15;
				temp_Yield17 = temp_Yield18;
				temp_Yield16.eulerAngles = temp_Yield17;
				transform.rotation = temp_Yield16;
			}
		}
		if (mode == 2 && boxer1 != null)
		{
			mover--;
			if (mover < 1)
			{
				// Frames until the next jump; the first jump comes on the first frame, since mover
				// starts at 0.
				mover = UnityEngine.Random.Range(200, 500);
				transform.position = new UnityEngine.Vector3(UnityEngine.Random.Range(-20.01f, 20.01f), UnityEngine.Random.Range(7.01f, 15.01f), UnityEngine.Random.Range(-20.01f, 20.01f));
			}
			// Aims 3 units above boxer1's pivot.
			transform.LookAt(boxer1.transform.position + new UnityEngine.Vector3(0, 3, 0));
		}
		if (mode == 3 && boxer1 != null)
		{
			// Assumes boxer1 sits under a parent holding a BOXER component.
			transform.position = (((BOXER) boxer1.transform.parent.GetComponent(typeof(BOXER)) as BOXER)).head.transform.position + (((BOXER) boxer1.transform.parent.GetComponent(typeof(BOXER)) as BOXER)).head.transform.forward * 0.01f;
			transform.LookAt((((BOXER) boxer1.transform.parent.GetComponent(typeof(BOXER)) as BOXER)).head.transform);
		}
	}

	public virtual void ResetCam()
	{
		transform.position = new UnityEngine.Vector3(0, 0, 0);
		{
			UnityEngine.Vector3 temp_Yield20 = new UnityEngine.Vector3(0, 0, 0);
			UnityEngine.Quaternion temp_Yield21 = transform.rotation;
			UnityEngine.Vector3 temp_Yield22 = temp_Yield20;
			temp_Yield21.eulerAngles = temp_Yield22;
			transform.rotation = temp_Yield21;
		}
	}

	public virtual void TrophyCam()
	{
		transform.position = new UnityEngine.Vector3(0, -2, -5);
		{
			UnityEngine.Vector3 temp_Yield23 = new UnityEngine.Vector3(0, 0, 0);
			UnityEngine.Quaternion temp_Yield24 = transform.rotation;
			UnityEngine.Vector3 temp_Yield25 = temp_Yield23;
			temp_Yield24.eulerAngles = temp_Yield25;
			transform.rotation = temp_Yield24;
		}
	}

	public virtual void Main()
	{
	}
}
