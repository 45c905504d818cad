/// <summary>
/// Drops the object into place: Start lifts it 20 units, then it falls 0.4 per frame for 49 frames
/// (19.6 units). It shakes by up to 0.111 on x and y while timit runs from 9 down to -9,
/// overlapping the last nine frames of the fall. At timit 0 it spawns three copies of rocks, 5
/// below and 5 toward -z, at x offsets -10, 0 and 10. Reappear restarts the drop once it has
/// finished.
/// </summary>
[System.Serializable]
public class TITLEDROP : UnityEngine.MonoBehaviour
{
	public int timit;
	public int origtimit;
	public UnityEngine.Vector3 beginpos;
	public UnityEngine.GameObject rocks;
	public TITLEDROP()
	{
		timit = 50;
	}

	public virtual void Start()
	{
		UnityEngine.Vector3 position = transform.localPosition;
		position.y += 20;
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
				position.y -= 0.4f;
				transform.localPosition = position;
			}
			if (timit < 10 && timit > -10)
			{
				transform.localPosition = transform.localPosition + new UnityEngine.Vector3(UnityEngine.Random.Range(-0.111f, 0.111f), UnityEngine.Random.Range(-0.111f, 0.111f), 0);
			}
			// The counter drops by one each frame and stops at -11, so 0 comes once per run and
			// the rocks spawn once.
			if (timit == 0)
			{
				UnityEngine.Object.Instantiate(rocks, transform.position + new UnityEngine.Vector3(-10, -5, -5), UnityEngine.Quaternion.identity);
				UnityEngine.Object.Instantiate(rocks, transform.position + new UnityEngine.Vector3(10, -5, -5), UnityEngine.Quaternion.identity);
				UnityEngine.Object.Instantiate(rocks, transform.position + new UnityEngine.Vector3(0, -5, -5), UnityEngine.Quaternion.identity);
			}
		}
	}

	public virtual void Reappear()
	{
		// Works only after the fall; it goes back to beginpos raised by 20 and restores the
		// counter.
		if (timit < 1)
		{
			transform.localPosition = beginpos;
			UnityEngine.Vector3 position = transform.localPosition;
			position.y += 20;
			transform.localPosition = position;
			timit = origtimit;
		}
	}

	public virtual void Main()
	{
	}
}
