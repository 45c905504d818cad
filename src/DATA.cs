/*
 * Runs a two-fighter game's menu screens, match flow, coin rewards and saved progress from one
 * MonoBehaviour, with Update acting as a state machine counted in frames. A fade timer, loadtimit,
 * counts down from 150. The frame it reaches 75, while the LOADSCREEN overlay is fully opaque, is
 * when screens are swapped through nextscreen, the intro arena is built, or a replay is closed.
 * Menus are shown and hidden by moving their root objects to or away from y = -1000 rather than
 * disabling them. A match is best of three: StartFight spawns each round, Update ends it by
 * knockout count or by the clock, then restarter steps through the replay and back into
 * StartFight, which after two wins settles the prize and hands it to CheckTrophy and the coin
 * payout. Progress lives in fields that SaveThings and LoadThings copy to and from PlayerPrefs
 * under matching keys.
 */
using UnityEngine;

[System.Serializable]
public class DATA : MonoBehaviour {

	/// <summary>
	/// Found by the name BANNER in Start; ShowBanner and HideBanner slide it along x.
	/// </summary>
	public GameObject banner;

	/// <summary>
	/// Found by the name ADSUMMONER in Start; MainSelect refreshes its ad, and the replay teardown
	/// calls ShowAd once a match is decided.
	/// </summary>
	public GameObject adsummoner;

	
	/// <summary>
	/// Volume levels from 0 to 5, drawn as pips by SetOptions and applied by SetSound in steps of
	/// 0.2; LoadThings replaces these initial values.
	/// </summary>
	public int musvol=3;
	public int effvol=3;
	/// <summary>
	/// Difficulty 0 to 3. At 0 the match prize is halved and wins, losses and beat records do not
	/// change; 1, 2 and 3 multiply the prize by 1, 1.5 and 2.5.
	/// </summary>
	public int difficulty=2;
	
	/// <summary>
	/// Spawned at the origin by OptionSelect unless an object named OPTIONBLOCK is found.
	/// </summary>
	public GameObject optionblock;
	/// <summary>
	/// Tier per trophy slot, read and written at indices 0 to 24. Slots 1 to 13 hold tiers 0 to 3
	/// for each fighter; the other slots CheckTrophy grants hold 0 or 1.
	/// </summary>
	public int[] trophy;
	public int numfighters=6;
	
	/// <summary>
	/// Text prefabs: trophytext for reward and total messages, costtext for the price labels on the
	/// select screen.
	/// </summary>
	public GameObject trophytext;
	public GameObject costtext;
	
	public GameObject trophyblock;
	
	/// <summary>
	/// Number of player 2's fighter, 1 to 13, set by Select2; it indexes char1beat when a match is
	/// won and is tested for trophytick1 and trophytick3.
	/// </summary>
	public int enemynum;
	/// <summary>
	/// Per-fighter beat tables with 14 entries each; SaveThings and LoadThings round-trip all of
	/// them, and StartFight writes only char1beat, at index enemynum, when player 1 won with
	/// fighter1.
	/// </summary>
	public int[] char1beat;
	public int[] char2beat;
	public int[] char3beat;
	public int[] char4beat;
	public int[] char5beat;
	public int[] char6beat;
	public int[] char7beat;
	public int[] char8beat;
	public int[] char9beat;
	public int[] char10beat;
	public int[] char11beat;
	public int[] char12beat;
	public int[] char13beat;
	/// <summary>
	/// Match-win counters per player 1 fighter, raised in StartFight above easy difficulty;
	/// CheckTrophy turns them into the tiers of slots 1 to 13.
	/// </summary>
	public int char1beata,char2beata,char3beata,char4beata,char5beata,char6beata,char7beata,char8beata,char9beata,char10beata,char11beata,char12beata,char13beata;
	/// <summary>
	/// Matches won and lost above easy difficulty, feeding trophy slots 14 to 18.
	/// </summary>
	public int totalwins,totallosses;
	/// <summary>
	/// Trophy flags: trophytick1 and trophytick3 are set to 1 by particular wins and feed slots 19
	/// and 20, trophytick2 feeds slot 24, and trophytick4 is a count rebuilt by CalculateBeatings
	/// that feeds slot 21.
	/// </summary>
	public int trophytick1;
	public int trophytick2;
	public int trophytick3;
	public int trophytick4;
	/// <summary>
	/// Number of slots 1 to 24 above 0, recomputed at the end of CheckTrophy and saved.
	/// </summary>
	public int totaltrophies;
	
	
	
	/// <summary>
	/// Effect sources. SetSound sets the volume of theaudio1 to theaudio4 only, and theaudio3 is
	/// played during the coin payout.
	/// </summary>
	public AudioSource theaudio1;
	public AudioSource theaudio2;
	public AudioSource theaudio3;
	public AudioSource theaudio4;
	public AudioSource theaudio5;
	public AudioSource theaudio6;
	public AudioSource theaudio7;
	public AudioSource theaudio8;
	public AudioSource theaudio9;
	public AudioSource theaudio10;
	/// <summary>
	/// music1 plays on menus and music2 in fights. Update starts the wanted one and stops the other
	/// whenever the wanted one is silent.
	/// </summary>
	public AudioSource music1;
	public AudioSource music2;
	
	
	public GameObject sweat1;
	public GameObject sweat2;
	/// <summary>
	/// Lock icon textures for the select screen: dollarsign once a fighter is unlocked, locksign
	/// before.
	/// </summary>
	public Texture dollarsign;
	public Texture locksign;
	
	public GameObject coinmadness;
	
	/// <summary>
	/// Screen request read by Update at the opaque frame of the fade; the codes are listed there.
	/// </summary>
	public int nextscreen=0;
	/// <summary>
	/// Prefabs placed in front of the camera when a match is won or lost.
	/// </summary>
	public GameObject winobj;
	public GameObject loseobj;
	
	
	
	/// <summary>
	/// Coins owed to the player. Round wins add to it, StartFight scales or clears it at match end,
	/// CheckTrophy adds rewards, and Update moves it into cash.
	/// </summary>
	public int prize;
	/// <summary>
	/// Coin balance shown on cointext with group separators and saved as CASH.
	/// </summary>
	public int cash;
	
	public GameObject cointext;
	/// <summary>
	/// Frames left in the coin payout, about one frame per 10 coins of prize.
	/// </summary>
	public int coinpart;
	
	/// <summary>
	/// 1 while a match is on screen; in Update it drives the scores, round ends, the clock and the
	/// fight music.
	/// </summary>
	public int gameon=0;
	
	/// <summary>
	/// Round-end state: 0 playing, 1 fading into the replay, 2 replay running, 3 teardown and next
	/// round.
	/// </summary>
	public int restarter=0;
	/// <summary>
	/// Frames since the replay began.
	/// </summary>
	public int replaytimit=0;
	/// <summary>
	/// Player 1's BOXER frame count when the round ended, used as the replay length; set to
	/// 1,000,000 once the closing fade has begun.
	/// </summary>
	public int replaypoint=0;
	
	/// <summary>
	/// Rounds won in the current match; the match ends when either reaches 2.
	/// </summary>
	public int p1wins=0;
	public int p2wins=0;
	
	/// <summary>
	/// Round scores shown on P1SCORE and P2SCORE; zeroed at each round start and compared when the
	/// clock runs out.
	/// </summary>
	public int p1score;
	public int p2score;
	
	/// <summary>
	/// Fighter number, 1 to 13, that Select1 and Select2 turn into a prefab.
	/// </summary>
	public int currentfighter=1;
	
	/// <summary>
	/// Knockout counter: kotimit counts frames, kosec is the shown count, and koswitch holds the
	/// frames left while the count runs. kosec reaching 10 during a round ends it.
	/// </summary>
	public int kotimit;
	public int kosec;
	public int koswitch;
	
	/// <summary>
	/// Round clock: timit is the ticks left, starting at 100, and minitimit is the frames until the
	/// next tick, 60 each. timit becomes -1 once the time-out has been handled.
	/// </summary>
	public int timit;
	public int minitimit;
	
	/// <summary>
	/// Fighter prefabs 1 to 13, picked by number in Select1 and Select2 and compared with f1 in
	/// StartFight.
	/// </summary>
	public GameObject fighter1;
	public GameObject fighter2;
	public GameObject fighter3;
	public GameObject fighter4;
	public GameObject fighter5;
	public GameObject fighter6;
	public GameObject fighter7;
	public GameObject fighter8;
	public GameObject fighter9;
	public GameObject fighter10;
	public GameObject fighter11;
	public GameObject fighter12;
	public GameObject fighter13;
	public GameObject fighter1anim;
	public GameObject fighter2anim;
	public GameObject fighter3anim;
	public GameObject fighter4anim;
	public GameObject fighter5anim;
	public GameObject fighter6anim;
	public GameObject fighter7anim;
	public GameObject fighter8anim;
	public GameObject fighter9anim;
	public GameObject fighter10anim;
	public GameObject fighter11anim;
	public GameObject fighter12anim;
	public GameObject fighter13anim;
	
	
	
	/// <summary>
	/// Unlock flags choose the lock or dollar icon and the cost labels on the select screen. They
	/// are not saved or loaded, so they keep these serialized values.
	/// </summary>
	public int f1unlock=1,      f2unlock=1,      f3unlock=1,      f4unlock=1,     f5unlock=1,      f6unlock=1,      f7unlock=0,            f8unlock=0,     f9unlock=0,    f10unlock=0,    f11unlock=0,    f12unlock=0,      f13unlock=0;
	/// <summary>
	/// Bought flags decide portrait visibility and cost labels; LoadThings replaces these initial
	/// values.
	/// </summary>
	public int f1bought=1,      f2bought=1,      f3bought=1,      f4bought=1,     f5bought=0,      f6bought=0,      f7bought=0,            f8bought=0,     f9bought=0,    f10bought=0,    f11bought=0,    f12bought=0,      f13bought=0;

	/// <summary>
	/// Prefabs chosen for player 1 and player 2; CharSelect clears them and StartFight spawns them
	/// each round.
	/// </summary>
	public GameObject f1;
	public GameObject f2;
	
	/// <summary>
	/// Arena prefabs by picker index. The intro never spawns index 0, because currentlev 0 is
	/// replaced there by a random index from 1 to maxlev.
	/// </summary>
	public GameObject[] level;
	/// <summary>
	/// Picker pictures shown on levquad, one for each index from 0 to maxlev.
	/// </summary>
	public Texture[] levimg;
	public GameObject levquad;
	/// <summary>
	/// Picker index from 0 to maxlev; 0 means a random arena.
	/// </summary>
	public int currentlev;
	public int maxlev=2;
	
	/// <summary>
	/// Arena prefab that the intro spawns.
	/// </summary>
	public GameObject lev;
	
	
	/// <summary>
	/// Effect source whose volume SetSound sets together with the theaudio sources.
	/// </summary>
	public AudioSource audio1;
	
	/// <summary>
	/// Text object showing kosec while the knockout count runs.
	/// </summary>
	public GameObject counter;
	
	/// <summary>
	/// Intro phase: 0 idle, 1 waiting for the opaque frame to build the arena, 2 camera shots timed
	/// by starttimit.
	/// </summary>
	public int startfight;
	public int starttimit;
	
	/// <summary>
	/// Per-frame camera drift for the current intro shot.
	/// </summary>
	public float transx;
	public float transy;
	public float transz;
	
	/// <summary>
	/// Fade timer in frames: set to 150 to cover and then uncover the screen, 0 when idle.
	/// </summary>
	public int loadtimit;
	
	/// <summary>
	/// Set to 1 to ask Update for one save after the coin payout has finished.
	/// </summary>
	public int savetick;
	
	
	
	// Use this for initialization
	public virtual void  Start () {
	
		// The banner must be found before ShowBanner runs, because ShowBanner moves
		// banner.transform directly.
		banner=GameObject.Find("BANNER");
		ShowBanner();
		
		adsummoner=GameObject.Find("ADSUMMONER");
		
	
	
	
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install FIRSTPLAY reads 0
		// and ClearThings writes the default save before LoadThings reads it. ClearThings sets
		// FIRSTPLAY to 1, so this runs once.
		if(PlayerPrefs.GetInt("FIRSTPLAY")==0)ClearThings();
		
		
		
		// Once a fight has begun, SEENHINTS1 is stored as 1, and later launches destroy every
		// object tagged HINT here.
		if(PlayerPrefs.GetInt("SEENHINTS1")==1){
			GameObject[] allhints=GameObject.FindGameObjectsWithTag("HINT");
			for(var i=0;i<allhints.Length;i++){
				Destroy(allhints[i]);
			}
		}
	
		// Loading must come before SetSound and MainSelect, because both read effvol, musvol and
		// the bought flags that LoadThings fills in.
		LoadThings();
		SetSound();
		
		
	
		// Every timer in Update counts frames, not seconds, so at this target rate 60 frames make
		// one tick of the round clock and of the knockout counter.
		Application.targetFrameRate = 60;
	
		// Starts on the main screen; MainSelect also saves at once and sets savetick.
		MainSelect();
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
		
		
		
		
		// The b key calls ClearThings, which resets only the PlayerPrefs values. The fields in
		// memory keep theirs, so the next SaveThings writes them back unless the scene is reloaded
		// first, for example with the r key.
		if(Input.GetKeyDown("b")){
			ClearThings();
		}
	
		
		(cointext.GetComponent(typeof(TextMesh)) as TextMesh).text=""+cash.ToString("n0");

		
		// Coin payout: each frame with coinpart above 0 moves coins from prize into cash and
		// counts coinpart down. When it reaches 0, the pending save runs.
		if(coinpart>0){
			// The coin sound is restarted whenever it stops, so it keeps sounding for the whole
			// payout.
			if(!theaudio3.isPlaying)theaudio3.Play();
			coinpart--;
			// Particles emit only early in the payout, while more than 60 frames remain.
			if(coinpart>60){
				(GameObject.Find("COINPARTICLES").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=50;
			}
			else{
				(GameObject.Find("COINPARTICLES").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=0;
			}
			// Ten coins per frame move while more than ten frames remain; after that the whole
			// remainder moves in one step. Example: prize 1,500 gives coinpart 150. The 139 frames
			// that leave coinpart at 149 down to 11 move 1,390, and the frame that brings it to 10
			// moves the last 110, so cash gains exactly 1,500.
			if(coinpart>10){
				cash+=10;
				prize-=10;
			}
			else{
				cash+=prize;
				prize=0;
			}
		}
		else{
		
			// This save waits until the payout is over, so the cash that MainSelect's own save
			// could not include yet is written once coinpart reaches 0.
			if(savetick==1){
				SaveThings();
				savetick=0;
			}
			
			(GameObject.Find("COINPARTICLES").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=0;
		}
		
	
	
	//LEVEL TRANSITION
		if(loadtimit>0){
			// The decrement happens before every check below, so a value of 150 set elsewhere is
			// first seen as 149.
			loadtimit--;
			// From 149 to 101 the overlay fades in with alpha 1 - 0.02 * (loadtimit - 100), e.g.
			// 0.02 at 149 and 0.98 at 101. It is held at 1 from 100 down to 50, then fades out
			// with alpha 0.02 * loadtimit, e.g. 0.98 at 49. The value 75 lies in the opaque
			// stretch, which is why screen swaps and scene building wait for it.
			if(loadtimit>100){
				var mycolor = GameObject.Find("LOADSCREEN").renderer.material.color;
				mycolor.a = 1-0.02f*(loadtimit-100);
				GameObject.Find("LOADSCREEN").renderer.material.color      = mycolor;
			}
			if(loadtimit==100){
				var mycolor2 = GameObject.Find("LOADSCREEN").renderer.material.color;
				mycolor2.a = 1;
				GameObject.Find("LOADSCREEN").renderer.material.color      = mycolor2;
			}
			if(loadtimit<50){
				var mycolor3 = GameObject.Find("LOADSCREEN").renderer.material.color;
				mycolor3.a = 0.02f*loadtimit;
				GameObject.Find("LOADSCREEN").renderer.material.color      = mycolor3;
			}
			// At 0 the alpha is set to exactly 0; after that the block is skipped, because
			// loadtimit stays at 0.
			if(loadtimit==0){
				var mycolor4 = GameObject.Find("LOADSCREEN").renderer.material.color;
				mycolor4.a = 0;
				GameObject.Find("LOADSCREEN").renderer.material.color      = mycolor4;
			}
		}
		
		
		
		// Intro phase 1, started by FightAnim together with a fresh fade, waits for the opaque
		// frame to build the arena. The win counters are cleared on every frame until then, so the
		// match starts at 0-0.
		if(startfight==1){
			
			p1wins=0;
			p2wins=0;
			
			
			// The two menu roots are moved away under the opaque overlay, so the change to the
			// arena is hidden.
			if(loadtimit==75){
				var charselpos = GameObject.Find("CHARSELECT").transform.position;
				charselpos.y = -1000;
				GameObject.Find("CHARSELECT").transform.position = charselpos;
				var mainpos = GameObject.Find("MAIN").transform.position;
				mainpos.y = -1000;
				GameObject.Find("MAIN").transform.position = mainpos;
				
				
				// currentlev 0 is the random entry of the picker. Random.Range with int bounds
				// excludes the upper bound, so with maxlev 2 it picks 1 or 2, and level needs at
				// least maxlev + 1 entries.
				if(currentlev==0){
					currentlev=Random.Range(1,maxlev+1);
					lev=level[currentlev];
				}
				
				(GameObject.Find("CAMERA").GetComponent(typeof(Camera)) as Camera).backgroundColor = new Color(1,0.75f,0.85f);
				
				// The background set to pink just above is replaced with white, and fog turned
				// off, for each listed level. level[3] is compared only when the array has a
				// fourth entry, which keeps the index in range.
				if(lev==level[1]){
					RenderSettings.fog=false;
					RenderSettings.fogColor = new Color(1,1,1);
					(GameObject.Find("CAMERA").GetComponent(typeof(Camera)) as Camera).backgroundColor = RenderSettings.fogColor;
				}
				if(lev==level[2]){
					RenderSettings.fog=false;
					RenderSettings.fogColor = new Color(1,1,1);
					(GameObject.Find("CAMERA").GetComponent(typeof(Camera)) as Camera).backgroundColor = RenderSettings.fogColor;
				}
				if(level.Length>3 && lev==level[3]){
					RenderSettings.fog=false;
					RenderSettings.fogColor = new Color(1,1,1);
					(GameObject.Find("CAMERA").GetComponent(typeof(Camera)) as Camera).backgroundColor = RenderSettings.fogColor;
				}
			
			
				// The chosen arena is spawned at the origin with no rotation.
				Instantiate(lev,new Vector3(0,0,0),Quaternion.identity);
				
				
				// Entering a fight marks the first hints as seen, which Start uses to remove every
				// HINT object on later launches.
				PlayerPrefs.SetInt("SEENHINTS1",1);
				if(GameObject.Find("HINT1"))Destroy(GameObject.Find("HINT1"));
				if(GameObject.Find("HINT2"))Destroy(GameObject.Find("HINT2"));
				if(GameObject.Find("HINT3"))Destroy(GameObject.Find("HINT3"));
				
				
				
				// ANIM1 and ANIM2 are placed on the two start marks and turned to face each other
				// for the intro shots.
				GameObject.Find("ANIM1").transform.position=GameObject.Find("STARTPOS1").transform.position;
				GameObject.Find("ANIM1").transform.LookAt(GameObject.Find("STARTPOS2").transform.position);
				GameObject.Find("ANIM2").transform.position=GameObject.Find("STARTPOS2").transform.position;
				GameObject.Find("ANIM2").transform.LookAt(GameObject.Find("STARTPOS1").transform.position);
				
				
				
				
				// The phase 2 block below runs in this same frame, so starttimit reaches 1 right
				// away.
				startfight=2;
			}
		}
		// Intro timeline in frames: 1 to 149 drift the camera while it aims at ANIM1, 151 jumps to
		// ANIM2, 152 to 299 aim at it, 150 and 300 leave the camera still, and 301 starts the
		// first round, about five seconds at 60 frames per second.
		if(startfight==2){
			starttimit++;
			
			if(starttimit==1){
				// Both intro figures are doubled in size on the first frame only; doing it on any
				// later frame would keep growing them.
				GameObject.Find("ANIM1").transform.localScale=GameObject.Find("ANIM1").transform.localScale*2;
				GameObject.Find("ANIM2").transform.localScale=GameObject.Find("ANIM2").transform.localScale*2;
				GameObject.Find("ANIM1").animation.Stop();
				GameObject.Find("ANIM1").animation.Play((GameObject.Find("ANIM1").GetComponent(typeof(ANIM)) as ANIM).win);
			
				
				// One random drift per shot, each axis between -0.025 and 0.025 units per frame,
				// applied by Translate in the camera's local space.
				transx=Random.Range(-.025f,.025f);
				transy=Random.Range(-.025f,.025f);
				transz=Random.Range(-.025f,.025f);
				
				// Each shot starts the camera at a random offset from that fighter's start mark,
				// and the LookAt calls below, aimed 5 units above the figure, keep it framed.
				GameObject.Find("CAMERA").transform.position=GameObject.Find("STARTPOS1").transform.position+new Vector3(Random.Range(5,10),Random.Range(4,5),Random.Range(-5,-10));
			}
			if(starttimit==151){
				GameObject.Find("ANIM2").animation.Stop();
				GameObject.Find("ANIM2").animation.Play((GameObject.Find("ANIM2").GetComponent(typeof(ANIM)) as ANIM).win);
				
				transx=Random.Range(-.025f,.025f);
				transy=Random.Range(-.025f,.025f);
				transz=Random.Range(-.025f,.025f);
				
				
				GameObject.Find("CAMERA").transform.position=GameObject.Find("STARTPOS2").transform.position+new Vector3(Random.Range(-5,-10),Random.Range(4,5),Random.Range(5,10));
			}
			
			if(starttimit<150){
				GameObject.Find("CAMERA").transform.Translate(transx,transy,transz);
				GameObject.Find("CAMERA").transform.LookAt(GameObject.Find("ANIM1").transform.position+new Vector3(0,5,0));
			}
			if(starttimit>150 && starttimit<300){
				GameObject.Find("CAMERA").transform.Translate(transx,transy,transz);
				GameObject.Find("CAMERA").transform.LookAt(GameObject.Find("ANIM2").transform.position+new Vector3(0,5,0));
			}
			
			// Both win counters are 0 at this point, so StartFight takes its new-round branch and
			// spawns the fighters.
			if(starttimit>300){
				StartFight();
				startfight=0;
			}
			
		}
		
		// The r key reloads the current scene, which runs Start again and reads progress back from
		// PlayerPrefs.
		if(Input.GetKeyDown("r")){
			Application.LoadLevel(Application.loadedLevel);
		}
		
		// koswitch is counted down every frame, and the counter shows while it is still positive;
		// kosec then climbs by one each time kotimit passes 60, i.e. every 61 frames, starting
		// from 1. Example: nine steps of 61 frames, 549 in all, bring kosec from 1 to 10, which
		// ends the round in the gameon block. When koswitch runs out, kosec falls back to 1 and
		// the counter is hidden.
		koswitch--;
		if(koswitch>0){
			kotimit++;
			(counter.GetComponent(typeof(TextMesh)) as TextMesh).text=""+kosec;
			counter.renderer.enabled=true;
			if(kotimit>60){
				kotimit=0;
				kosec++;
			}
		}
		else{
			(counter.GetComponent(typeof(TextMesh)) as TextMesh).text="0";
			counter.renderer.enabled=false;
			kotimit=0;
			kosec=1;
		}
		
		
		
		
		// Screen switch at the opaque frame of the fade. nextscreen codes: 1 character select, 2
		// main screen, 10 main screen after removing LEVEL, FIGHTER1 and FIGHTER2 and setting the
		// follow camera to mode 0, 5 trophies, 6 options. It is cleared afterwards, so each
		// request runs once.
		if(loadtimit==75){
			if(nextscreen==1)CharSelect();
			if(nextscreen==2||nextscreen==10){
				if(nextscreen==10){
					Destroy(GameObject.Find("LEVEL"));
					Destroy(GameObject.Find("FIGHTER1"));
					Destroy(GameObject.Find("FIGHTER2"));
					(GameObject.Find("CAMERA").GetComponent(typeof(FOLLOW)) as FOLLOW).mode=0;
				}
				
				MainSelect();
			}
			if(nextscreen==5)TrophySelect();
			if(nextscreen==6)OptionSelect();
			nextscreen=0;
		}
		
		if(gameon==1){
			
			(GameObject.Find("P1SCORE").GetComponent(typeof(TextMesh)) as TextMesh).text=""+p1score;
			(GameObject.Find("P2SCORE").GetComponent(typeof(TextMesh)) as TextMesh).text=""+p2score;
			
			
			
			
			// Round ended by the count: the fighter keeping the larger share of its maxhp takes
			// the round, and equal shares go to player 2. A player 1 win adds 1,000 to prize.
			if(kosec==10){
				
				// The BOXER frame at this moment sets how long the replay runs before the closing
				// fade.
				replaypoint=(int)(GameObject.Find("FIGHTER1").GetComponent(typeof(BOXER)) as BOXER).frame;
				
				replaytimit=0;
				// restarter 1, together with loadtimit 150, starts the fade that leads into the
				// replay.
				restarter=1;
				loadtimit=150;
				
				if(((1/(GameObject.Find("FIGHTER2").GetComponent(typeof(BOXER)) as BOXER).maxhp)*(GameObject.Find("FIGHTER2").GetComponent(typeof(BOXER)) as BOXER).hp)<(1/(GameObject.Find("FIGHTER1").GetComponent(typeof(BOXER)) as BOXER).maxhp)*(GameObject.Find("FIGHTER1").GetComponent(typeof(BOXER)) as BOXER).hp){
					p1wins++;
					prize+=1000;
					// trophytick3 is set only here: on a round won by count against enemynum 7
					// above easy difficulty. CheckTrophy turns it into slot 20.
					if(enemynum==7 && difficulty>0)trophytick3=1;
					// The first round win lights mark 1 and any later one mark 2; a match ends at
					// two wins, so two marks per player are enough.
					if(p1wins==1)GameObject.Find("P1MARK1").renderer.material.color = new Color(0,1,0,0.5f);
					else GameObject.Find("P1MARK2").renderer.material.color = new Color(0,1,0,0.5f);
				}
				else{
					p2wins++;
					if(p2wins==1)GameObject.Find("P2MARK1").renderer.material.color = new Color(0,1,0,0.5f);
					else GameObject.Find("P2MARK2").renderer.material.color = new Color(0,1,0,0.5f);
				}
			}
			
			// Round ended by the clock: timit is set to -1 at once, so this branch runs a single
			// time. The higher score wins and ties go to player 2; a player 1 win adds the score
			// plus 500 to prize, e.g. 2,300 for a score of 1,800.
			if(timit==0){
				
				timit=-1;
				
				replaypoint=(int)(GameObject.Find("FIGHTER1").GetComponent(typeof(BOXER)) as BOXER).frame;
				
				replaytimit=0;
				restarter=1;
				loadtimit=150;
				
				if(p1score>p2score){
					p1wins++;
					prize+=p1score+500;
					if(p1wins==1)GameObject.Find("P1MARK1").renderer.material.color = new Color(0,1,0,0.5f);
					else GameObject.Find("P1MARK2").renderer.material.color = new Color(0,1,0,0.5f);
				}
				else{
					p2wins++;
					if(p2wins==1)GameObject.Find("P2MARK1").renderer.material.color = new Color(0,1,0,0.5f);
					else GameObject.Find("P2MARK2").renderer.material.color = new Color(0,1,0,0.5f);
					
				}
				
			}
			
			// Replay states: 1 waits for the opaque frame, 2 runs the replay, 3 tears down and
			// either starts the next round or ends the match. kosec is held at 0 in state 1, so
			// the count branch above cannot fire again.
			if(restarter==1){
				kosec=0;
				// Under the opaque overlay the banner is shown, the camera switches to mode 2 and
				// both fighters start Replay.
				if(loadtimit==75){
					ShowBanner();
			
				restarter=2;

			(GameObject.Find("CAMERA").GetComponent(typeof(FOLLOW)) as FOLLOW).mode=2;
			
					replaytimit=0;
					(GameObject.Find("FIGHTER1").GetComponent(typeof(BOXER)) as BOXER).Replay();
					(GameObject.Find("FIGHTER2").GetComponent(typeof(BOXER)) as BOXER).Replay();
				}
			}
			
			
			// State 2 moves the REPLAY label into view and the in-game buttons out of it on every
			// frame.
			if(restarter==2){
				var replaypos = GameObject.Find("REPLAY").transform.localPosition;
				replaypos.y = -4;
				GameObject.Find("REPLAY").transform.localPosition = replaypos;
				var buttonspos = GameObject.Find("BUTTONS").transform.localPosition;
				buttonspos.y = -1000;
				GameObject.Find("BUTTONS").transform.localPosition = buttonspos;
				replaytimit++;
				
				// The closing fade starts 75 frames before the replay reaches replaypoint, so the
				// screen is covered as the replay ends. Setting replaypoint to 1,000,000 stops
				// this from firing again. Example: replaypoint 900 starts the fade at replaytimit
				// 826.
				if(replaytimit>replaypoint-75){
					loadtimit=150;
					replaypoint=1000000;
				}
				// At loadtimit 76 the overlay is already opaque, and the state 3 block below runs
				// in this same frame.
				if(loadtimit==76){
					restarter=3;
					HideBanner();
				}
			}	
				
			// State 3 removes both round fighters, shows an ad once a player has two wins, and
			// hands over to StartFight, which either spawns the next round or closes the match.
			if(restarter==3){
				var replaypos2 = GameObject.Find("REPLAY").transform.localPosition;
				replaypos2.y = -1000;
				GameObject.Find("REPLAY").transform.localPosition = replaypos2;
				Destroy(GameObject.Find("FIGHTER1"));
				Destroy(GameObject.Find("FIGHTER2"));
					restarter=0;
				
				
				if(p1wins==2||p2wins==2)((ADSUMMONER)adsummoner.GetComponent(typeof(ADSUMMONER))).ShowAd();

				
				
				
				StartFight();
			}
			
			// The round clock ticks only outside the replay. Every 60 frames the current timit is
			// shown and then decremented, so timit reaches 0 after 100 ticks, 6,000 frames after
			// StartFight sets it.
			if(restarter==0){
				minitimit--;
			
				if(minitimit<1){
					minitimit=60;
					if(timit>0){
						(GameObject.Find("TIMER").GetComponent(typeof(TextMesh)) as TextMesh).text=""+timit;
						timit--;
					}
				}
			}
			else{
				
				(GameObject.Find("TIMER").GetComponent(typeof(TextMesh)) as TextMesh).text="---";
				
			}
			
			// Fight music runs while gameon is 1 and menu music otherwise; each branch acts only
			// when its track is silent, so neither restarts every frame.
			if(!music2.isPlaying){
				music2.Play();
				music1.Stop();
			}
		}
		else{
			if(!music1.isPlaying){
				music1.Play();
				music2.Stop();
			}
		}
		
	}
	
	/// <summary>
	/// Starts the pre-fight intro once both fighters are chosen: startfight 1 and a fresh fade make
	/// Update build the arena at the opaque frame. The ANIM components are switched off, and both
	/// figures play their win clip.
	/// </summary>
	public virtual void  FightAnim (){
		startfight=1;
		starttimit=0;
		loadtimit=150;
		
		(GameObject.Find("ANIM1").GetComponent(typeof(ANIM)) as ANIM).enabled=false;
		(GameObject.Find("ANIM2").GetComponent(typeof(ANIM)) as ANIM).enabled=false;
		
		
		GameObject.Find("ANIM1").animation.Play((GameObject.Find("ANIM1").GetComponent(typeof(ANIM)) as ANIM).win);
		GameObject.Find("ANIM2").animation.Play((GameObject.Find("ANIM2").GetComponent(typeof(ANIM)) as ANIM).win);
	}
	
	
	/// <summary>
	/// Called at the end of the intro and after each replay. With fewer than two wins on either
	/// side it spawns a new round; otherwise it settles the match, pays or clears the prize, and
	/// returns to the main screen. SaveThings runs first, before this call changes any progress.
	/// </summary>
	public virtual void  StartFight (){
		
		SaveThings();
		
		(GameObject.Find("CHARSELPART").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=0;
		(GameObject.Find("MAINPART").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=0;
		
		// The coin display is parked at y 1000 during fights; the menu screens put it back at
		// 2.25.
		var coinpos = GameObject.Find("COIN").transform.localPosition;
		coinpos.y = 1000;
		GameObject.Find("COIN").transform.localPosition = coinpos;
		
		(GameObject.Find("CAMERA").GetComponent(typeof(FOLLOW)) as FOLLOW).mode=2;
		
		
		var ingamepos = GameObject.Find("INGAME").transform.localPosition;
		ingamepos.y = 0;
		GameObject.Find("INGAME").transform.localPosition = ingamepos;
		
		
		if(p1wins==2||p2wins==2){
			Destroy(GameObject.Find("LEVEL"));
			
			(GameObject.Find("CAMERA").GetComponent(typeof(FOLLOW)) as FOLLOW).mode=0;
			
			
			if(p1wins==2){
				
				// Statistics and beat records change only above easy difficulty. char1beat records
				// the opponent by enemynum only when player 1 used fighter1, and trophytick1 is
				// set by a win with fighter4 against enemynum 5.
				if(difficulty>0){
					if(f1==fighter1)char1beat[enemynum]=1;
					if(f1==fighter4 && enemynum==5)trophytick1=1;
					totalwins++;
					if(f1==fighter1)char1beata++;
					if(f1==fighter2)char2beata++;
					if(f1==fighter3)char3beata++;
					if(f1==fighter4)char4beata++;
					if(f1==fighter5)char5beata++;
					if(f1==fighter6)char6beata++;
					if(f1==fighter7)char7beata++;
					if(f1==fighter8)char8beata++;
					if(f1==fighter9)char9beata++;
					if(f1==fighter10)char10beata++;
					if(f1==fighter11)char11beata++;
					if(f1==fighter12)char12beata++;
					if(f1==fighter13)char13beata++;
					
					// Prize multiplier by difficulty, floored: 1 keeps the prize, 2 gives 1.5
					// times, 3 gives 2.5 times and 0 halves it. Example: two round wins by count
					// give 2,000, which becomes 3,000 on difficulty 2.
					if(difficulty==1)prize=(int)(Mathf.Floor(prize*1));
					if(difficulty==2)prize=(int)(Mathf.Floor(prize*1.5f));
					if(difficulty==3)prize=(int)(Mathf.Floor(prize*2.5f));
				}
				if(difficulty==0)prize=(int)(Mathf.Floor(prize*0.5f));
				
				// coinpart becomes one payout frame per 10 coins, and CheckTrophy then adds 100
				// frames per 1,000 of trophy reward. Example: prize 3,000 gives 300 frames; a
				// first fighter1 trophy raises prize to 4,000 and coinpart to 400.
				coinpart=(int)Mathf.Floor(prize/10);
				CheckTrophy();
				
				
				// The win object is spawned at the camera and given zero world rotation. Parenting
				// keeps that rotation, and the local z of 1 then puts it one unit along the
				// camera's forward axis.
				GameObject win;
				win=Instantiate(winobj,GameObject.Find("CAMERA").transform.position,Quaternion.identity) as GameObject;
				
				var newrot = win.transform.rotation;
				newrot.eulerAngles = new Vector3 (0, 0, 0);
				win.transform.rotation=newrot;
				
				
				win.transform.parent = GameObject.Find("CAMERA").transform;
				var winpos = win.transform.localPosition;
				winpos.z = 1;
				win.transform.localPosition = winpos;
				
				GameObject trop;
				// TOTAL is derived from coinpart, so it shows the prize rounded down to a multiple
				// of 10, e.g. 2,350 for 2,355, while the payout in Update still moves every coin.
				trop=Instantiate(trophytext,new Vector3(0,-1.25f,10),Quaternion.identity) as GameObject;
				(trop.GetComponent(typeof(TextMesh)) as TextMesh).text="TOTAL "+(coinpart*10).ToString("N0");
				
				CallPrizeWin();
			}
			else{
				
				// A lost match counts a loss above easy difficulty and discards the prize built up
				// by round wins, so nothing is paid.
				if(difficulty>0)totallosses++;
				prize=0;
				GameObject lose;
				lose=Instantiate(loseobj,GameObject.Find("CAMERA").transform.position,Quaternion.identity) as GameObject;
				
				
				var newrot2 = lose.transform.rotation;
				newrot2.eulerAngles = new Vector3 (0, 0, 0);
				lose.transform.rotation=newrot2;
				lose.transform.parent = GameObject.Find("CAMERA").transform;
				var losepos = lose.transform.localPosition;
				losepos.z = 1;
				lose.transform.localPosition = losepos;
				
			}	
			// MainSelect runs after either outcome; it also sets savetick, so cash is saved again
			// once the payout finishes.
			MainSelect();
		}
		else{
			(GameObject.Find("CAMERA").GetComponent(typeof(FOLLOW)) as FOLLOW).mode=1;
			var replaypos = GameObject.Find("REPLAY").transform.localPosition;
			replaypos.y = -1000;
			GameObject.Find("REPLAY").transform.localPosition = replaypos;
			var buttonspos = GameObject.Find("BUTTONS").transform.localPosition;
			buttonspos.y = 0;
			GameObject.Find("BUTTONS").transform.localPosition = buttonspos;
			
			gameon=1;
			restarter=0;
			p1score=0;
			p2score=0;
			
			if(GameObject.Find("ANIM1"))Destroy(GameObject.Find("ANIM1"));
			if(GameObject.Find("ANIM2"))Destroy(GameObject.Find("ANIM2"));
			
			// 100 ticks of 60 frames each make the round clock.
			timit=100;
			minitimit=60;
			
			HideBanner();
			
			GameObject go1;
			GameObject go2;
			// f1 and f2 must already be set by Select1 and Select2. Player 1 spawns at STARTPOS1
			// and player 2 at STARTPOS2, each BOXER gets the other's hips as its opponent, and the
			// camera follows both hips.
			go1=Instantiate(f1,GameObject.Find("STARTPOS1").transform.position,GameObject.Find("STARTPOS1").transform.rotation) as GameObject;
			(go1.GetComponent(typeof(BOXER)) as BOXER).player=1;
			go2=Instantiate(f2,GameObject.Find("STARTPOS2").transform.position,GameObject.Find("STARTPOS2").transform.rotation) as GameObject;
			(go2.GetComponent(typeof(BOXER)) as BOXER).player=2;
			
			((BOXER)go1.GetComponent(typeof(BOXER))).opponent=((BOXER)go2.GetComponent(typeof(BOXER))).hips;
			((BOXER)go2.GetComponent(typeof(BOXER))).opponent=((BOXER)go1.GetComponent(typeof(BOXER))).hips;
			
			((FOLLOW)(GameObject.Find("CAMERA").GetComponent(typeof(FOLLOW)) as FOLLOW)).boxer1=((BOXER)go1.GetComponent(typeof(BOXER))).hips;
			((FOLLOW)(GameObject.Find("CAMERA").GetComponent(typeof(FOLLOW)) as FOLLOW)).boxer2=((BOXER)go2.GetComponent(typeof(BOXER))).hips;
			
			
			
			
			
		}
	}
		
	/// <summary>
	/// Called after a won match has been settled and its prize set; the body is empty, and the
	/// method is virtual, so a derived class may override it.
	/// </summary>
	public virtual void  CallPrizeWin (){
	}
	
	/// <summary>
	/// Builds the character select screen: clears earlier choices, resets the level picker to its
	/// random entry, refreshes each fighter's lock icon and cost label from the unlock and bought
	/// flags, resets match state, and moves CHARSELECT into view with MAIN and INGAME away.
	/// </summary>
	public virtual void  CharSelect (){
		
		ShowBanner();
		
		SaveThings();
		if(GameObject.Find("TROPHYBLOCK"))Destroy(GameObject.Find("TROPHYBLOCK"));
		if(GameObject.Find("OPTIONBLOCK"))Destroy(GameObject.Find("OPTIONBLOCK"));
		// f1 and f2 are cleared, so Select1 and Select2 must choose again before a fight.
		f1=null;
		f2=null;
		
		var coinpos = GameObject.Find("COIN").transform.localPosition;
		coinpos.y = 2.25f;
		GameObject.Find("COIN").transform.localPosition = coinpos;
		
		// With currentlev 0, LevLeft wraps to maxlev and LevRight wraps back to 0, leaving the
		// random entry selected with the levimg[0] picture; for maxlev 2 the steps are 0, 2, 0.
		// lev is left at level[maxlev], but currentlev 0 makes the intro pick a random arena
		// anyway.
		currentlev=0;
		lev=level[1];
		
		LevLeft();
		LevRight();
		
		// The CRAP objects are the cost labels made below; removing them first stops repeated
		// visits from stacking duplicates.
		if(GameObject.Find("ANIM1"))Destroy(GameObject.Find("ANIM1"));
		if(GameObject.Find("ANIM2"))Destroy(GameObject.Find("ANIM2"));
		if(GameObject.Find("CRAP1"))Destroy(GameObject.Find("CRAP1"));
		if(GameObject.Find("CRAP2"))Destroy(GameObject.Find("CRAP2"));
		if(GameObject.Find("CRAP3"))Destroy(GameObject.Find("CRAP3"));
		if(GameObject.Find("CRAP4"))Destroy(GameObject.Find("CRAP4"));
		if(GameObject.Find("CRAP5"))Destroy(GameObject.Find("CRAP5"));
		if(GameObject.Find("CRAP6"))Destroy(GameObject.Find("CRAP6"));
		if(GameObject.Find("CRAP7"))Destroy(GameObject.Find("CRAP7"));
		if(GameObject.Find("CRAP8"))Destroy(GameObject.Find("CRAP8"));
		if(GameObject.Find("CRAP9"))Destroy(GameObject.Find("CRAP9"));
		if(GameObject.Find("CRAP10"))Destroy(GameObject.Find("CRAP10"));
		if(GameObject.Find("CRAP11"))Destroy(GameObject.Find("CRAP11"));
		if(GameObject.Find("CRAP12"))Destroy(GameObject.Find("CRAP12"));
		if(GameObject.Find("CRAP13"))Destroy(GameObject.Find("CRAP13"));
		
		
		// Lock icon texture: the dollar sign for unlocked fighters, the lock for the rest.
		if(f1unlock==1)GameObject.Find("CHAR1LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR1LOCK").renderer.material.mainTexture=locksign;
		if(f2unlock==1)GameObject.Find("CHAR2LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR2LOCK").renderer.material.mainTexture=locksign;
		if(f3unlock==1)GameObject.Find("CHAR3LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR3LOCK").renderer.material.mainTexture=locksign;
		if(f4unlock==1)GameObject.Find("CHAR4LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR4LOCK").renderer.material.mainTexture=locksign;
		if(f5unlock==1)GameObject.Find("CHAR5LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR5LOCK").renderer.material.mainTexture=locksign;
		if(f6unlock==1)GameObject.Find("CHAR6LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR6LOCK").renderer.material.mainTexture=locksign;
		if(f7unlock==1)GameObject.Find("CHAR7LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR7LOCK").renderer.material.mainTexture=locksign;
		if(f8unlock==1)GameObject.Find("CHAR8LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR8LOCK").renderer.material.mainTexture=locksign;
		if(f9unlock==1)GameObject.Find("CHAR9LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR9LOCK").renderer.material.mainTexture=locksign;
		if(f10unlock==1)GameObject.Find("CHAR10LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR10LOCK").renderer.material.mainTexture=locksign;
		if(f11unlock==1)GameObject.Find("CHAR11LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR11LOCK").renderer.material.mainTexture=locksign;
		if(f12unlock==1)GameObject.Find("CHAR12LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR12LOCK").renderer.material.mainTexture=locksign;
		if(f13unlock==1)GameObject.Find("CHAR13LOCK").renderer.material.mainTexture=dollarsign;
		else GameObject.Find("CHAR13LOCK").renderer.material.mainTexture=locksign;
		
		// A cost label is made only for fighters that are unlocked but not yet bought, with its
		// text read from the BUTTON cost on the matching CHARn object. It is parented to the lock
		// icon, offset by -0.2 on z, and named CRAPn so the next visit can find and remove it.
		GameObject crap;
		if(f1unlock==1 && f1bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR1LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR1").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR1LOCK").transform;
			crap.name="CRAP1";
		}
		if(f2unlock==1 && f2bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR2LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR2").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR2LOCK").transform;
			crap.name="CRAP2";
		}
		if(f3unlock==1 && f3bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR3LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR3").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR3LOCK").transform;
			crap.name="CRAP3";
		}
		if(f4unlock==1 && f4bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR4LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR4").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR4LOCK").transform;
			crap.name="CRAP4";
		}
		if(f5unlock==1 && f5bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR5LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR5").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR5LOCK").transform;
			crap.name="CRAP5";
		}
		if(f6unlock==1 && f6bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR6LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR6").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR6LOCK").transform;
			crap.name="CRAP6";
		}
		if(f7unlock==1 && f7bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR7LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR7").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR7LOCK").transform;
			crap.name="CRAP7";
		}
		if(f8unlock==1 && f8bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR8LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR8").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR8LOCK").transform;
			crap.name="CRAP8";
		}
		if(f9unlock==1 && f9bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR9LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR9").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR9LOCK").transform;
			crap.name="CRAP9";
		}
		if(f10unlock==1 && f10bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR10LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR10").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR10LOCK").transform;
			crap.name="CRAP10";
		}
		if(f11unlock==1 && f11bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR11LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR11").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR11LOCK").transform;
			crap.name="CRAP11";
		}
		if(f12unlock==1 && f12bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR12LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR12").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR12LOCK").transform;
			crap.name="CRAP12";
		}
		if(f13unlock==1 && f13bought==0){
			crap=Instantiate(costtext,GameObject.Find("CHAR13LOCK").transform.position+new Vector3(0,0,-0.2f),Quaternion.identity) as GameObject;
			(crap.GetComponent(typeof(TextMesh)) as TextMesh).text=""+(GameObject.Find("CHAR13").GetComponent(typeof(BUTTON)) as BUTTON).cost;
			crap.transform.parent=GameObject.Find("CHAR13LOCK").transform;
			crap.name="CRAP13";
		}
		
		// A lock icon becomes invisible, with alpha 0, once its fighter is both unlocked and
		// bought, and stays fully opaque otherwise.
		if(f1unlock==1 && f1bought==1){
			var colorvar = GameObject.Find("CHAR1LOCK").renderer.material.color;
			colorvar.a = 0;
			GameObject.Find("CHAR1LOCK").renderer.material.color = colorvar;
		}
		else{
			var colorvar2 = GameObject.Find("CHAR1LOCK").renderer.material.color;
			colorvar2.a = 1;
			GameObject.Find("CHAR1LOCK").renderer.material.color = colorvar2;
		}
		if(f2unlock==1 && f2bought==1){
			var colorvar3 = GameObject.Find("CHAR2LOCK").renderer.material.color;
			colorvar3.a = 0;
			GameObject.Find("CHAR2LOCK").renderer.material.color = colorvar3;
		}
		else{
			var colorvar4 = GameObject.Find("CHAR2LOCK").renderer.material.color;
			colorvar4.a = 1;
			GameObject.Find("CHAR2LOCK").renderer.material.color = colorvar4;
		}
		if(f3unlock==1 && f3bought==1){
			var colorvar5 = GameObject.Find("CHAR3LOCK").renderer.material.color;
			colorvar5.a = 0;
			GameObject.Find("CHAR3LOCK").renderer.material.color = colorvar5;
		}
		else{
			var colorvar6 = GameObject.Find("CHAR3LOCK").renderer.material.color;
			colorvar6.a = 1;
			GameObject.Find("CHAR3LOCK").renderer.material.color = colorvar6;
		}
		if(f4unlock==1 && f4bought==1){
			var colorvar7 = GameObject.Find("CHAR4LOCK").renderer.material.color;
			colorvar7.a = 0;
			GameObject.Find("CHAR4LOCK").renderer.material.color = colorvar7;
		}
		else{
			var colorvar8 = GameObject.Find("CHAR4LOCK").renderer.material.color;
			colorvar8.a = 1;
			GameObject.Find("CHAR4LOCK").renderer.material.color = colorvar8;
		}
		if(f5unlock==1 && f5bought==1){
			var colorvar9 = GameObject.Find("CHAR5LOCK").renderer.material.color;
			colorvar9.a = 0;
			GameObject.Find("CHAR5LOCK").renderer.material.color = colorvar9;
		}
		else{
			var colorvar10 = GameObject.Find("CHAR5LOCK").renderer.material.color;
			colorvar10.a = 1;
			GameObject.Find("CHAR5LOCK").renderer.material.color = colorvar10;
		}
		if(f6unlock==1 && f6bought==1){
			var colorvar11 = GameObject.Find("CHAR6LOCK").renderer.material.color;
			colorvar11.a = 0;
			GameObject.Find("CHAR6LOCK").renderer.material.color = colorvar11;
		}
		else{
			var colorvar12 = GameObject.Find("CHAR6LOCK").renderer.material.color;
			colorvar12.a = 1;
			GameObject.Find("CHAR6LOCK").renderer.material.color = colorvar12;
		}
		if(f7unlock==1 && f7bought==1){
			var colorvar13 = GameObject.Find("CHAR7LOCK").renderer.material.color;
			colorvar13.a = 0;
			GameObject.Find("CHAR7LOCK").renderer.material.color = colorvar13;
		}
		else{
			var colorvar14 = GameObject.Find("CHAR7LOCK").renderer.material.color;
			colorvar14.a = 1;
			GameObject.Find("CHAR7LOCK").renderer.material.color = colorvar14;
		}
		if(f8unlock==1 && f8bought==1){
			var colorvar15 = GameObject.Find("CHAR8LOCK").renderer.material.color;
			colorvar15.a = 0;
			GameObject.Find("CHAR8LOCK").renderer.material.color = colorvar15;
		}
		else{
			var colorvar16 = GameObject.Find("CHAR8LOCK").renderer.material.color;
			colorvar16.a = 1;
			GameObject.Find("CHAR8LOCK").renderer.material.color = colorvar16;
		}
		if(f9unlock==1 && f9bought==1){
			var colorvar17 = GameObject.Find("CHAR9LOCK").renderer.material.color;
			colorvar17.a = 0;
			GameObject.Find("CHAR9LOCK").renderer.material.color = colorvar17;
		}
		else{
			var colorvar18 = GameObject.Find("CHAR9LOCK").renderer.material.color;
			colorvar18.a = 1;
			GameObject.Find("CHAR9LOCK").renderer.material.color = colorvar18;
		}
		if(f10unlock==1 && f10bought==1){
			var colorvar19 = GameObject.Find("CHAR10LOCK").renderer.material.color;
			colorvar19.a = 0;
			GameObject.Find("CHAR10LOCK").renderer.material.color = colorvar19;
		}
		else{
			var colorvar20 = GameObject.Find("CHAR10LOCK").renderer.material.color;
			colorvar20.a = 1;
			GameObject.Find("CHAR10LOCK").renderer.material.color = colorvar20;
		}
		if(f11unlock==1 && f11bought==1){
			var colorvar21 = GameObject.Find("CHAR11LOCK").renderer.material.color;
			colorvar21.a = 0;
			GameObject.Find("CHAR11LOCK").renderer.material.color = colorvar21;
		}
		else{
			var colorvar22 = GameObject.Find("CHAR11LOCK").renderer.material.color;
			colorvar22.a = 1;
			GameObject.Find("CHAR11LOCK").renderer.material.color = colorvar22;
		}
		if(f12unlock==1 && f12bought==1){
			var colorvar23 = GameObject.Find("CHAR12LOCK").renderer.material.color;
			colorvar23.a = 0;
			GameObject.Find("CHAR12LOCK").renderer.material.color = colorvar23;
		}
		else{
			var colorvar24 = GameObject.Find("CHAR12LOCK").renderer.material.color;
			colorvar24.a = 1;
			GameObject.Find("CHAR12LOCK").renderer.material.color = colorvar24;
		}
		if(f13unlock==1 && f13bought==1){
			var colorvar25 = GameObject.Find("CHAR13LOCK").renderer.material.color;
			colorvar25.a = 0;
			GameObject.Find("CHAR13LOCK").renderer.material.color = colorvar25;
		}
		else{
			var colorvar26 = GameObject.Find("CHAR13LOCK").renderer.material.color;
			colorvar26.a = 1;
			GameObject.Find("CHAR13LOCK").renderer.material.color = colorvar26;
		}
		
		
		
		
		// SELECT1 is moved off to x -1000 until a fighter is picked.
		var selectpos = GameObject.Find("SELECT1").transform.position;
		selectpos.x = -1000;
		GameObject.Find("SELECT1").transform.position = selectpos;
		
		
		(GameObject.Find("CAMERA").GetComponent(typeof(Camera)) as Camera).backgroundColor=Color.black;
		RenderSettings.fog=false;
		
		(GameObject.Find("CHARSELPART").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=100;
		(GameObject.Find("MAINPART").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=0;
		
		// Both selection portraits return to half-transparent white.
		GameObject.Find("CHARACTER1").renderer.material.color=new Color(1,1,1,0.5f);
		GameObject.Find("CHARACTER2").renderer.material.color=new Color(1,1,1,0.5f);
		
		
		// Match state is reset here too; gameon 0 also switches Update back to menu music.
		gameon=0;
		f1=null;
		f2=null;
		p1wins=0;
		p2wins=0;
		
		// All four round marks return to grey half transparency for the next match.
		GameObject.Find("P1MARK1").renderer.material.color = new Color(1,1,1,0.5f);
		GameObject.Find("P1MARK2").renderer.material.color = new Color(1,1,1,0.5f);
		GameObject.Find("P2MARK1").renderer.material.color = new Color(1,1,1,0.5f);
		GameObject.Find("P2MARK2").renderer.material.color = new Color(1,1,1,0.5f);
		
		
		(GameObject.Find("CHAR1NAME").GetComponent(typeof(TextMesh)) as TextMesh).text="";
		(GameObject.Find("CHAR2NAME").GetComponent(typeof(TextMesh)) as TextMesh).text="";
		
		(GameObject.Find("CAMERA").GetComponent(typeof(FOLLOW)) as FOLLOW).ResetCam();
		
		
		
		
		// CHARSELECT is placed at y 1 and z 3, while MAIN and INGAME are moved to y -1000.
		var charselpos = GameObject.Find("CHARSELECT").transform.position;
		charselpos.y = 1;
		GameObject.Find("CHARSELECT").transform.position = charselpos;
		var charselpos2 = GameObject.Find("CHARSELECT").transform.position;
		charselpos2.z = 3;
		GameObject.Find("CHARSELECT").transform.position = charselpos2;
		var mainpos = GameObject.Find("MAIN").transform.position;
		mainpos.y = -1000;
		GameObject.Find("MAIN").transform.position = mainpos;
		
		var ingamepos = GameObject.Find("INGAME").transform.position;
		ingamepos.y = -1000;
		GameObject.Find("INGAME").transform.position = ingamepos;
	}
	
	/// <summary>
	/// Shows the main screen: refreshes the ad, saves, removes the trophy and option panels and the
	/// intro figures, shows each fighter's main portrait at full alpha if bought and hides it
	/// otherwise, replays the entry animations, and moves MAIN into view with the other screens
	/// away.
	/// </summary>
	public virtual void  MainSelect (){
		ShowBanner();
		
		((ADSUMMONER)adsummoner.GetComponent(typeof(ADSUMMONER))).DestroyAds();
		((ADSUMMONER)adsummoner.GetComponent(typeof(ADSUMMONER))).SummonAd();
		
		// Saved right away; savetick then asks Update for one more save after any running coin
		// payout, whose cash this save does not yet include.
		SaveThings();
		
		
		
		savetick=1;
		
		if(GameObject.Find("TROPHYBLOCK"))Destroy(GameObject.Find("TROPHYBLOCK"));
		if(GameObject.Find("OPTIONBLOCK"))Destroy(GameObject.Find("OPTIONBLOCK"));
		
		
		if(GameObject.Find("ANIM1"))Destroy(GameObject.Find("ANIM1"));
		if(GameObject.Find("ANIM2"))Destroy(GameObject.Find("ANIM2"));
		
		
		var selectpos = GameObject.Find("SELECT1").transform.position;
		selectpos.x = -1000;
		GameObject.Find("SELECT1").transform.position = selectpos;
		
		
		// Portrait alpha follows the bought flag: 1 shows the fighter on the main screen, 0 hides
		// it.
		if(f1bought==1){
			var mycolor = GameObject.Find("CHAR1MAIN").renderer.material.color;
			mycolor.a = 1;
			GameObject.Find("CHAR1MAIN").renderer.material.color      = mycolor;
		}
		else{
			var mycolor1 = GameObject.Find("CHAR1MAIN").renderer.material.color;
			mycolor1.a = 0;
			GameObject.Find("CHAR1MAIN").renderer.material.color      = mycolor1;
		}	
		
		if(f2bought==1){
			var mycolor2 = GameObject.Find("CHAR2MAIN").renderer.material.color;
			mycolor2.a = 1;
			GameObject.Find("CHAR2MAIN").renderer.material.color      = mycolor2;
		}	
		else{
			var mycolor3 = GameObject.Find("CHAR2MAIN").renderer.material.color;
			mycolor3.a = 0;
			GameObject.Find("CHAR2MAIN").renderer.material.color      = mycolor3;
		}
		if(f3bought==1){
			var mycolor4 = GameObject.Find("CHAR3MAIN").renderer.material.color;
			mycolor4.a = 1;
			GameObject.Find("CHAR3MAIN").renderer.material.color      = mycolor4;
		}	
		else{
			var mycolor5 = GameObject.Find("CHAR3MAIN").renderer.material.color;
			mycolor5.a = 0;
			GameObject.Find("CHAR3MAIN").renderer.material.color      = mycolor5;
		}
		if(f4bought==1){
			var mycolor6 = GameObject.Find("CHAR4MAIN").renderer.material.color;
			mycolor6.a = 1;
			GameObject.Find("CHAR4MAIN").renderer.material.color      = mycolor6;
		}	
		else{
			var mycolor7 = GameObject.Find("CHAR4MAIN").renderer.material.color;
			mycolor7.a = 0;
			GameObject.Find("CHAR4MAIN").renderer.material.color      = mycolor7;
		}
		if(f5bought==1){
			var mycolor8 = GameObject.Find("CHAR5MAIN").renderer.material.color;
			mycolor8.a = 1;
			GameObject.Find("CHAR5MAIN").renderer.material.color      = mycolor8;
		}	
		else{
			var mycolor9 = GameObject.Find("CHAR5MAIN").renderer.material.color;
			mycolor9.a = 0;
			GameObject.Find("CHAR5MAIN").renderer.material.color      = mycolor9;
		}
		if(f6bought==1){
			var mycolor10 = GameObject.Find("CHAR6MAIN").renderer.material.color;
			mycolor10.a = 1;
			GameObject.Find("CHAR6MAIN").renderer.material.color      = mycolor10;
		}	
		else{
			var mycolor11 = GameObject.Find("CHAR6MAIN").renderer.material.color;
			mycolor11.a = 0;
			GameObject.Find("CHAR6MAIN").renderer.material.color      = mycolor11;
		}
		if(f7bought==1){
			var mycolor12 = GameObject.Find("CHAR7MAIN").renderer.material.color;
			mycolor12.a = 1;
			GameObject.Find("CHAR7MAIN").renderer.material.color      = mycolor12;
		}	
		else{
			var mycolor13 = GameObject.Find("CHAR7MAIN").renderer.material.color;
			mycolor13.a = 0;
			GameObject.Find("CHAR7MAIN").renderer.material.color      = mycolor13;
		}
		if(f8bought==1){
			var mycolor14 = GameObject.Find("CHAR8MAIN").renderer.material.color;
			mycolor14.a = 1;
			GameObject.Find("CHAR8MAIN").renderer.material.color      = mycolor14;
		}	
		else{
			var mycolor15 = GameObject.Find("CHAR8MAIN").renderer.material.color;
			mycolor15.a = 0;
			GameObject.Find("CHAR8MAIN").renderer.material.color      = mycolor15;
		}
		if(f9bought==1){
			var mycolor16 = GameObject.Find("CHAR9MAIN").renderer.material.color;
			mycolor16.a = 1;
			GameObject.Find("CHAR9MAIN").renderer.material.color      = mycolor16;
		}	
		else{
			var mycolor17 = GameObject.Find("CHAR9MAIN").renderer.material.color;
			mycolor17.a = 0;
			GameObject.Find("CHAR9MAIN").renderer.material.color      = mycolor17;
		}
		if(f10bought==1){
			var mycolor18 = GameObject.Find("CHAR10MAIN").renderer.material.color;
			mycolor18.a = 1;
			GameObject.Find("CHAR10MAIN").renderer.material.color      = mycolor18;
		}	
		else{
			var mycolor19 = GameObject.Find("CHAR10MAIN").renderer.material.color;
			mycolor19.a = 0;
			GameObject.Find("CHAR10MAIN").renderer.material.color      = mycolor19;
		}
		if(f11bought==1){
			var mycolor20 = GameObject.Find("CHAR11MAIN").renderer.material.color;
			mycolor20.a = 1;
			GameObject.Find("CHAR11MAIN").renderer.material.color      = mycolor20;
		}	
		else{
			var mycolor21 = GameObject.Find("CHAR11MAIN").renderer.material.color;
			mycolor21.a = 0;
			GameObject.Find("CHAR11MAIN").renderer.material.color      = mycolor21;
		}
		if(f12bought==1){
			var mycolor22 = GameObject.Find("CHAR12MAIN").renderer.material.color;
			mycolor22.a = 1;
			GameObject.Find("CHAR12MAIN").renderer.material.color      = mycolor22;
		}	
		else{
			var mycolor23 = GameObject.Find("CHAR12MAIN").renderer.material.color;
			mycolor23.a = 0;
			GameObject.Find("CHAR12MAIN").renderer.material.color      = mycolor23;
		}
		if(f13bought==1){
			var mycolor24 = GameObject.Find("CHAR13MAIN").renderer.material.color;
			mycolor24.a = 1;
			GameObject.Find("CHAR13MAIN").renderer.material.color      = mycolor24;
		}	
		else{
			var mycolor25 = GameObject.Find("CHAR13MAIN").renderer.material.color;
			mycolor25.a = 0;
			GameObject.Find("CHAR13MAIN").renderer.material.color      = mycolor25;
		}
		
		
		
		
		(GameObject.Find("CHAR1MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR2MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR3MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR4MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR5MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR6MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR7MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR8MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR9MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR10MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR11MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR12MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		(GameObject.Find("CHAR13MAIN").GetComponent(typeof(MAINAPPEAR)) as MAINAPPEAR).Reappear();
		
		(GameObject.Find("TITLE").GetComponent(typeof(TITLEDROP)) as TITLEDROP).Reappear();
		
		
		
		
		// The coin display returns to y 2.25 on every menu screen.
		var coinpos = GameObject.Find("COIN").transform.localPosition;
		coinpos.y = 2.25f;
		GameObject.Find("COIN").transform.localPosition = coinpos;
		
		
		
		(GameObject.Find("CAMERA").GetComponent(typeof(Camera)) as Camera).backgroundColor=Color.black;
		RenderSettings.fog=false;
		
		(GameObject.Find("CHARSELPART").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=0;
		(GameObject.Find("MAINPART").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=100;
		
		// gameon 0 stops the in-game branch of Update, which also swaps the music back to music1.
		gameon=0;
		
		
		(GameObject.Find("CAMERA").GetComponent(typeof(FOLLOW)) as FOLLOW).ResetCam();
		
		
		
		
		var mainpos = GameObject.Find("MAIN").transform.position;
		mainpos.y = 0;
		GameObject.Find("MAIN").transform.position = mainpos;
		
		var charselpos = GameObject.Find("CHARSELECT").transform.position;
		charselpos.y = -1000;
		GameObject.Find("CHARSELECT").transform.position = charselpos;
		
		var ingamepos = GameObject.Find("INGAME").transform.position;
		ingamepos.y = -1000;
		GameObject.Find("INGAME").transform.position = ingamepos;
		
		
	}
	
	/// <summary>
	/// Takes the fighter shown on the picker, currentfighter 1 to 13, as player 1's prefab; any
	/// other value leaves f1 as it was. SELECT1 is then moved down to y -100.
	/// </summary>
	public virtual void  Select1 (){
		if(GameObject.Find("HINT4"))Destroy(GameObject.Find("HINT4"));
		
		if(currentfighter==1)f1=fighter1;
		if(currentfighter==2)f1=fighter2;
		if(currentfighter==3)f1=fighter3;
		if(currentfighter==4)f1=fighter4;
		if(currentfighter==5)f1=fighter5;
		if(currentfighter==6)f1=fighter6;
		if(currentfighter==7)f1=fighter7;
		if(currentfighter==8)f1=fighter8;
		if(currentfighter==9)f1=fighter9;
		if(currentfighter==10)f1=fighter10;
		if(currentfighter==11)f1=fighter11;
		if(currentfighter==12)f1=fighter12;
		if(currentfighter==13)f1=fighter13;
		
		var selectpos = GameObject.Find("SELECT1").transform.position;
		selectpos.y = -100;
		GameObject.Find("SELECT1").transform.position = selectpos;
	}
	
	/// <summary>
	/// Picks player 2's prefab the same way and sets enemynum to the same number, which StartFight
	/// later uses to index char1beat and the trophy checks test. FightAnim then starts the intro.
	/// </summary>
	public virtual void  Select2 (){
		if(GameObject.Find("HINT5"))Destroy(GameObject.Find("HINT5"));
		
		if(currentfighter==1){
			f2=fighter1;
			enemynum=1;
		}
		if(currentfighter==2){
			f2=fighter2;
			enemynum=2;
		}
		if(currentfighter==3){
			f2=fighter3;
			enemynum=3;
		}
		if(currentfighter==4){
			f2=fighter4;
			enemynum=4;
		}
		if(currentfighter==5){
			f2=fighter5;
			enemynum=5;
		}
		if(currentfighter==6){
			f2=fighter6;
			enemynum=6;
		}
		if(currentfighter==7){
			f2=fighter7;
			enemynum=7;
		}
		if(currentfighter==8){
			f2=fighter8;
			enemynum=8;
		}
		if(currentfighter==9){
			f2=fighter9;
			enemynum=9;
		}
		if(currentfighter==10){
			f2=fighter10;
			enemynum=10;
		}
		if(currentfighter==11){
			f2=fighter11;
			enemynum=11;
		}
		if(currentfighter==12){
			f2=fighter12;
			enemynum=12;
		}
		if(currentfighter==13){
			f2=fighter13;
			enemynum=13;
		}
		
		
		var selectpos = GameObject.Find("SELECT1").transform.position;
		selectpos.y = -100;
		GameObject.Find("SELECT1").transform.position = selectpos;
		
		FightAnim();
	}
	
	/// <summary>
	/// Switches to the options screen: saves, removes the intro figures, moves all three other
	/// screens away, stops both menu particle effects, resets the camera, and spawns the option
	/// panel only when none is found, so repeated calls do not stack it.
	/// </summary>
	public virtual void  OptionSelect (){
		SaveThings();
		
		if(GameObject.Find("ANIM1"))Destroy(GameObject.Find("ANIM1"));
		if(GameObject.Find("ANIM2"))Destroy(GameObject.Find("ANIM2"));
		
		
		var selectpos = GameObject.Find("SELECT1").transform.position;
		selectpos.x = -1000;
		GameObject.Find("SELECT1").transform.position = selectpos;
		
		
		
		var coinpos = GameObject.Find("COIN").transform.localPosition;
		coinpos.y = 2.25f;
		GameObject.Find("COIN").transform.localPosition = coinpos;
		
		
		
		(GameObject.Find("CAMERA").GetComponent(typeof(Camera)) as Camera).backgroundColor=Color.black;
		RenderSettings.fog=false;
		
		(GameObject.Find("CHARSELPART").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=0;
		(GameObject.Find("MAINPART").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=0;
		
		gameon=0;
		
		
		(GameObject.Find("CAMERA").GetComponent(typeof(FOLLOW)) as FOLLOW).ResetCam();
		
		
		
		
		var mainpos = GameObject.Find("MAIN").transform.position;
		mainpos.y = -1000;
		GameObject.Find("MAIN").transform.position = mainpos;
		
		var charselpos = GameObject.Find("CHARSELECT").transform.position;
		charselpos.y = -1000;
		GameObject.Find("CHARSELECT").transform.position = charselpos;
		
		var ingamepos = GameObject.Find("INGAME").transform.position;
		ingamepos.y = -1000;
		GameObject.Find("INGAME").transform.position = ingamepos;
		
		
		if(!GameObject.Find("OPTIONBLOCK"))Instantiate(optionblock,new Vector3(0,0,0),Quaternion.identity);
	}
	
	/// <summary>
	/// Works like OptionSelect but for trophies. CheckTrophy runs first, so awards earned since the
	/// last check are granted here, and their prize and coinpart are paid out by Update while this
	/// screen shows. The camera uses TrophyCam.
	/// </summary>
	public virtual void  TrophySelect (){
		SaveThings();
		
		CheckTrophy();
		
		if(GameObject.Find("ANIM1"))Destroy(GameObject.Find("ANIM1"));
		if(GameObject.Find("ANIM2"))Destroy(GameObject.Find("ANIM2"));
		
		
		var selectpos = GameObject.Find("SELECT1").transform.position;
		selectpos.x = -1000;
		GameObject.Find("SELECT1").transform.position = selectpos;
		
		
		
		var coinpos = GameObject.Find("COIN").transform.localPosition;
		coinpos.y = 2.25f;
		GameObject.Find("COIN").transform.localPosition = coinpos;
		
		
		
		(GameObject.Find("CAMERA").GetComponent(typeof(Camera)) as Camera).backgroundColor=Color.black;
		RenderSettings.fog=false;
		
		(GameObject.Find("CHARSELPART").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=0;
		(GameObject.Find("MAINPART").GetComponent(typeof(ParticleSystem)) as ParticleSystem).emissionRate=0;
		
		gameon=0;
		
		
		(GameObject.Find("CAMERA").GetComponent(typeof(FOLLOW)) as FOLLOW).TrophyCam();
		
		
		
		
		var mainpos = GameObject.Find("MAIN").transform.position;
		mainpos.y = -1000;
		GameObject.Find("MAIN").transform.position = mainpos;
		
		var charselpos = GameObject.Find("CHARSELECT").transform.position;
		charselpos.y = -1000;
		GameObject.Find("CHARSELECT").transform.position = charselpos;
		
		var ingamepos = GameObject.Find("INGAME").transform.position;
		ingamepos.y = -1000;
		GameObject.Find("INGAME").transform.position = ingamepos;
		
		
		if(!GameObject.Find("TROPHYBLOCK"))Instantiate(trophyblock,new Vector3(0,0,0),Quaternion.identity);
	}
	
	/// <summary>
	/// Grants each trophy whose condition holds while its slot is still at the tier below, adding
	/// the reward to prize, one payout frame per 10 coins to coinpart, and a text showing the
	/// amount. Slots 1 to 13 follow the per-fighter win counters, with tiers at more than 0, 9 and
	/// 29 wins worth 1,000, 5,000 and 12,500. Slots 14 to 18 follow total wins and losses; 19, 20,
	/// 21 and 24 follow the trophytick values.
	/// </summary>
	public virtual void  CheckTrophy (){
		// CalculateBeatings must run first, because slot 21 reads the trophytick4 it fills in.
		CalculateBeatings();
		
		
		GameObject go=null;
		
		// Each tier test reads the slot after the previous test may have raised it, so one call
		// can grant several tiers. Example: char1beata 30 with slot 1 at 0 passes all three tests,
		// raising slot 1 to 3 and adding 18,500 to prize and 1,850 to coinpart.
		if(char1beata>0 && trophy[1]==0){
			trophy[1]=1;
			prize+=1000;
			coinpart+=100;
			// Every award spawns its text at the same point, (0, -2.5, 10).
			go=	Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
				(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char1beata>9 && trophy[1]==1){
			trophy[1]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char1beata>29 && trophy[1]==2){
			trophy[1]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		
		if(char2beata>0 && trophy[2]==0){
			trophy[2]=1;
			prize+=1000;
			coinpart+=100;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char2beata>9 && trophy[2]==1){
			trophy[2]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char2beata>29 && trophy[2]==2){
			trophy[2]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		
		if(char3beata>0 && trophy[3]==0){
			trophy[3]=1;
			prize+=1000;
			coinpart+=100;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char3beata>9 && trophy[3]==1){
			trophy[3]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char3beata>29 && trophy[3]==2){
			trophy[3]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		
		if(char4beata>0 && trophy[4]==0){
			trophy[4]=1;
			prize+=1000;
			coinpart+=100;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char4beata>9 && trophy[4]==1){
			trophy[4]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char4beata>29 && trophy[4]==2){
			trophy[4]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		
		if(char5beata>0 && trophy[5]==0){
			trophy[5]=1;
			prize+=1000;
			coinpart+=100;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char5beata>9 && trophy[5]==1){
			trophy[5]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char5beata>29 && trophy[5]==2){
			trophy[5]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		if(char6beata>0 && trophy[6]==0){
			trophy[6]=1;
			prize+=1000;
			coinpart+=100;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char6beata>9 && trophy[6]==1){
			trophy[6]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char6beata>29 && trophy[6]==2){
			trophy[6]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		if(char7beata>0 && trophy[7]==0){
			trophy[7]=1;
			prize+=1000;
			coinpart+=100;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char7beata>9 && trophy[7]==1){
			trophy[7]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char7beata>29 && trophy[7]==2){
			trophy[7]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		if(char8beata>0 && trophy[8]==0){
			trophy[8]=1;
			prize+=1000;
			coinpart+=100;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char8beata>9 && trophy[8]==1){
			trophy[8]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char8beata>29 && trophy[8]==2){
			trophy[8]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		if(char9beata>0 && trophy[9]==0){
			trophy[9]=1;
			prize+=1000;
			coinpart+=100;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char9beata>9 && trophy[9]==1){
			trophy[9]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char9beata>29 && trophy[9]==2){
			trophy[9]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		if(char10beata>0 && trophy[10]==0){
			trophy[10]=1;
			prize+=1000;
			coinpart+=100;
			go=	Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
				(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char10beata>9 && trophy[10]==1){
			trophy[10]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char10beata>29 && trophy[10]==2){
			trophy[10]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		if(char11beata>0 && trophy[11]==0){
			trophy[11]=1;
			prize+=1000;
			coinpart+=100;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char11beata>9 && trophy[11]==1){
			trophy[11]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char11beata>29 && trophy[11]==2){
			trophy[11]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		if(char12beata>0 && trophy[12]==0){
			trophy[12]=1;
			prize+=1000;
			coinpart+=100;
			go=	Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
				(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char12beata>9 && trophy[12]==1){
			trophy[12]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char12beata>29 && trophy[12]==2){
			trophy[12]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		if(char13beata>0 && trophy[13]==0){
			trophy[13]=1;
			prize+=1000;
			coinpart+=100;
			go=	Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
				(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +1,000";
		}
		if(char13beata>9 && trophy[13]==1){
			trophy[13]=2;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(char13beata>29 && trophy[13]==2){
			trophy[13]=3;
			prize+=12500;
			coinpart+=1250;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +12,500";
		}
		// Slots 14 and 16 need more than 9 and more than 49 total wins, and slots 15 and 17 the
		// same counts of losses; these totals rise only above easy difficulty.
		if(totalwins>9 && trophy[14]==0){
			trophy[14]=1;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(totallosses>9 && trophy[15]==0){
			trophy[15]=1;
			prize+=5000;
			coinpart+=500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +5,000";
		}
		if(totalwins>49 && trophy[16]==0){
			trophy[16]=1;
			prize+=15000;
			coinpart+=1500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +15,000";
		}
		if(totallosses>49 && trophy[17]==0){
			trophy[17]=1;
			prize+=15000;
			coinpart+=1500;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +15,000";
		}
		
		// Slot 18 needs more than 199 counted matches, wins and losses together, and pays 50,000.
		if(totallosses+totalwins>199 && trophy[18]==0){
			trophy[18]=1;
			prize+=50000;
			coinpart+=5000;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +50,000";
		}
		// Slot 19 follows trophytick1 from StartFight, and slot 20 follows trophytick3 from a
		// round won by count.
		if(trophytick1==1 && trophy[19]==0){
			trophy[19]=1;
			prize+=10000;
			coinpart+=1000;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +10,000";
		}
		if(trophytick3==1 && trophy[20]==0){
			trophy[20]=1;
			prize+=10000;
			coinpart+=1000;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +10,000";
		}
		// Slot 21 needs at least 10 distinct opponents marked in char1beat, as counted by
		// CalculateBeatings.
		if(trophytick4>9 && trophy[21]==0){
			trophy[21]=1;
			prize+=20000;
			coinpart+=2000;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +20,000";
		}
		// Slot 24 follows trophytick2, which is loaded and saved with the rest of the progress.
		if(trophy[24]==0 && trophytick2==1){
			trophy[24]=1;
			prize+=250000;
			coinpart+=25000;
			go=Instantiate(trophytext,new Vector3(0,-2.5f,10),Quaternion.identity) as GameObject;
			(go.GetComponent(typeof(TextMesh)) as TextMesh).text="TROPHY +250,000";
		}
		// Every slot earned at any tier counts once.
		totaltrophies=0;
		// Slot 0 is not counted. The loop reads slots 1 to 24, so trophy needs at least 25
		// entries, as SaveThings and LoadThings also assume.
		for(var a=1;a<25;a++){
			if(trophy[a]>0)totaltrophies++;
		}
	}
	
	/// <summary>
	/// Counts entries 1 to 13 of char1beat, one for each opponent by enemynum.
	/// </summary>
	public virtual void  CalculateBeatings (){
		// The count is rebuilt from scratch on each call, so trophytick4 needs no saving. Example:
		// a 1 in entries 1 to 10 and 0 in the rest gives 10, which passes slot 21's test of more
		// than 9. Entry 0 is skipped, matching enemynum values 1 to 13.
		trophytick4=0;

		for(var a=1;a<14;a++){
			if(char1beat[a]==1)trophytick4++;
		}
	}
	
	/// <summary>
	/// The body is empty; CheckTrophy does all the granting in this class.
	/// </summary>
	public virtual void  AwardTrophy (){
	}
	
	/// <summary>
	/// Steps the level picker back, wrapping over 0 to maxlev. An index above 0 sets lev and its
	/// picture; index 0 shows only levimg[0] and leaves lev unchanged, since the intro treats
	/// currentlev 0 as a random arena. Example with maxlev 2: 1 goes to 0, and 0 wraps to 2.
	/// </summary>
	public virtual void  LevLeft (){
		currentlev--;
		
		if(currentlev<0)currentlev=maxlev;
		
		if(currentlev>0){
			lev=level[currentlev];
			levquad.renderer.material.mainTexture=levimg[currentlev];
		}
		else levquad.renderer.material.mainTexture=levimg[currentlev];
	}
	
	/// <summary>
	/// Steps forward the same way; with maxlev 2, index 2 wraps to 0. levimg needs maxlev + 1
	/// entries.
	/// </summary>
	public virtual void  LevRight (){
		currentlev++;
		
		if(currentlev>maxlev)currentlev=0;
		
		if(currentlev>0){
			lev=level[currentlev];
			levquad.renderer.material.mainTexture=levimg[currentlev];
		}
		else levquad.renderer.material.mainTexture=levimg[currentlev];
		
	}
	
	/// <summary>
	/// Writes the default save into PlayerPrefs: trophies, beat tables, counters and cash at 0, the
	/// first two fighters bought and the rest not, effects and music at 5, difficulty 1. The fields
	/// in memory are not touched; LoadThings must run afterwards for them to take these values, as
	/// it does in Start.
	/// </summary>
	public virtual void  ClearThings (){
		
		// FIRSTPLAY 1 keeps Start from running this again on later launches.
		PlayerPrefs.SetInt("FIRSTPLAY",1);
		
		// The hint flags are reset, so Start leaves the HINT objects in the scene again.
		PlayerPrefs.SetInt("SEENHINTS1",0);
		PlayerPrefs.SetInt("SEENHINTS2",0);
		
		
		int a;
		for(a=0;a<25;a++){
			PlayerPrefs.SetInt("TROPHY"+a,0);
		}
		
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR1BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR2BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR3BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR4BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR5BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR6BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR7BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR8BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR9BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR10BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR11BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR12BEAT"+a,0);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR13BEAT"+a,0);
		}
		
		PlayerPrefs.SetInt("CHAR1BEATA",0);
		PlayerPrefs.SetInt("CHAR2BEATA",0);
		PlayerPrefs.SetInt("CHAR3BEATA",0);
		PlayerPrefs.SetInt("CHAR4BEATA",0);
		PlayerPrefs.SetInt("CHAR5BEATA",0);
		PlayerPrefs.SetInt("CHAR6BEATA",0);
		PlayerPrefs.SetInt("CHAR7BEATA",0);
		PlayerPrefs.SetInt("CHAR8BEATA",0);
		PlayerPrefs.SetInt("CHAR9BEATA",0);
		PlayerPrefs.SetInt("CHAR10BEATA",0);
		PlayerPrefs.SetInt("CHAR11BEATA",0);
		PlayerPrefs.SetInt("CHAR12BEATA",0);
		PlayerPrefs.SetInt("CHAR13BEATA",0);
		PlayerPrefs.SetInt("TOTALWINS",0);
		PlayerPrefs.SetInt("TOTALLOSSES",0);
		
		PlayerPrefs.SetInt("TROPHYTICK1",0);
		PlayerPrefs.SetInt("TROPHYTICK2",0);
		PlayerPrefs.SetInt("TOTALTROPHIES",0);
		
		PlayerPrefs.SetInt("CASH",0);
		
		PlayerPrefs.SetInt("F1BOUGHT",1);
		PlayerPrefs.SetInt("F2BOUGHT",1);
		PlayerPrefs.SetInt("F3BOUGHT",0);
		PlayerPrefs.SetInt("F4BOUGHT",0);
		PlayerPrefs.SetInt("F5BOUGHT",0);
		PlayerPrefs.SetInt("F6BOUGHT",0);
		PlayerPrefs.SetInt("F7BOUGHT",0);
		PlayerPrefs.SetInt("F8BOUGHT",0);
		PlayerPrefs.SetInt("F9BOUGHT",0);
		PlayerPrefs.SetInt("F10BOUGHT",0);
		PlayerPrefs.SetInt("F11BOUGHT",0);
		PlayerPrefs.SetInt("F12BOUGHT",0);
		PlayerPrefs.SetInt("F13BOUGHT",0);
		
		
		PlayerPrefs.SetInt("EFFVOL",5);
		PlayerPrefs.SetInt("MUSVOL",5);
		PlayerPrefs.SetInt("DIFFICULTY",1);
	}
	
	/// <summary>
	/// Copies progress and settings into PlayerPrefs under the keys LoadThings reads; each key is a
	/// prefix plus an index, e.g. TROPHY0 to TROPHY24 and CHAR1BEAT0 to CHAR1BEAT13. trophy needs
	/// at least 25 entries and each beat array at least 14. trophytick3, trophytick4 and the unlock
	/// flags are not written.
	/// </summary>
	public virtual void  SaveThings (){
		
		int a;
		for(a=0;a<25;a++){
			PlayerPrefs.SetInt("TROPHY"+a,trophy[a]);
		}
		
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR1BEAT"+a,char1beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR2BEAT"+a,char2beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR3BEAT"+a,char3beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR4BEAT"+a,char4beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR5BEAT"+a,char5beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR6BEAT"+a,char6beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR7BEAT"+a,char7beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR8BEAT"+a,char8beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR9BEAT"+a,char9beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR10BEAT"+a,char10beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR11BEAT"+a,char11beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR12BEAT"+a,char12beat[a]);
		}
		for(a=0;a<14;a++){
			PlayerPrefs.SetInt("CHAR13BEAT"+a,char13beat[a]);
		}
		
		PlayerPrefs.SetInt("CHAR1BEATA",char1beata);
		PlayerPrefs.SetInt("CHAR2BEATA",char2beata);
		PlayerPrefs.SetInt("CHAR3BEATA",char3beata);
		PlayerPrefs.SetInt("CHAR4BEATA",char4beata);
		PlayerPrefs.SetInt("CHAR5BEATA",char5beata);
		PlayerPrefs.SetInt("CHAR6BEATA",char6beata);
		PlayerPrefs.SetInt("CHAR7BEATA",char7beata);
		PlayerPrefs.SetInt("CHAR8BEATA",char8beata);
		PlayerPrefs.SetInt("CHAR9BEATA",char9beata);
		PlayerPrefs.SetInt("CHAR10BEATA",char10beata);
		PlayerPrefs.SetInt("CHAR11BEATA",char11beata);
		PlayerPrefs.SetInt("CHAR12BEATA",char12beata);
		PlayerPrefs.SetInt("CHAR13BEATA",char13beata);
		PlayerPrefs.SetInt("TOTALWINS",totalwins);
		PlayerPrefs.SetInt("TOTALLOSSES",totallosses);
		
		PlayerPrefs.SetInt("TROPHYTICK1",trophytick1);
		PlayerPrefs.SetInt("TROPHYTICK2",trophytick2);
		PlayerPrefs.SetInt("TOTALTROPHIES",totaltrophies);
		
		PlayerPrefs.SetInt("CASH",cash);
		
		PlayerPrefs.SetInt("F1BOUGHT",f1bought);
		PlayerPrefs.SetInt("F2BOUGHT",f2bought);
		PlayerPrefs.SetInt("F3BOUGHT",f3bought);
		PlayerPrefs.SetInt("F4BOUGHT",f4bought);
		PlayerPrefs.SetInt("F5BOUGHT",f5bought);
		PlayerPrefs.SetInt("F6BOUGHT",f6bought);
		PlayerPrefs.SetInt("F7BOUGHT",f7bought);
		PlayerPrefs.SetInt("F8BOUGHT",f8bought);
		PlayerPrefs.SetInt("F9BOUGHT",f9bought);
		PlayerPrefs.SetInt("F10BOUGHT",f10bought);
		PlayerPrefs.SetInt("F11BOUGHT",f11bought);
		PlayerPrefs.SetInt("F12BOUGHT",f12bought);
		PlayerPrefs.SetInt("F13BOUGHT",f13bought);
		
		
		PlayerPrefs.SetInt("EFFVOL",effvol);
		PlayerPrefs.SetInt("MUSVOL",musvol);
		PlayerPrefs.SetInt("DIFFICULTY",difficulty);
	}
	
	/// <summary>
	/// Reads back every key SaveThings writes, overwriting the fields; keys never written come back
	/// as 0. On a fresh install Start runs ClearThings first, so the bought flags and settings are
	/// not all 0 here.
	/// </summary>
	public virtual void  LoadThings (){
		
		
		int a;
		for(a=0;a<25;a++){
			trophy[a]=PlayerPrefs.GetInt("TROPHY"+a);
		}
		
		for(a=0;a<14;a++){
			char1beat[a]=PlayerPrefs.GetInt("CHAR1BEAT"+a);
		}
		for(a=0;a<14;a++){
			char2beat[a]=PlayerPrefs.GetInt("CHAR2BEAT"+a);
		}
		for(a=0;a<14;a++){
			char3beat[a]=PlayerPrefs.GetInt("CHAR3BEAT"+a);
		}
		for(a=0;a<14;a++){
			char4beat[a]=PlayerPrefs.GetInt("CHAR4BEAT"+a);
		}
		for(a=0;a<14;a++){
			char5beat[a]=PlayerPrefs.GetInt("CHAR5BEAT"+a);
		}
		for(a=0;a<14;a++){
			char6beat[a]=PlayerPrefs.GetInt("CHAR6BEAT"+a);
		}
		for(a=0;a<14;a++){
			char7beat[a]=PlayerPrefs.GetInt("CHAR7BEAT"+a);
		}
		for(a=0;a<14;a++){
			char8beat[a]=PlayerPrefs.GetInt("CHAR8BEAT"+a);
		}
		for(a=0;a<14;a++){
			char9beat[a]=PlayerPrefs.GetInt("CHAR9BEAT"+a);
		}
		for(a=0;a<14;a++){
			char10beat[a]=PlayerPrefs.GetInt("CHAR10BEAT"+a);
		}
		for(a=0;a<14;a++){
			char11beat[a]=PlayerPrefs.GetInt("CHAR11BEAT"+a);
		}
		for(a=0;a<14;a++){
			char12beat[a]=PlayerPrefs.GetInt("CHAR12BEAT"+a);
		}
		for(a=0;a<14;a++){
			char13beat[a]=PlayerPrefs.GetInt("CHAR13BEAT"+a);
		}
		
		char1beata=PlayerPrefs.GetInt("CHAR1BEATA");
		char2beata=PlayerPrefs.GetInt("CHAR2BEATA");
		char3beata=PlayerPrefs.GetInt("CHAR3BEATA");
		char4beata=PlayerPrefs.GetInt("CHAR4BEATA");
		char5beata=PlayerPrefs.GetInt("CHAR5BEATA");
		char6beata=PlayerPrefs.GetInt("CHAR6BEATA");
		char7beata=PlayerPrefs.GetInt("CHAR7BEATA");
		char8beata=PlayerPrefs.GetInt("CHAR8BEATA");
		char9beata=PlayerPrefs.GetInt("CHAR9BEATA");
		char10beata=PlayerPrefs.GetInt("CHAR10BEATA");
		char11beata=PlayerPrefs.GetInt("CHAR11BEATA");
		char12beata=PlayerPrefs.GetInt("CHAR12BEATA");
		char13beata=PlayerPrefs.GetInt("CHAR13BEATA");
		totalwins=PlayerPrefs.GetInt("TOTALWINS");
		totallosses=PlayerPrefs.GetInt("TOTALLOSSES");
		
		trophytick1=PlayerPrefs.GetInt("TROPHYTICK1");
		trophytick2=PlayerPrefs.GetInt("TROPHYTICK2");
		totaltrophies=PlayerPrefs.GetInt("TOTALTROPHIES");
		
		cash=PlayerPrefs.GetInt("CASH");
		
		f1bought=PlayerPrefs.GetInt("F1BOUGHT");
		f2bought=PlayerPrefs.GetInt("F2BOUGHT");
		f3bought=PlayerPrefs.GetInt("F3BOUGHT");
		f4bought=PlayerPrefs.GetInt("F4BOUGHT");
		f5bought=PlayerPrefs.GetInt("F5BOUGHT");
		f6bought=PlayerPrefs.GetInt("F6BOUGHT");
		f7bought=PlayerPrefs.GetInt("F7BOUGHT");
		f8bought=PlayerPrefs.GetInt("F8BOUGHT");
		f9bought=PlayerPrefs.GetInt("F9BOUGHT");
		f10bought=PlayerPrefs.GetInt("F10BOUGHT");
		f11bought=PlayerPrefs.GetInt("F11BOUGHT");
		f12bought=PlayerPrefs.GetInt("F12BOUGHT");
		f13bought=PlayerPrefs.GetInt("F13BOUGHT");
		
		effvol=PlayerPrefs.GetInt("EFFVOL");
		musvol=PlayerPrefs.GetInt("MUSVOL");
		difficulty=PlayerPrefs.GetInt("DIFFICULTY");
	}
	
	/// <summary>
	/// Redraws the options panel: every pip turns grey at half alpha, then the first musvol music
	/// pips, effvol effect pips and difficulty pips turn green. Example: musvol 3 lights MUSVOL1 to
	/// MUSVOL3, while difficulty 0 lights no DIFF pip and labels the text EASY (NO TROPHIES). It
	/// ends with SetSound, so the new levels are heard at once.
	/// </summary>
	public virtual void  SetOptions (){
	
		GameObject.Find("MUSVOL1").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		GameObject.Find("MUSVOL2").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		GameObject.Find("MUSVOL3").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		GameObject.Find("MUSVOL4").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		GameObject.Find("MUSVOL5").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		
		GameObject.Find("EFFVOL1").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		GameObject.Find("EFFVOL2").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		GameObject.Find("EFFVOL3").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		GameObject.Find("EFFVOL4").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		GameObject.Find("EFFVOL5").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		
		GameObject.Find("DIFF1").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		GameObject.Find("DIFF2").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		GameObject.Find("DIFF3").renderer.material.color = new Color(0.5f,0.5f,0.5f,0.5f);
		
		
		if(musvol>0)GameObject.Find("MUSVOL1").renderer.material.color = new Color(0,1,0,0.75f);
		if(musvol>1)GameObject.Find("MUSVOL2").renderer.material.color = new Color(0,1,0,0.75f);
		if(musvol>2)GameObject.Find("MUSVOL3").renderer.material.color = new Color(0,1,0,0.75f);
		if(musvol>3)GameObject.Find("MUSVOL4").renderer.material.color = new Color(0,1,0,0.75f);
		if(musvol>4)GameObject.Find("MUSVOL5").renderer.material.color = new Color(0,1,0,0.75f);
		
		if(effvol>0)GameObject.Find("EFFVOL1").renderer.material.color = new Color(0,1,0,0.75f);
		if(effvol>1)GameObject.Find("EFFVOL2").renderer.material.color = new Color(0,1,0,0.75f);
		if(effvol>2)GameObject.Find("EFFVOL3").renderer.material.color = new Color(0,1,0,0.75f);
		if(effvol>3)GameObject.Find("EFFVOL4").renderer.material.color = new Color(0,1,0,0.75f);
		if(effvol>4)GameObject.Find("EFFVOL5").renderer.material.color = new Color(0,1,0,0.75f);
		
		if(difficulty>0)GameObject.Find("DIFF1").renderer.material.color = new Color(0,1,0,0.75f);
		if(difficulty>1)GameObject.Find("DIFF2").renderer.material.color = new Color(0,1,0,0.75f);
		if(difficulty>2)GameObject.Find("DIFF3").renderer.material.color = new Color(0,1,0,0.75f);
		
		
		if(difficulty==0){
			(GameObject.Find("DIFFICULTYTEXT").GetComponent(typeof(TextMesh)) as TextMesh).text="EASY (NO TROPHIES)";
			(GameObject.Find("DIFFICULTYTEXT").GetComponent(typeof(TextMesh)) as TextMesh).renderer.material.color = new Color(0,1,0.5f);
		}
		if(difficulty==1){
			(GameObject.Find("DIFFICULTYTEXT").GetComponent(typeof(TextMesh)) as TextMesh).text="NORMAL";
			(GameObject.Find("DIFFICULTYTEXT").GetComponent(typeof(TextMesh)) as TextMesh).renderer.material.color = new Color(0.5f,1,1);
		}
		if(difficulty==2){
			(GameObject.Find("DIFFICULTYTEXT").GetComponent(typeof(TextMesh)) as TextMesh).text="HARD";
			(GameObject.Find("DIFFICULTYTEXT").GetComponent(typeof(TextMesh)) as TextMesh).renderer.material.color = new Color(0.75f,0.5f,0);
		}
		if(difficulty==3){
			(GameObject.Find("DIFFICULTYTEXT").GetComponent(typeof(TextMesh)) as TextMesh).text="NIGHTMARE";
			(GameObject.Find("DIFFICULTYTEXT").GetComponent(typeof(TextMesh)) as TextMesh).renderer.material.color = new Color(1,0,0);
		}
		
		SetSound();
	}
	
	/// <summary>
	/// Maps effvol and musvol from 0 to 5 onto volume in steps of 0.2, e.g. 3 gives 0.6. Effect
	/// volume covers audio1 and theaudio1 to theaudio4; music volume covers music1 and music2. A
	/// value outside 0 to 5 leaves the volumes as they were.
	/// </summary>
	public virtual void  SetSound (){
	
		if(effvol==0){
			audio1.volume=0;
			theaudio1.volume=0;
			theaudio2.volume=0;
			theaudio3.volume=0;
			theaudio4.volume=0;
		}
		if(effvol==1){
			audio1.volume=0.2f;
			theaudio1.volume=0.2f;
			theaudio2.volume=0.2f;
			theaudio3.volume=0.2f;
			theaudio4.volume=0.2f;
		}
		if(effvol==2){
			audio1.volume=0.4f;
			theaudio1.volume=0.4f;
			theaudio2.volume=0.4f;
			theaudio3.volume=0.4f;
			theaudio4.volume=0.4f;
		}
		if(effvol==3){
			audio1.volume=0.6f;
			theaudio1.volume=0.6f;
			theaudio2.volume=0.6f;
			theaudio3.volume=0.6f;
			theaudio4.volume=0.6f;
		}
		if(effvol==4){
			audio1.volume=0.8f;
			theaudio1.volume=0.8f;
			theaudio2.volume=0.8f;
			theaudio3.volume=0.8f;
			theaudio4.volume=0.8f;
		}
		if(effvol==5){
			audio1.volume=1;
			theaudio1.volume=1;
			theaudio2.volume=1;
			theaudio3.volume=1;
			theaudio4.volume=1;
		}
		
		
		if(musvol==0){
			music1.volume=0;
			music2.volume=0;
		}
		if(musvol==1){
			music1.volume=0.2f;
			music2.volume=0.2f;
		}
		if(musvol==2){
			music1.volume=0.4f;
			music2.volume=0.4f;
		}
		if(musvol==3){
			music1.volume=0.6f;
			music2.volume=0.6f;
		}
		if(musvol==4){
			music1.volume=0.8f;
			music2.volume=0.8f;
		}
		if(musvol==5){
			music1.volume=1;
			music2.volume=1;
		}
	}
	
	/// <summary>
	/// Only the x coordinate moves: 1 when shown and -1 when hidden by HideBanner, with y and z
	/// kept.
	/// </summary>
	public virtual void  ShowBanner (){
		var bannerpos = banner.transform.position;
		bannerpos.x = 1;
		banner.transform.position = bannerpos;
	}
	
	public virtual void  HideBanner (){
		var bannerpos = banner.transform.position;
		bannerpos.x = -1;
		banner.transform.position = bannerpos;
	}
	
	
}
