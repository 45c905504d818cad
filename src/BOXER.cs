/*
 * Controls one ragdoll fighter built from fifteen rigidbody parts. Each frame it records or
 * replays health and eye state, updates a health bar and pushes hips, head and feet toward
 * standing heights. Player 1 drives the joint targets from keys and on-screen BUTTONs; player 2
 * uses random walk and punch timers. Falling below a quarter of maxhp calls Die, which zeroes
 * joint forces and frees the parts. Replay makes the parts kinematic, and ReplayFrame poses them
 * from recorded frames through POSER components. A shared DATA object supplies difficulty, the
 * knockout countdown and audio.
 */
using UnityEngine;

[System.Serializable]
public class BOXER : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Hip-to-opponent distance below which player 2's punch logic runs.
	/// </summary>
	public float punchdist;
	public int regener;
	/// <summary>
	/// At 1, SetStats updates joint forces on every call. At 2, it updates once and then becomes 0.
	/// Any other value skips the update.
	/// </summary>
	public int setstater;
	public int punchmaxtimit;
	public UnityEngine.GameObject sweat1;
	public UnityEngine.GameObject sweat2;
	/// <summary>
	/// Extra rigidbodies that are frozen and posed during replay. The loops use indices 1 up to
	/// numitems - 1.
	/// </summary>
	public UnityEngine.GameObject[] item;
	public int numitems;
	public UnityEngine.Material eye1;
	public UnityEngine.Material eye2;
	public UnityEngine.GameObject leye;
	public UnityEngine.GameObject reye;
	/// <summary>
	/// Per-frame eye record, indexed by the truncated frame: 1 means eye1 was shown, 0 means eye2.
	/// It is read back during replay.
	/// </summary>
	public int[] eyeframe;
	public int team;
	public int stun;
	/// <summary>
	/// Mass given to every part in Die.
	/// </summary>
	public float deadmass;
	/// <summary>
	/// Multiplied by the difficulty factor for player 2 in Start.
	/// </summary>
	public float damage;
	public float hp;
	/// <summary>
	/// Health recorded per frame while not replaying. frame is advanced before each write, so
	/// recording starts at index 1.
	/// </summary>
	public float[] replayhp;
	public float maxhp;
	public float force;
	/// <summary>
	/// Health from the previous replay frame, used to detect drops that trigger sound and sweat.
	/// </summary>
	public float lasthp;
	/// <summary>
	/// Player 2 walk plan. A positive value counts down while walking in, a negative value counts
	/// up while walking out, and 0 picks a new plan.
	/// </summary>
	public int walkin;
	public UnityEngine.GameObject hpbar;
	public int punchtimit;
	public int punchtype;
	public int player;
	public UnityEngine.GameObject opponent;
	public UnityEngine.GameObject hips;
	public UnityEngine.GameObject torso;
	public UnityEngine.GameObject head;
	public UnityEngine.GameObject larm;
	public UnityEngine.GameObject lfarm;
	public UnityEngine.GameObject lhand;
	public UnityEngine.GameObject lthigh;
	public UnityEngine.GameObject lcalf;
	public UnityEngine.GameObject lfoot;
	public UnityEngine.GameObject rarm;
	public UnityEngine.GameObject rfarm;
	public UnityEngine.GameObject rhand;
	public UnityEngine.GameObject rthigh;
	public UnityEngine.GameObject rcalf;
	public UnityEngine.GameObject rfoot;
	public UnityEngine.PhysicMaterial material1;
	public UnityEngine.PhysicMaterial material2;
	/// <summary>
	/// Cycles from 60 down to 1 to alternate the physic materials on the feet.
	/// </summary>
	public int foottimit;
	public float hiphoverheight;
	public float headhoverheight;
	public float forceup;
	/// <summary>
	/// Distance below which player 2 forces a walk-in. It is raised to 10 during a knockout
	/// countdown.
	/// </summary>
	public float mindistance;
	public float origmindistance;
	/// <summary>
	/// Unity key names for player 1: key1 right punch, key2 left punch, key3 and key4 turn, key5
	/// walk in, key6 walk out.
	/// </summary>
	public string key1, key2, key3, key4, key5, key6;
	public int turnforce;
	public int walkforce;
	/// <summary>
	/// Float frame cursor. Recording advances it by 1, replay by replayrate, and all per-frame
	/// arrays are indexed by its truncated value.
	/// </summary>
	public float frame;
	/// <summary>
	/// 1 while replaying. Data is then read back from the arrays instead of recorded.
	/// </summary>
	public int replayon;
	public float replayrate;
	public float dir;
	/// <summary>
	/// Found by name in Start for player 1 only. A BUTTON's activetimit above 0 acts like a held
	/// key.
	/// </summary>
	public UnityEngine.GameObject walkinbutton;
	public UnityEngine.GameObject walkoutbutton;
	public UnityEngine.GameObject turnleftbutton;
	public UnityEngine.GameObject turnrightbutton;
	public UnityEngine.GameObject leftpunchbutton;
	public UnityEngine.GameObject rightpunchbutton;
	
	public BOXER()
	{
		punchdist = 5;
		regener = 1;
		setstater = 1;
		punchmaxtimit = 60;
		team = 1;
		deadmass = 0.1f;
		damage = 1;
		hp = 100;
		maxhp = 100;
		force = 20;
		punchtimit = 10;
		player = 1;
		forceup = 10;
		mindistance = 3;
		origmindistance = 3;
		key1 = "q";
		key2 = "e";
		key3 = "a";
		key4 = "d";
		key5 = "w";
		key6 = "s";
		turnforce = 400;
		walkforce = 400;
		replayrate = 1;
	}


	public virtual void Start()
	{
		// The bar is looked up by player number; for example, player 2 finds P2HPBAR.
		hpbar = UnityEngine.GameObject.Find("P" + player + "HPBAR");
		if (player == 1)
		{
			gameObject.name = "FIGHTER1";
			walkinbutton = UnityEngine.GameObject.Find("WALKINBUTTON");
			walkoutbutton = UnityEngine.GameObject.Find("WALKOUTBUTTON");
			turnleftbutton = UnityEngine.GameObject.Find("TURNLEFTBUTTON");
			turnrightbutton = UnityEngine.GameObject.Find("TURNRIGHTBUTTON");
			leftpunchbutton = UnityEngine.GameObject.Find("LEFTPUNCHBUTTON");
			rightpunchbutton = UnityEngine.GameObject.Find("RIGHTPUNCHBUTTON");
		}
		else
		{
			gameObject.name = "FIGHTER2";
			// Difficulty scales only player 2. With the defaults of 100 hp and damage 1, level 0
			// gives 75 hp and 0.75 damage, and level 3 gives 250 hp and 2.5 damage. Floor drops
			// any fractions.
			if (((DATA)UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).difficulty == 0)
			{
				maxhp = UnityEngine.Mathf.Floor(maxhp * 0.75f);
				hp = UnityEngine.Mathf.Floor(hp * 0.75f);
				damage *= 0.75f;
			}
			if (((DATA)UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).difficulty == 1)
			{
				maxhp = UnityEngine.Mathf.Floor(maxhp * 1.0f);
				hp = UnityEngine.Mathf.Floor(hp * 1.0f);
				damage *= 1.0f;
			}
			if (((DATA)UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).difficulty == 2)
			{
				maxhp = UnityEngine.Mathf.Floor(maxhp * 1.5f);
				hp = UnityEngine.Mathf.Floor(hp * 1.5f);
				damage *= 1.5f;
			}
			if (((DATA)UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).difficulty == 3)
			{
				maxhp = UnityEngine.Mathf.Floor(maxhp * 2.5f);
				hp = UnityEngine.Mathf.Floor(hp * 2.5f);
				damage *= 2.5f;
			}
		}
	}

	public virtual void Update()
	{
		// With Unity's left-handed axes, the y of this cross product is positive when the opponent
		// is to the right of the hips' forward and negative when to the left. Player 2 chooses its
		// turn by the sign.
		dir = UnityEngine.Vector3.Cross(hips.transform.forward, (opponent.transform.position - hips.transform.position)).y;
		// During a knockout countdown, while this fighter is still up, player 1 is pushed toward
		// an opponent within 10 units. mindistance becomes 10, so player 2 also walks in whenever
		// within 10 units.
		if (((DATA)UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).kotimit > 0 && hp > maxhp * 0.25f)
		{
			if (player == 1)
				if (UnityEngine.Vector3.Distance(hips.transform.position, opponent.transform.position) < 10)
					WalkIn();
			mindistance = 10;
		}
		else
			mindistance = origmindistance;

		if (hp < 0)
			hp = 0;

		// While stun is above 0, neither the upright nor the control branches run.
		if (stun > 0)
			stun--;
		// In replay, frame advances by replayrate and the eye state comes from the record.
		// Otherwise hp is written to the record.
		if (replayon == 1)
		{
			frame += replayrate;
			if (eyeframe[(int)frame] == 0)
			{
				leye.GetComponent<Renderer>().material = eye2;
				reye.GetComponent<Renderer>().material = eye2;
			}
			else
			{
				leye.GetComponent<Renderer>().material = eye1;
				reye.GetComponent<Renderer>().material = eye1;
			}
			ReplayFrame();
		}
		else
		{
			// Recording advances one frame, then stores hp at that index.
			frame += 1;
			replayhp[(int)frame] = hp;
		}

		// At full health the bar is 0.75 wide. With maxhp 100 and hp 50, it is 0.375 wide, colored
		// (0.5, 0.25, 0.5), and shifted so its outer edge stays at -0.8 for player 1 or 0.8 for
		// player 2.
		hpbar.transform.localScale = new UnityEngine.Vector3((0.75f / maxhp) * hp, hpbar.transform.localScale.y, hpbar.transform.localScale.z);
		hpbar.GetComponent<Renderer>().material.color = new UnityEngine.Color(1 - (1 / maxhp) * hp, (0.5f / maxhp) * hp, (1 / maxhp) * hp);
		if (player == 1)
			hpbar.transform.localPosition = new UnityEngine.Vector3(-0.8f + (hpbar.transform.localScale.x / 2), hpbar.transform.localPosition.y, hpbar.transform.localPosition.z);
		else
			hpbar.transform.localPosition = new UnityEngine.Vector3(0.8f - (hpbar.transform.localScale.x / 2), hpbar.transform.localPosition.y, hpbar.transform.localPosition.z);

		// Regeneration is 0.02% of maxhp per frame, for example 0.02 hp per frame at maxhp 100.
		if (hp < maxhp && regener == 1)
			hp += maxhp * 0.0002f;

		// Die repeats every frame while hp is under a quarter of maxhp. If regeneration lifts hp
		// back above it, the upright branch runs again and SetStats can reapply joint force.
		if (hp < maxhp * 0.25f)
			Die();

		if (hp > maxhp * 0.25f && stun < 1)
		{
			if (replayon != 1)
			{
				leye.GetComponent<Renderer>().material = eye1;
				reye.GetComponent<Renderer>().material = eye1;
				// Eye state is stored only while recording.
				eyeframe[(int)frame] = 1;
			}
			SetStats();
			foottimit--;
			// Above 30 the left foot gets material1 and the right gets material2; at 30 and below
			// they swap, so the pattern alternates every 30 frames.
			if (foottimit < 1)
				foottimit = 60;
			if (foottimit > 30)
			{
				lfoot.GetComponent<Collider>().material = material1;
				rfoot.GetComponent<Collider>().material = material2;
			}
			else
			{
				lfoot.GetComponent<Collider>().material = material2;
				rfoot.GetComponent<Collider>().material = material1;
			}
			if (hp > maxhp * 0.25f && stun < 1)
			{
				// Hips and head are pushed up while below their hover heights, and feet are pushed
				// down while above 0.1.
				if (hips.transform.position.y < hiphoverheight)
					hips.GetComponent<Rigidbody>().AddForce(0, forceup, 0);
				if (head.transform.position.y < headhoverheight)
					head.GetComponent<Rigidbody>().AddForce(0, forceup, 0);
				if (lfoot.transform.position.y > 0.1f)
					lfoot.GetComponent<Rigidbody>().AddForce(0, -forceup, 0);
				if (rfoot.transform.position.y > 0.1f)
					rfoot.GetComponent<Rigidbody>().AddForce(0, -forceup, 0);

			}

		}
		else
		{
			if (replayon != 1)
			{
				eyeframe[(int)frame] = 0;
				leye.GetComponent<Renderer>().material = eye2;
				reye.GetComponent<Renderer>().material = eye2;
			}
		}
		if (player == 1 && hp > maxhp * 0.25f && stun < 1)
		{
			// Stance is restored only when no on-screen button is active. Keys do not block it, so
			// a held punch key gets Stance first and the punch later in the same frame, and the
			// punch targets win.
			if (turnleftbutton.GetComponent<BUTTON>().activetimit == 0 && turnrightbutton.GetComponent<BUTTON>().activetimit == 0 && walkinbutton.GetComponent<BUTTON>().activetimit == 0 && walkoutbutton.GetComponent<BUTTON>().activetimit == 0 && leftpunchbutton.GetComponent<BUTTON>().activetimit == 0 && rightpunchbutton.GetComponent<BUTTON>().activetimit == 0)
				Stance();
			if (UnityEngine.Input.GetKey(key3) || turnleftbutton.GetComponent<BUTTON>().activetimit > 0)
				TurnLeft();
			if (UnityEngine.Input.GetKey(key4) || turnrightbutton.GetComponent<BUTTON>().activetimit > 0)
				TurnRight();
			if (hp > maxhp * 0.25f)
			{
				// Walking is blocked while the knockout countdown runs.
				if (UnityEngine.Input.GetKey(key5) || walkinbutton.GetComponent<BUTTON>().activetimit > 0)
					if (((DATA)UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).kotimit < 1)
						WalkIn();
				if (UnityEngine.Input.GetKey(key6) || walkoutbutton.GetComponent<BUTTON>().activetimit > 0)
					if (((DATA)UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).kotimit < 1)
						WalkOut();
			}
			// With both punch inputs held, LeftPunch runs last, and its targets for both arms and
			// the torso win.
			if (UnityEngine.Input.GetKey(key1) || rightpunchbutton.GetComponent<BUTTON>().activetimit > 0)
				RightPunch();
			if (UnityEngine.Input.GetKey(key2) || leftpunchbutton.GetComponent<BUTTON>().activetimit > 0)
				LeftPunch();
		}
		
		if (player == 2 && hp > maxhp * 0.25f && stun < 1)
		{
			// Integer Range excludes its max, so above half health the plan is -60 to 29, leaning
			// toward walking out. Below half health it is -50 to 39. Within mindistance, the plan
			// is forced to 40 frames of walking in.
			if (walkin == 0)
			{
				if (hp > maxhp * 0.5f)
					walkin = UnityEngine.Random.Range(-60, 30);
				else
					walkin = UnityEngine.Random.Range(-50, 40);
				if (UnityEngine.Vector3.Distance(hips.transform.position, opponent.transform.position) < mindistance)
					walkin = 40;
			}
			if (walkin > 0)
			{
				walkin--;
				WalkIn();
			}
			if (walkin < 0)
			{
				walkin++;
				WalkOut();
			}
			// Stance is set every frame, so the punch calls below override it only while in range.
			Stance();
			if (hp > 0.35f)
			{
				if (dir < 0)
					TurnLeft();
				if (dir > 0)
					TurnRight();
			}
			// In range, each choice is held for a countdown of 1 to 59 frames. punchtype 1 is a
			// right punch, 2 a left punch and 3 guard.
			if (UnityEngine.Vector3.Distance(hips.transform.position, opponent.transform.position) < punchdist)
			{

				punchtimit--;
				if (punchtimit < 1)
				{
					punchtimit = UnityEngine.Random.Range(1, punchmaxtimit);
					punchtype = UnityEngine.Random.Range(1, 4);
				}
				if (hp > 0.35f)
				{
					if (punchtype == 1)
						RightPunch();
					if (punchtype == 2)
						LeftPunch();
					if (punchtype == 3)
						Stance();
				}

			}
			else
				Stance();
		}
	}

	/// <summary>
	/// Calls SetMass on every part's MASSER, then scales the listed joint forces by health. For
	/// example, with force 20 and hp 50 of 100, each gets 10.
	/// </summary>
	public virtual void SetStats()
	{
		((MASSER)hips.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)torso.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)head.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)larm.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)lfarm.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)lhand.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)lthigh.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)lcalf.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)lfoot.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)rarm.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)rfarm.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)rhand.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)rthigh.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)rcalf.GetComponent(typeof(MASSER))).SetMass();
		((MASSER)rfoot.GetComponent(typeof(MASSER))).SetMass();

		if (setstater == 1 || setstater == 2)
		{
			((JOINT)torso.GetComponent(typeof(JOINT))).force = (force / maxhp) * hp;
			((JOINT)head.GetComponent(typeof(JOINT))).force = (force / maxhp) * hp;
			((JOINT)larm.GetComponent(typeof(JOINT))).force = (force / maxhp) * hp;
			((JOINT)lfarm.GetComponent(typeof(JOINT))).force = (force / maxhp) * hp;
			((JOINT)lhand.GetComponent(typeof(JOINT))).force = (force / maxhp) * hp;
			((JOINT)rarm.GetComponent(typeof(JOINT))).force = (force / maxhp) * hp;
			((JOINT)rfarm.GetComponent(typeof(JOINT))).force = (force / maxhp) * hp;
			((JOINT)rhand.GetComponent(typeof(JOINT))).force = (force / maxhp) * hp;
		}
		// Mode 2 applies the scaling once, then turns itself off.
		if (setstater == 2)
			setstater = 0;

	}

	public virtual void TurnLeft()
	{
		// Turning applies y-axis torque to the hips only, once per call.
		hips.GetComponent<Rigidbody>().AddTorque(0, turnforce, 0);
	}
        
	public virtual void TurnRight()
	{
		hips.GetComponent<Rigidbody>().AddTorque(0, -turnforce, 0);
	}

	public virtual void WalkIn()
	{
		// Walking pushes the hips and both feet along the hips' forward axis. WalkOut uses the
		// same vector negated.
		hips.GetComponent<Rigidbody>().AddForce(hips.transform.forward * walkforce);
		rfoot.GetComponent<Rigidbody>().AddForce(hips.transform.forward * walkforce);
		lfoot.GetComponent<Rigidbody>().AddForce(hips.transform.forward * walkforce);
	}

	public virtual void WalkOut()
	{
		hips.GetComponent<Rigidbody>().AddForce(hips.transform.forward * -walkforce);
		rfoot.GetComponent<Rigidbody>().AddForce(hips.transform.forward * -walkforce);
		lfoot.GetComponent<Rigidbody>().AddForce(hips.transform.forward * -walkforce);
	}

	/// <summary>
	/// Poses only write JOINT targetpos values for the arms and torso. RightPunch and LeftPunch
	/// mirror each other: one arm goes to 90, its forearm to 50, and the torso twists -45 or 45.
	/// </summary>
	public virtual void Stance()
	{
		((JOINT)rarm.GetComponent(typeof(JOINT))).targetpos = -45;
		((JOINT)rfarm.GetComponent(typeof(JOINT))).targetpos = 90;
		((JOINT)larm.GetComponent(typeof(JOINT))).targetpos = -45;
		((JOINT)lfarm.GetComponent(typeof(JOINT))).targetpos = 90;
		((JOINT)torso.GetComponent(typeof(JOINT))).targetpos = 0;
	}

	public virtual void RightPunch()
	{
		((JOINT)rarm.GetComponent(typeof(JOINT))).targetpos = 90;
		((JOINT)rfarm.GetComponent(typeof(JOINT))).targetpos = 50;
		((JOINT)larm.GetComponent(typeof(JOINT))).targetpos = -45;
		((JOINT)lfarm.GetComponent(typeof(JOINT))).targetpos = 90;
		((JOINT)torso.GetComponent(typeof(JOINT))).targetpos = -45;
	}

	public virtual void LeftPunch()
	{
		((JOINT)larm.GetComponent(typeof(JOINT))).targetpos = 90;
		((JOINT)lfarm.GetComponent(typeof(JOINT))).targetpos = 50;
		((JOINT)rarm.GetComponent(typeof(JOINT))).targetpos = -45;
		((JOINT)rfarm.GetComponent(typeof(JOINT))).targetpos = 90;
		((JOINT)torso.GetComponent(typeof(JOINT))).targetpos = 45;
	}

	/// <summary>
	/// Zeroes the upper-body joint forces, removes all rigidbody constraints and sets every part's
	/// mass to deadmass, so nothing holds the pose.
	/// </summary>
	public virtual void Die()
	{
		((JOINT)torso.GetComponent(typeof(JOINT))).force = 0;
		((JOINT)head.GetComponent(typeof(JOINT))).force = 0;
		((JOINT)larm.GetComponent(typeof(JOINT))).force = 0;
		((JOINT)lfarm.GetComponent(typeof(JOINT))).force = 0;
		((JOINT)lhand.GetComponent(typeof(JOINT))).force = 0;
		((JOINT)rarm.GetComponent(typeof(JOINT))).force = 0;
		((JOINT)rfarm.GetComponent(typeof(JOINT))).force = 0;
		((JOINT)rhand.GetComponent(typeof(JOINT))).force = 0;
		hips.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		torso.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		head.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		larm.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		lfarm.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		lhand.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		lthigh.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		lcalf.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		lfoot.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		rarm.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		rfarm.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		rhand.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		rthigh.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		rcalf.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;
		rfoot.GetComponent<Rigidbody>().constraints = UnityEngine.RigidbodyConstraints.None;

		hips.GetComponent<Rigidbody>().mass=deadmass;
		torso.GetComponent<Rigidbody>().mass = deadmass;
		head.GetComponent<Rigidbody>().mass = deadmass;
		larm.GetComponent<Rigidbody>().mass = deadmass;
		lfarm.GetComponent<Rigidbody>().mass = deadmass;
		lhand.GetComponent<Rigidbody>().mass = deadmass;
		lthigh.GetComponent<Rigidbody>().mass = deadmass;
		lcalf.GetComponent<Rigidbody>().mass = deadmass;
		lfoot.GetComponent<Rigidbody>().mass = deadmass;
		rarm.GetComponent<Rigidbody>().mass = deadmass;
		rfarm.GetComponent<Rigidbody>().mass = deadmass;
		rhand.GetComponent<Rigidbody>().mass = deadmass;
		rthigh.GetComponent<Rigidbody>().mass = deadmass;
		rcalf.GetComponent<Rigidbody>().mass = deadmass;
		rfoot.GetComponent<Rigidbody>().mass = deadmass;

	}

	/// <summary>
	/// Restarts the frame cursor and makes all fifteen parts, plus items from index 1 up, kinematic
	/// so physics no longer moves them while ReplayFrame poses them.
	/// </summary>
	public virtual void Replay()
	{
		replayon = 1;
		frame = 0;
		hips.GetComponent<Rigidbody>().isKinematic = true;
		torso.GetComponent<Rigidbody>().isKinematic = true;
		head.GetComponent<Rigidbody>().isKinematic = true;
		larm.GetComponent<Rigidbody>().isKinematic = true;
		lfarm.GetComponent<Rigidbody>().isKinematic = true;
		lhand.GetComponent<Rigidbody>().isKinematic = true;
		lthigh.GetComponent<Rigidbody>().isKinematic = true;
		lcalf.GetComponent<Rigidbody>().isKinematic = true;
		lfoot.GetComponent<Rigidbody>().isKinematic = true;
		rarm.GetComponent<Rigidbody>().isKinematic = true;
		rfarm.GetComponent<Rigidbody>().isKinematic = true;
		rhand.GetComponent<Rigidbody>().isKinematic = true;
		rthigh.GetComponent<Rigidbody>().isKinematic = true;
		rcalf.GetComponent<Rigidbody>().isKinematic = true;
		rfoot.GetComponent<Rigidbody>().isKinematic = true;
		if (numitems > 0)
		{
			for (int l = 1; l < numitems; l++)
				item[l].GetComponent<Rigidbody>().isKinematic = true;
		}
	}

	/// <summary>
	/// Restores hp from the record. On a drop since the last frame, it plays DATA's audio1 at
	/// effvol scaled by the drop (a 15-point drop gives effvol * 0.15) and spawns sweat1 at the
	/// head for drops over 10, otherwise sweat2.
	/// </summary>
	public virtual void ReplayFrame()
	{
		hp = replayhp[(int)frame];


		if ((replayhp[(int)frame] < lasthp))
		{
			((DATA)UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).audio1.volume = ((DATA)UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).effvol * ((lasthp - replayhp[(int)frame]) / 100);
			((DATA)UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).audio1.Play();


			if (lasthp - replayhp[(int)frame] > 10)
				UnityEngine.Object.Instantiate(sweat1, head.transform.position, UnityEngine.Quaternion.identity);
			else
				UnityEngine.Object.Instantiate(sweat2, head.transform.position, UnityEngine.Quaternion.identity);
		}

		// This frame's hp becomes the baseline for the next drop check.
		lasthp = replayhp[(int)frame];

		// Items and all fifteen parts receive the same frame before SetFrame, so every POSER poses
		// from the same recorded index.
		if (numitems > 0)
		{
			for (int l = 1; l < numitems; l++)
			{
				((POSER)item[l].GetComponent(typeof(POSER))).frame = frame;
				((POSER)item[l].GetComponent(typeof(POSER))).SetFrame();
			}
		}

		((POSER)hips.GetComponent(typeof(POSER))).frame = frame;
		((POSER)torso.GetComponent(typeof(POSER))).frame = frame;
		((POSER)head.GetComponent(typeof(POSER))).frame = frame;
		((POSER)larm.GetComponent(typeof(POSER))).frame = frame;
		((POSER)lfarm.GetComponent(typeof(POSER))).frame = frame;
		((POSER)lhand.GetComponent(typeof(POSER))).frame = frame;
		((POSER)lthigh.GetComponent(typeof(POSER))).frame = frame;
		((POSER)lcalf.GetComponent(typeof(POSER))).frame = frame;
		((POSER)lfoot.GetComponent(typeof(POSER))).frame = frame;
		((POSER)rarm.GetComponent(typeof(POSER))).frame = frame;
		((POSER)rfarm.GetComponent(typeof(POSER))).frame = frame;
		((POSER)rhand.GetComponent(typeof(POSER))).frame = frame;
		((POSER)rthigh.GetComponent(typeof(POSER))).frame = frame;
		((POSER)rcalf.GetComponent(typeof(POSER))).frame = frame;
		((POSER)rfoot.GetComponent(typeof(POSER))).frame = frame;

		((POSER)hips.GetComponent(typeof(POSER))).SetFrame();
		((POSER)torso.GetComponent(typeof(POSER))).SetFrame();
		((POSER)head.GetComponent(typeof(POSER))).SetFrame();
		((POSER)larm.GetComponent(typeof(POSER))).SetFrame();
		((POSER)lfarm.GetComponent(typeof(POSER))).SetFrame();
		((POSER)lhand.GetComponent(typeof(POSER))).SetFrame();
		((POSER)lthigh.GetComponent(typeof(POSER))).SetFrame();
		((POSER)lcalf.GetComponent(typeof(POSER))).SetFrame();
		((POSER)lfoot.GetComponent(typeof(POSER))).SetFrame();
		((POSER)rarm.GetComponent(typeof(POSER))).SetFrame();
		((POSER)rfarm.GetComponent(typeof(POSER))).SetFrame();
		((POSER)rhand.GetComponent(typeof(POSER))).SetFrame();
		((POSER)rthigh.GetComponent(typeof(POSER))).SetFrame();
		((POSER)rcalf.GetComponent(typeof(POSER))).SetFrame();
		((POSER)rfoot.GetComponent(typeof(POSER))).SetFrame();
    }
}
