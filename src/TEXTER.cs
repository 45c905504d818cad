[System.Serializable]
public class TEXTER : UnityEngine.MonoBehaviour
{
	public int lifer;
	public int killer;
	public int tropher;
	public TEXTER()
	{
		lifer = 100;
		killer = 1;
	}

	public virtual void Start()
	{
		// LookAt points +z at the camera; the 180 degree yaw turns the text mesh to face it.
		transform.LookAt(UnityEngine.GameObject.Find("CAMERA").transform);
		{
			float temp_Yield1 = transform.rotation.eulerAngles.y + 180;
			UnityEngine.Quaternion temp_Yield2 = transform.rotation;
			UnityEngine.Vector3 temp_Yield3 = temp_Yield2.eulerAngles;
			UnityEngine.Vector3 temp_Yield4 = temp_Yield3;
			temp_Yield4.y = temp_Yield1;
			temp_Yield3 = temp_Yield4;
			temp_Yield2.eulerAngles = temp_Yield3;
			transform.rotation = temp_Yield2;
		}
	}

	public virtual void Update()
	{
		lifer--;
		// killer 1 makes the text drift up and die after 100 frames; tropher 1 dies only while
		// coinpart is below 50.
		if (lifer < 1 && killer == 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (lifer < 1 && tropher == 1 && (( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).coinpart < 50)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (killer == 1)
		{
			{
				UnityEngine.Vector3 temp_Yield5 = transform.position;
				float temp_Yield6 = transform.position.y + 0.01f;
				UnityEngine.Vector3 temp_Yield7 = temp_Yield5;
				temp_Yield7.y = temp_Yield6;
				transform.position = temp_Yield7;
			}
		}
	}

	public virtual void Main()
	{
	}
}
