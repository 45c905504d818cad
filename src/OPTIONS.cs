/// <summary>
/// At Start it renames its GameObject to OPTIONBLOCK, then calls SetOptions on the DATA object's
/// DATA component.
/// </summary>
[System.Serializable]
public class OPTIONS : UnityEngine.MonoBehaviour
{
	public OPTIONS()
	{
	}

	public virtual void Start()
	{
		name = "OPTIONBLOCK";
		(( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).SetOptions();
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
