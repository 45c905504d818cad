[System.Serializable]
public class POSER : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Both arrays must hold at least 9991 entries, since frames run from 1 to 9990.
	/// </summary>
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
		// Records only while the parent's replay is off; during a replay, frame is driven from
		// outside.
		if ((( BOXER ) parental.GetComponent(typeof(BOXER))).replayon == 0)
		{
			frame += 1;
			// Wraps around, so recording overwrites the oldest frames; slot 0 is never written.
			if (frame > 9990)
			{
				frame = 1;
			}
			{
				UnityEngine.Vector3 temp_Yield1 = new UnityEngine.Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
				int temp_Yield2 = ( int ) frame;
				UnityEngine.Vector3 temp_Yield3 = temp_Yield1;
				rot [temp_Yield2] = temp_Yield3;
			}
			{
				UnityEngine.Vector3 temp_Yield4 = transform.position;
				int temp_Yield5 = ( int ) frame;
				UnityEngine.Vector3 temp_Yield6 = temp_Yield4;
				pos [temp_Yield5] = temp_Yield6;
			}
		}
	}

	public virtual void SetFrame()
	{
		// Applies only whole frame numbers, so fractional playback frames leave the pose as it is.
		if (frame == UnityEngine.Mathf.Floor(frame))
		{
			transform.position = pos[( int ) frame];
			{
				UnityEngine.Vector3 temp_Yield7 = rot[( int ) frame];
				UnityEngine.Quaternion temp_Yield8 = transform.rotation;
				UnityEngine.Vector3 temp_Yield9 = temp_Yield7;
				temp_Yield8.eulerAngles = temp_Yield9;
				transform.rotation = temp_Yield8;
			}
		}
	}

	public virtual void Main()
	{
	}
}
