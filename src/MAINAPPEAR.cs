[System.Serializable]
public class MAINAPPEAR : UnityEngine.MonoBehaviour
{
	public int timit;
	public int origtimit;
	public UnityEngine.Vector3 beginpos;
	public MAINAPPEAR()
	{
		timit = 50;
	}

	public virtual void Start()
	{
		{
			UnityEngine.Vector3 temp_Yield1 = transform.localPosition;
			// Starts 40 units below its place, then rises 0.8 per frame for 49 frames, about 39.2,
			// stopping close to home.
			float temp_Yield2 = transform.localPosition.y - 40;
			UnityEngine.Vector3 temp_Yield3 = temp_Yield1;
			temp_Yield3.y = temp_Yield2;
			transform.localPosition = temp_Yield3;
		}
		origtimit = timit;
	}

	public virtual void Update()
	{
		if (timit > -11)
		{
			timit--;
			if (timit < 50 && timit > 0)
			{
				{
					UnityEngine.Vector3 temp_Yield4 = transform.localPosition;
					float temp_Yield5 = transform.localPosition.y + 0.8f;
					UnityEngine.Vector3 temp_Yield6 = temp_Yield4;
					temp_Yield6.y = temp_Yield5;
					transform.localPosition = temp_Yield6;
				}
			}
			if (timit < 1 && timit > -10)
			{
				// Shakes for about ten frames after it arrives; the drift does not return to
				// place.
				transform.localPosition = transform.localPosition + new UnityEngine.Vector3(UnityEngine.Random.Range(-0.051f, 0.051f), UnityEngine.Random.Range(-0.051f, 0.051f), 0);
			}
		}
	}

	public virtual void Reappear()
	{
		// Only resets once the rise has ended; the beginpos field must hold the resting position.
		if (timit < 1)
		{
			transform.localPosition = beginpos;
			{
				UnityEngine.Vector3 temp_Yield7 = transform.localPosition;
				float temp_Yield8 = transform.localPosition.y - 40;
				UnityEngine.Vector3 temp_Yield9 = temp_Yield7;
				temp_Yield9.y = temp_Yield8;
				transform.localPosition = temp_Yield9;
			}
			timit = origtimit;
		}
	}

	public virtual void Main()
	{
	}
}
