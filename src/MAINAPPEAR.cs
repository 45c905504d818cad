/// <summary>
/// Slides the object up into place: Start lowers it 40 units, then it rises 0.8 per frame for 49
/// frames (39.2 units), jitters by up to 0.051 on x and y for ten frames, and stops once timit
/// reaches -11. Reappear starts the run again.
/// </summary>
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
		UnityEngine.Vector3 position = transform.localPosition;
		position.y -= 40;
		transform.localPosition = position;
		origtimit = timit;
	}

	public virtual void Update()
	{
		if (timit > -11)
		{
			timit--;
			if (timit < 50 && timit > 0)
			{
				UnityEngine.Vector3 position = transform.localPosition;
				position.y += 0.8f;
				transform.localPosition = position;
			}
			if (timit < 1 && timit > -10)
			{
				transform.localPosition = transform.localPosition + new UnityEngine.Vector3(UnityEngine.Random.Range(-0.051f, 0.051f), UnityEngine.Random.Range(-0.051f, 0.051f), 0);
			}
		}
	}

	public virtual void Reappear()
	{
		// Works only once the rise is over; it goes back to beginpos lowered by 40 and restores
		// the counter.
		if (timit < 1)
		{
			transform.localPosition = beginpos;
			UnityEngine.Vector3 position = transform.localPosition;
			position.y -= 40;
			transform.localPosition = position;
			timit = origtimit;
		}
	}

	public virtual void Main()
	{
	}
}
