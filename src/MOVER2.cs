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
		// Moves only while starter is 1, at a rate of 0.05 per frame, so its speed depends on
		// frame rate.
		if (starter == 1)
		{
			{
				UnityEngine.Vector3 temp_Yield1 = transform.position;
				float temp_Yield2 = transform.position.x + 0.05f;
				UnityEngine.Vector3 temp_Yield3 = temp_Yield1;
				temp_Yield3.x = temp_Yield2;
				transform.position = temp_Yield3;
			}
		}
	}

	public virtual void Main()
	{
	}
}
