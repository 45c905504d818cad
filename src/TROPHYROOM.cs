/*
 * Dresses the trophy room once at start from the trophy array on the object named DATA. Each of
 * slots 0 to 23 matches a scene object named TROPHY plus its index, and the stored value picks
 * that object's texture, tint and size. The colour passes run before the size passes, so a slot
 * valued 2 or 3 gets both its material and its enlarged scale. It also clears hint objects on
 * every visit after the first, using a PlayerPrefs flag.
 */
using UnityEngine;

[System.Serializable]
public class TROPHYROOM : MonoBehaviour {

	public Texture trophy1;
	public Texture trophy2;
	public Texture trophy3;
	
	void Start () {
		//Destroy any current hints
		if(PlayerPrefs.GetInt("SEENHINTS2")==1) {
			// The flag is set right after this check in every case, so hints stay on the first
			// visit and are removed on later ones.
			GameObject[] hints = GameObject.FindGameObjectsWithTag("HINT");
			for(int i=0; i<hints.Length; i++) Destroy(hints[i]);
		}
		PlayerPrefs.SetInt("SEENHINTS2",1);
	
		int c = 0;
		this.name="TROPHYBLOCK";
		
		// BATTLETANX (Gold colour)
		for(c=0; c<14; c++) {
			if(GameObject.Find("DATA").GetComponent<DATA>().trophy[c] == 1) {
				GameObject.Find("TROPHY"+c).renderer.material.mainTexture = trophy1;
				GameObject.Find("TROPHY"+c).renderer.material.color = new Color(0.75f,0.5f,0.25f);
			}
		}
		// BATTLETANX (Silver colour)
		for(c=0; c<14; c++) {
			if(GameObject.Find("DATA").GetComponent<DATA>().trophy[c] == 2) {
				GameObject.Find("TROPHY"+c).renderer.material.mainTexture = trophy1;
				GameObject.Find("TROPHY"+c).renderer.material.color = new Color(1,1,1);
			}
		}
		// BATTLETANX (Platinum colour)
		for(c=0; c<14; c++) {
			if(GameObject.Find("DATA").GetComponent<DATA>().trophy[c] == 3) {
				GameObject.Find("TROPHY"+c).renderer.material.mainTexture = trophy3;
				GameObject.Find("TROPHY"+c).renderer.material.color = new Color(1,1,1);
			}
		}
		
		// BATTLETANX (Speedrun beaten)
		for(c=14; c<24; c++) {
			// Slots 14 to 23 only check value 1 here; values 2 and 3 in these slots keep their
			// existing texture and are only resized below.
			if(GameObject.Find("DATA").GetComponent<DATA>().trophy[c] == 1) {
				GameObject.Find("TROPHY"+c).renderer.material.mainTexture = trophy3;
				GameObject.Find("TROPHY"+c).renderer.material.color = new Color(1,1,1);
			}
		}
		
		// MINERCAMPERS (Silver size)
		for(c=0; c<24; c++) {
			if(GameObject.Find("DATA").GetComponent<DATA>().trophy[c] == 2) {
				// Scale x and y are set to fixed values, while the height offset is added to the
				// current position.
				Vector3 scale = GameObject.Find("TROPHY"+c).transform.localScale;
				scale.y = 3.25f;
				GameObject.Find("TROPHY"+c).transform.localScale = scale;
				scale = GameObject.Find("TROPHY"+c).transform.localScale;
				scale.x = 2.25f;
				GameObject.Find("TROPHY"+c).transform.localScale = scale;
				Vector3 position = GameObject.Find("TROPHY"+c).transform.localPosition;
				position.y += 0.125f;
				GameObject.Find("TROPHY"+c).transform.localPosition = position;
			}
		}
		
		// MINERCAMPERS (Platinum size)
		for(c=0; c<24; c++) {
			if(GameObject.Find("DATA").GetComponent<DATA>().trophy[c] == 3) {
				Vector3 scale = GameObject.Find("TROPHY"+c).transform.localScale;
				scale.y = 3.5f;
				GameObject.Find("TROPHY"+c).transform.localScale = scale;
				scale = GameObject.Find("TROPHY"+c).transform.localScale;
				scale.x = 2.5f;
				GameObject.Find("TROPHY"+c).transform.localScale = scale;
				Vector3 position = GameObject.Find("TROPHY"+c).transform.localPosition;
				position.y += 0.25f;
				GameObject.Find("TROPHY"+c).transform.localPosition = position;
			}
		}
	}
	
	void Update () {
	
	}
}
