/// <summary>
/// Renames its GameObject to LEVEL at Start and does nothing more.
/// </summary>
[System.Serializable]
public class LEVEL : UnityEngine.MonoBehaviour
{
	public LEVEL()
	{
	}

	public virtual void Start()
	{
		name = "LEVEL";
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
