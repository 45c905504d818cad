/// <summary>
/// Every frame it copies the text of texta's TextMesh into this object's TextMesh, so the two
/// labels match.
/// </summary>
[System.Serializable]
public class MATCHTEXT : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject texta;
	public MATCHTEXT()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		(( UnityEngine.TextMesh ) gameObject.GetComponent(typeof(UnityEngine.TextMesh))).text = (( UnityEngine.TextMesh ) texta.GetComponent(typeof(UnityEngine.TextMesh))).text;
	}

	public virtual void Main()
	{
	}
}
