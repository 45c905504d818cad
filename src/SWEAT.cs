/// <summary>
/// Destroys its GameObject after 60 Update calls, giving each spawned instance a fixed lifetime in
/// frames.
/// </summary>
[System.Serializable]
public class SWEAT : UnityEngine.MonoBehaviour
{
	public int timit;
	public SWEAT()
	{
		timit = 60;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		timit--;
		if (timit < 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
