/// <summary>
/// Once starter is 1, it moves the object 0.05 units along world x each frame, so its speed follows
/// the frame rate.
/// </summary>
[System.Serializable]
public class MOVER2 : UnityEngine.MonoBehaviour
{
	public int starter;
	public MOVER2()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (starter == 1)
		{
			UnityEngine.Vector3 position = transform.position;
			position.x += 0.05f;
			transform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}
