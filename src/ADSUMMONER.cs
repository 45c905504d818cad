/// <summary>
/// Spawns prefabs at the world origin and removes scene objects named ADOBJ. ShowAd spawns the
/// adcall prefab only while some object named ADOBJ exists.
/// </summary>
[System.Serializable]
public class ADSUMMONER : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject adobj;

	public UnityEngine.GameObject adcall;

	public ADSUMMONER()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void SummonAd()
	{
		Instantiate(adobj, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
	}

	public virtual void ShowAd()
	{
		if (UnityEngine.GameObject.Find("ADOBJ"))
			Instantiate(adcall, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
	}

	/// <summary>
	/// Each Find returns a single match, so the three checks remove at most three ADOBJ objects per
	/// call. DestroyImmediate takes effect at once, so the next Find can see the next one.
	/// </summary>
	public virtual void DestroyAds()
	{
		if (UnityEngine.GameObject.Find("ADOBJ"))
			DestroyImmediate(UnityEngine.GameObject.Find("ADOBJ"));
		if (UnityEngine.GameObject.Find("ADOBJ"))
			DestroyImmediate(UnityEngine.GameObject.Find("ADOBJ"));
		if (UnityEngine.GameObject.Find("ADOBJ"))
			DestroyImmediate(UnityEngine.GameObject.Find("ADOBJ"));
	}
}
