[System.Serializable]
public class LEVEL : UnityEngine.MonoBehaviour
{
	public LEVEL()
	{
	}

	public virtual void Start()
	{
		(( UnityEngine.Object ) this).name = "LEVEL";
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
