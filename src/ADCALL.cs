/// <summary>
/// Renames its game object to ADCALL on start; Update does nothing.
/// </summary>
[System.Serializable]
public class ADCALL : UnityEngine.MonoBehaviour
{
	public ADCALL()
	{
	}

	public virtual void Start()
	{
		gameObject.name = "ADCALL";
	}

	public virtual void Update()
	{
	}
}
