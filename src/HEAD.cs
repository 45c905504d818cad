/// <summary>
/// Turns collisions of a boxer's head into damage. LateUpdate stores the rigidbody velocity and
/// counts down hittimit. OnCollisionEnter measures the impact as the change from that stored
/// velocity. Above a threshold, and once the cooldown has run out, it lowers hp and raises stun on
/// the parent BOXER and pushes the head away. It also spawns a floating number from texter and
/// plays DATA.audio1 at a volume scaled by the damage. ITEM hits double the impact, while FIST hits
/// from another boxer scale it by that boxer's damage, spawn sweat and score for the opponent.
/// </summary>
[System.Serializable]
public class HEAD : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject texter;
	public UnityEngine.Vector3 lastvelocity;
	public float diff;
	public UnityEngine.GameObject sweat1;
	public UnityEngine.GameObject sweat2;
	/// <summary>
	/// Frames left before another hit can count; each counted hit sets it to maxhittimit, so
	/// contacts in the next 5 LateUpdate calls do nothing.
	/// </summary>
	public int hittimit;
	public int maxhittimit;
	public HEAD()
	{
		maxhittimit = 5;
	}

	public virtual void Start()
	{
		// Sweat effect prefabs are read from the DATA object once, at Start.
		sweat1 = (( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).sweat1;
		sweat2 = (( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).sweat2;
	}

	public virtual void LateUpdate()
	{
		// Last frame's velocity; collisions compare it with the current velocity to measure impact.
		lastvelocity = rigidbody.velocity;
		if (hittimit > 0)
		{
			hittimit--;
		}
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		UnityEngine.GameObject newtexter;
		if (collision.collider.gameObject.tag == ("ITEM"))
		{
			diff = 0;
			// diff is the sum of the absolute per-axis velocity changes: lastvelocity (6,-2,0) and
			// velocity (1,1,0) give 5 + 3 + 0 = 8.
			if (!(lastvelocity.x - rigidbody.velocity.x >= 0))
			{
				diff += 0 - (lastvelocity.x - rigidbody.velocity.x);
			}
			else
			{
				diff += lastvelocity.x - rigidbody.velocity.x;
			}
			if (!(lastvelocity.y - rigidbody.velocity.y >= 0))
			{
				diff += 0 - (lastvelocity.y - rigidbody.velocity.y);
			}
			else
			{
				diff += lastvelocity.y - rigidbody.velocity.y;
			}
			if (!(lastvelocity.z - rigidbody.velocity.z >= 0))
			{
				diff += 0 - (lastvelocity.z - rigidbody.velocity.z);
			}
			else
			{
				diff += lastvelocity.z - rigidbody.velocity.z;
			}
			diff = UnityEngine.Mathf.FloorToInt(diff);
			// After flooring, a total change under 5 is ignored.
			if (diff > 4 && hittimit < 1)
			{
				hittimit = maxhittimit;
				// ITEM hit example: an impact of 8 becomes 16 damage and 16 stun, with volume
				// effvol * 0.16.
				diff *= 2;
				diff = UnityEngine.Mathf.RoundToInt(diff);
				// The vector from this head to the other collider, multiplied by -500, pushes the
				// head away, and harder the further apart their centers are.
				rigidbody.AddForce((collision.collider.gameObject.transform.position - transform.position) * -500);
				(( BOXER ) transform.parent.GetComponent(typeof(BOXER))).hp -= diff;
				(( BOXER ) transform.parent.GetComponent(typeof(BOXER))).stun = (int) ((( BOXER ) transform.parent.GetComponent(typeof(BOXER))).stun + diff);
				// The number appears 1 unit above the head; item hits show it in green.
				newtexter = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(texter, transform.position + new UnityEngine.Vector3(0, 1, 0), UnityEngine.Quaternion.identity);
				(( UnityEngine.TextMesh ) newtexter.GetComponent(typeof(UnityEngine.TextMesh))).text = "" + diff;
				(( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).audio1.volume = ((( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).effvol) * (diff / 100);
				(( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).audio1.Play();
				(( UnityEngine.TextMesh ) newtexter.GetComponent(typeof(UnityEngine.TextMesh))).color = UnityEngine.Color.green;
			}
		}
		if (collision.collider.gameObject.tag == ("FIST"))
		{
			// Fists under the same parent as this head are skipped, so a boxer cannot hurt itself.
			if (collision.collider.gameObject.transform.parent != transform.parent)
			{
				diff = 0;
				if (!(lastvelocity.x - rigidbody.velocity.x >= 0))
				{
					diff += 0 - (lastvelocity.x - rigidbody.velocity.x);
				}
				else
				{
					diff += lastvelocity.x - rigidbody.velocity.x;
				}
				if (!(lastvelocity.y - rigidbody.velocity.y >= 0))
				{
					diff += 0 - (lastvelocity.y - rigidbody.velocity.y);
				}
				else
				{
					diff += lastvelocity.y - rigidbody.velocity.y;
				}
				if (!(lastvelocity.z - rigidbody.velocity.z >= 0))
				{
					diff += 0 - (lastvelocity.z - rigidbody.velocity.z);
				}
				else
				{
					diff += lastvelocity.z - rigidbody.velocity.z;
				}
				diff = UnityEngine.Mathf.FloorToInt(diff);
				if (diff > 4 && hittimit < 1)
				{
					// Raw impacts above 10 spawn sweat1 and 5 to 10 spawn sweat2, at the midpoint
					// between head and fist.
					if (diff > 10)
					{
						UnityEngine.Object.Instantiate(sweat1, (transform.position + collision.collider.gameObject.transform.position) / 2, UnityEngine.Quaternion.identity);
					}
					else
					{
						UnityEngine.Object.Instantiate(sweat2, (transform.position + collision.collider.gameObject.transform.position) / 2, UnityEngine.Quaternion.identity);
					}
					hittimit = maxhittimit;
					// The attacker's multiplier comes from the BOXER on the fist's parent: a raw
					// impact of 8 with damage 1.5 gives 12.
					diff *= (( BOXER ) collision.collider.gameObject.transform.parent.GetComponent(typeof(BOXER))).damage;
					diff = UnityEngine.Mathf.RoundToInt(diff);
					rigidbody.AddForce((collision.collider.gameObject.transform.position - transform.position) * -500);
					(( BOXER ) transform.parent.GetComponent(typeof(BOXER))).hp -= diff;
					// The opponent scores diff + 5: a hit on FIGHTER1's head credits p2score, and
					// a hit on any other parent credits p1score.
					if (transform.parent.name == "FIGHTER1")
					{
						(( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).p2score = (int) ((( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).p2score + (diff + 5));
					}
					else
					{
						(( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).p1score = (int) ((( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).p1score + (diff + 5));
					}
					(( BOXER ) transform.parent.GetComponent(typeof(BOXER))).stun = (int) ((( BOXER ) transform.parent.GetComponent(typeof(BOXER))).stun + diff);
					newtexter = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(texter, transform.position + new UnityEngine.Vector3(0, 1, 0), UnityEngine.Quaternion.identity);
					(( UnityEngine.TextMesh ) newtexter.GetComponent(typeof(UnityEngine.TextMesh))).text = "" + diff;
					(( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).audio1.volume = ((( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).effvol) * (diff / 100);
					(( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).audio1.Play();
					// Red text for player 1's head, cyan for any other.
					if ((( BOXER ) transform.parent.GetComponent(typeof(BOXER))).player == 1)
					{
						(( UnityEngine.TextMesh ) newtexter.GetComponent(typeof(UnityEngine.TextMesh))).color = UnityEngine.Color.red;
					}
					else
					{
						(( UnityEngine.TextMesh ) newtexter.GetComponent(typeof(UnityEngine.TextMesh))).color = UnityEngine.Color.cyan;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
