/// <summary>
/// While the BOXER on parental has replayon 0, each frame it records this transform's world
/// position and rotation into pos and rot at index frame. SetFrame moves the transform back to the
/// pose stored at the current index.
/// </summary>
[System.Serializable]
public class POSER : UnityEngine.MonoBehaviour
{
	public UnityEngine.Vector3[] pos;
	public UnityEngine.Vector3[] rot;
	public UnityEngine.GameObject parental;
	public float frame;
	public POSER()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if ((( BOXER ) parental.GetComponent(typeof(BOXER))).replayon == 0)
		{
			frame += 1;
			// The index runs 1 to 9990 and then wraps to 1, so slot 0 is never written and the
			// arrays need at least 9991 entries.
			if (frame > 9990)
			{
				frame = 1;
			}
			rot[( int ) frame] = new UnityEngine.Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
			pos[( int ) frame] = transform.position;
		}
	}

	public virtual void SetFrame()
	{
		// A fractional frame leaves the pose as it is.
		if (frame == UnityEngine.Mathf.Floor(frame))
		{
			transform.position = pos[( int ) frame];
			UnityEngine.Quaternion rotation = transform.rotation;
			rotation.eulerAngles = rot[( int ) frame];
			transform.rotation = rotation;
		}
	}

	public virtual void Main()
	{
	}
}
