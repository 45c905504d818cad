/// <summary>
/// Saves the rigidbody's mass at Start, truncated to a whole number (2.7 becomes 2), and SetMass
/// writes that saved value back.
/// </summary>
[System.Serializable]
public class MASSER : UnityEngine.MonoBehaviour
{
	public int oldmass;
	public MASSER()
	{
		oldmass = 1;
	}

	public virtual void Start()
	{
		oldmass = (int) rigidbody.mass;
	}

	public virtual void Update()
	{
	}

	public virtual void SetMass()
	{
		rigidbody.mass = oldmass;
	}

	public virtual void Main()
	{
	}
}
