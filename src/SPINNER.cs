/// <summary>
/// Turns the object 0.25 degrees per frame in the negative direction about its local x axis when
/// dir is 1, or its local z axis when dir is 2; any other dir does nothing.
/// </summary>
[System.Serializable]
public class SPINNER : UnityEngine.MonoBehaviour
{
	public int dir;
	public SPINNER()
	{
		dir = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (dir == 1)
		{
			transform.Rotate(new UnityEngine.Vector3(-0.25f, 0, 0));
		}
		if (dir == 2)
		{
			transform.Rotate(new UnityEngine.Vector3(0, 0, -0.25f));
		}
	}

	public virtual void Main()
	{
	}
}
