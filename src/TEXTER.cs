/// <summary>
/// At Start it aims at the object named CAMERA, then turns 180 degrees about y so its forward axis
/// points away from the camera. Update counts lifer down from 100. With killer 1 the object rises
/// 0.01 per frame and is destroyed when lifer runs out. With tropher 1, once lifer runs out it is
/// destroyed on the first frame DATA.coinpart is below 50.
/// </summary>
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
		transform.LookAt(UnityEngine.GameObject.Find("CAMERA").transform);
		UnityEngine.Quaternion rotation = transform.rotation;
		UnityEngine.Vector3 angles = rotation.eulerAngles;
		angles.y += 180;
		rotation.eulerAngles = angles;
		transform.rotation = rotation;
	}

	public virtual void Update()
	{
		lifer--;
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
			UnityEngine.Vector3 position = transform.position;
			position.y += 0.01f;
			transform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}
