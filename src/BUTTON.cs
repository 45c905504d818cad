/*
 * Turns a clickable scene object into one of several menu actions, chosen by its type number, and
 * every action reads and writes one shared DATA component found by object name. Activate does the
 * work: after a short cooldown, and while DATA is not in the middle of a screen load, it buys or
 * picks a fighter (type 1), confirms a pick, starts a screen change, fills the trophy panel, or
 * steps an option value. Most actions write a target screen and a load timer into DATA and play a
 * sound, and DATA carries out the change. Update only counts the cooldown down. Start must run
 * before Activate, because Activate reads DATA through the reference that Start stores.
 */
using UnityEngine;
 
/// <summary>
/// One menu button. The same script serves every button kind: type picks the action and refer picks
/// which fighter or trophy it acts on.
/// </summary>
[System.Serializable]
public class BUTTON : MonoBehaviour
{
/// <summary>
/// Frames left before Activate may act again. Activate sets it to 3 and Update lowers it by one per
/// frame until it reaches 0.
/// </summary>
public int activetimit;
/// <summary>
/// Action selector read by Activate: 1 buys or picks a fighter, 2 confirms a pick, 3 sets
/// replaypoint with a load timer, 4, 5, 6, 25 and 26 change screens, 20 and 21 step the level, 90
/// shows trophy details, and 50 to 55 step options. Any other value makes Activate do nothing
/// except reset the cooldown.
/// </summary>
public int type = 1;
/// <summary>
/// Index of the fighter (1 to 13 in the type 1 branches) or the trophy slot (1 to 24 in the type 90
/// branches) this button stands for. It also builds the lock object's name, so refer 4 looks up
/// CHAR4LOCK.
/// </summary>
public int refer = 1; 
/// <summary>
/// Price a type 1 button charges for a fighter that is for sale; the purchase goes ahead only when
/// cash is at least this amount.
/// </summary>
public int cost = 1000;
/// <summary>
/// Shared DATA component, filled by Start. Activate reads loadtimit, the trophy counters, option
/// values and preview prefabs through it.
/// </summary>
public DATA data; 

/// <summary>
/// Looks up the scene object named DATA. If none exists, Find returns null and the GetComponent
/// call throws, leaving data unset.
/// </summary>
public void Start () { data = GameObject.Find("DATA").GetComponent<DATA>(); }
/// <summary>
/// Counts the cooldown down once per frame and stops at 0, the value Activate requires before it
/// acts.
/// </summary>
public void Update () { if(activetimit > 0){activetimit--;} }
/// <summary>
/// Nothing happens while the cooldown is above 0 or while DATA.loadtimit is 1 or more, so once any
/// button sets loadtimit to 150, every button ignores presses until DATA lowers it. For type 1, a
/// lock whose material alpha is exactly 1 and whose texture is DATA.dollarsign marks a fighter for
/// sale. The purchase also needs cash greater than cost minus 1: with cost 1000, cash 1000 passes
/// and cash 999 fails.
/// </summary>
public void Activate () { if(activetimit == 0 && data.loadtimit < 1){ if(type == 1)
{ if(GameObject.Find("CHAR"+refer+"LOCK").renderer.material.color.a == 1 &&
 GameObject.Find("CHAR"+refer+"LOCK").renderer.material.mainTexture==GameObject.Find("DATA").GetComponent<DATA>().dollarsign &&
 GameObject.Find("DATA").GetComponent<DATA>().cash > cost-1)
{ if(refer == 1 && GameObject.Find("DATA").GetComponent<DATA>().f1bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f1bought = 1;
// The price is charged only while the fighter's bought flag is still 0, and the flag is then set
// to 1, so a second press cannot charge twice. Cash 2500 with cost 1000 leaves 1500. The coin
// effect spawns at this button's position.
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
 // The same flag, charge and effect steps repeat for refer 2 to 13, each against its own fNbought
 // field. A refer outside 1 to 13 matches no branch and charges nothing.
 if(refer == 2 && GameObject.Find("DATA").GetComponent<DATA>().f2bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f2bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
 if(refer == 3 && GameObject.Find("DATA").GetComponent<DATA>().f3bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f3bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
 if(refer == 4 && GameObject.Find("DATA").GetComponent<DATA>().f4bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f4bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
 if(refer == 5 && GameObject.Find("DATA").GetComponent<DATA>().f5bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f5bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
 if(refer == 6 && GameObject.Find("DATA").GetComponent<DATA>().f6bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f6bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
if(refer == 7 && GameObject.Find("DATA").GetComponent<DATA>().f7bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f7bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
if(refer == 8 && GameObject.Find("DATA").GetComponent<DATA>().f8bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f8bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
if(refer == 9 && GameObject.Find("DATA").GetComponent<DATA>().f9bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f9bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
if(refer == 10 && GameObject.Find("DATA").GetComponent<DATA>().f10bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f10bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
if(refer == 11 && GameObject.Find("DATA").GetComponent<DATA>().f11bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f11bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
if(refer == 12 && GameObject.Find("DATA").GetComponent<DATA>().f12bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f12bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
if(refer == 13 && GameObject.Find("DATA").GetComponent<DATA>().f13bought == 0)
{GameObject.Find("DATA").GetComponent<DATA>().f13bought = 1;
GameObject.Find("DATA").GetComponent<DATA>().cash = GameObject.Find("DATA").GetComponent<DATA>().cash - cost;
Instantiate(data.coinmadness, transform.position, Quaternion.identity ); }
// These three steps run whenever the sale checks above passed, even when the bought flag was
// already 1 and nothing was charged. They send DATA toward screen 1 with a 150 load timer and play
// the purchase sound.
GameObject.Find("DATA").GetComponent<DATA>().loadtimit = 150;
GameObject.Find("DATA").GetComponent<DATA>().nextscreen = 1;
GameObject.Find("DATA").GetComponent<DATA>().theaudio4.Play(); }

// A lock with alpha exactly 0 marks a fighter that can be picked. Alpha values strictly between 0
// and 1 fall through both this check and the purchase check.
if(GameObject.Find("CHAR"+refer+"LOCK").renderer.material.color.a==0)
 { if(GameObject.Find("DATA").GetComponent<DATA>().f1 == null){ if(GameObject.Find("ANIM1")){Destroy(GameObject.Find("ANIM1"));}
 // Moves the selection marker to x = -3.5 for the player 1 side. The vector is copied, changed and
 // assigned back because transform.position returns a copy; its height is set after both side
 // branches.
 var temp = GameObject.Find("SELECT1").transform.position; temp.x = -3.5f; GameObject.Find("SELECT1").transform.position = temp;
// Each refer writes its display name to CHAR1NAME and spawns its preview prefab from DATA at
// ANIMSPAWN1, turned 135 degrees about the vertical axis.
if(refer == 1) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "ANIMU";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter1anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0)); }
if(refer == 2) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "STEVE";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter2anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0)); }
if(refer == 3) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "BRICK";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter3anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0));  }
if(refer == 4) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "ELFINGTON";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter4anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0));  }
if(refer == 5) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "BUDU";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter5anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0));  }
if(refer == 6) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "SIR PUGSLY";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter6anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0));  }
 if(refer == 7) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "ZOMBRO";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter7anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0));  }
if(refer == 8) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "SECURITRON";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter8anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0));  }
if(refer == 9) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "HUGE KWON DO";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter9anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0));  }
if(refer == 10) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "LI LATFLARE";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter10anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0));  }
if(refer == 11) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "SIR PUGSLY";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter11anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0));  }
if(refer == 12) { GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "SIR PUGSLY";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter12anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0));  }
if(refer == 13) {GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text = "SIR PUGSLY";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter13anim,
GameObject.Find("ANIMSPAWN1").transform.position,Quaternion.Euler(0, 135, 0));  }
// Copies the name just written, so P1NAME matches CHAR1NAME after a pick. A refer outside 1 to 13
// copies whatever text CHAR1NAME already held.
GameObject.Find("P1NAME").GetComponent<TextMesh>().text = GameObject.Find("CHAR1NAME").GetComponent<TextMesh>().text; }
else { if(GameObject.Find("ANIM2")){Destroy(GameObject.Find("ANIM2"));}
 // The player 2 marker position mirrors player 1's -3.5.
 var temp2 = GameObject.Find("SELECT1").transform.position; temp2.x = 3.5f; GameObject.Find("SELECT1").transform.position = temp2;
if(refer == 1) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "ANIMU";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter1anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 2) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "STEVE";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter2anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 3) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "BRICK";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter3anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 4) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "ELFINGTON";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter4anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 5) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "BUDU";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter5anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 6) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "SIR PUGSLY";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter6anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 7) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "ZOMBRO";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter7anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 8) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "SECURITRON";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter8anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 9) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "HUGE KWON DO";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter9anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 10) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "LI LATFLARE";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter10anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 11) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "SIR PUGSLY";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter11anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 12) { GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "SIR PUGSLY";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter12anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
if(refer == 13) {GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text = "SIR PUGSLY";
Instantiate(GameObject.Find("DATA").GetComponent<DATA>().fighter13anim,
GameObject.Find("ANIMSPAWN2").transform.position,Quaternion.Euler(0, 180, 0)); }
GameObject.Find("P2NAME").GetComponent<TextMesh>().text = GameObject.Find("CHAR2NAME").GetComponent<TextMesh>().text; }
// Removes the hint for the side now picking: HINT4 while DATA.f1 is null, HINT5 otherwise. Each is
// destroyed only if it still exists, so repeated picks do nothing further here.
if(GameObject.Find("DATA").GetComponent<DATA>().f1 == null){ if(GameObject.Find("HINT4")){Destroy(GameObject.Find("HINT4"));}}
	else {if(GameObject.Find("HINT5")){Destroy(GameObject.Find("HINT5"));}}
// Stores the picked fighter index in DATA. It is written after the side-specific work, so both
// sides store it in the same field.
GameObject.Find("DATA").GetComponent<DATA>().currentfighter = refer;
// Sets the marker's height to -0.6 after the side branch has placed its x.
var temp3 = GameObject.Find("SELECT1").transform.position; temp3.y = -0.6f; GameObject.Find("SELECT1").transform.position = temp3; }}



// Type 2 hands the confirm step to DATA: Select1 while DATA.f1 is null, Select2 once it is set.
// Which side is confirmed therefore follows the same f1 test the pick branch uses.
if(type == 2) { if(GameObject.Find("DATA").GetComponent<DATA>().f1 == null){ 
GameObject.Find("DATA").GetComponent<DATA>().Select1();
GameObject.Find("DATA").GetComponent<DATA>().theaudio1.Play(); }
else { GameObject.Find("DATA").GetComponent<DATA>().Select2();
GameObject.Find("DATA").GetComponent<DATA>().theaudio1.Play(); }}

// Type 3 starts a load timer of 150 without choosing nextscreen and sets replaypoint to 1000000,
// leaving the rest to DATA.
if(type == 3) { 
GameObject.Find("DATA").GetComponent<DATA>().theaudio1.Play();
GameObject.Find("DATA").GetComponent<DATA>().loadtimit = 150;
GameObject.Find("DATA").GetComponent<DATA>().replaypoint = 1000000; }

// Types 4, 5 and 6 differ only in the screen number handed to DATA (1, 5 and 6). Each also sets
// the 150 load timer, which locks every button out through the guard at the top of Activate.
if(type == 4) { 
GameObject.Find("DATA").GetComponent<DATA>().loadtimit = 150;
GameObject.Find("DATA").GetComponent<DATA>().nextscreen = 1;
GameObject.Find("DATA").GetComponent<DATA>().theaudio1.Play(); }

if(type == 5) { 
GameObject.Find("DATA").GetComponent<DATA>().loadtimit = 150;
GameObject.Find("DATA").GetComponent<DATA>().nextscreen = 5;
GameObject.Find("DATA").GetComponent<DATA>().theaudio1.Play(); }

if(type == 6) { 
GameObject.Find("DATA").GetComponent<DATA>().loadtimit = 150;
GameObject.Find("DATA").GetComponent<DATA>().nextscreen = 6;
GameObject.Find("DATA").GetComponent<DATA>().theaudio1.Play(); }

// Types 20 and 21 step the level choice through DATA's LevLeft and LevRight and play the same
// click as the other menu buttons.
if(type == 20) { 
GameObject.Find("DATA").GetComponent<DATA>().LevLeft();
GameObject.Find("DATA").GetComponent<DATA>().theaudio1.Play(); }

if(type == 21) { 
GameObject.Find("DATA").GetComponent<DATA>().LevRight();
GameObject.Find("DATA").GetComponent<DATA>().theaudio1.Play(); }


// Type 25 requests screen 2 and plays theaudio2 instead of the theaudio1 that most menu actions
// use.
if(type == 25) { 
GameObject.Find("DATA").GetComponent<DATA>().nextscreen = 2;
GameObject.Find("DATA").GetComponent<DATA>().loadtimit = 150;
GameObject.Find("DATA").GetComponent<DATA>().theaudio2.Play(); }

// Type 26 does the same toward screen 10, which also tears down a fight.
if(type == 26) { 
GameObject.Find("DATA").GetComponent<DATA>().nextscreen = 10;
GameObject.Find("DATA").GetComponent<DATA>().loadtimit = 150;
 GameObject.Find("DATA").GetComponent<DATA>().theaudio2.Play(); }

// Type 90 fills the trophy panel. The backing object moves onto this button, then three text
// fields get the name, prize and challenge for slot refer, chosen by data.trophy[refer].
if(type == 90) { GameObject.Find("TROPHYBACK").transform.position = transform.position;
// For fighter trophies 1 to 10, the slot value is a tier: 0 shows bronze for the first win at
// 1,000, 1 shows silver for 10 wins at 5,000, 2 shows gold for 30 wins at 12,500, and 3 shows the
// gold text with OWNED. Progress comes from the matching charNbeata field, so char1beata 4 at tier
// 1 reads (4/10).
if(refer == 1) { if(data.trophy[refer] == 0){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "BRONZE ANIMU TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 1,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN FIRST FIGHT WITH ANIMU ("+data.char1beata+"/1)";}
if(data.trophy[refer] == 1){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "SILVER ANIMU TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 10 FIGHTS WITH ANIMU ("+data.char1beata+"/10)";}
if(data.trophy[refer] == 2){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD ANIMU TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 12,500";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH ANIMU ("+data.char1beata+"/30)";}
 // Tier 3 keeps the 30-win challenge text with its counter but shows OWNED in place of a prize. A
 // slot value above 3 or below 0 matches no tier and leaves all three texts as the previous trophy
 // button set them.
 if(data.trophy[refer] == 3){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD ANIMU TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED"; 
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH ANIMU ("+data.char1beata+"/30)";}
}

// Slots 2 to 10 repeat the same four tiers for the other fighters, each with its own name and
// charNbeata counter.
if(refer == 2) { if(data.trophy[refer] == 0)
{GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "BRONZE STEVE TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 1,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN FIRST FIGHT WITH STEVE ("+data.char2beata+"/1)";}
if(data.trophy[refer] == 1){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "SILVER STEVE TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 10 FIGHTS WITH STEVE ("+data.char2beata+"/10)";}
if(data.trophy[refer] == 2){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD STEVE TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 12,500";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH STEVE ("+data.char2beata+"/30)";}
 if(data.trophy[refer] == 3){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD STEVE TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH STEVE ("+data.char2beata+"/30)";}
}

if(refer == 3) { if(data.trophy[refer] == 0){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "BRONZE BRICK TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 1,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN FIRST FIGHT WITH BRICK ("+data.char3beata+"/1)";}
if(data.trophy[refer] == 1){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "SILVER BRICK TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 10 FIGHTS WITH BRICK ("+data.char3beata+"/10)";}
if(data.trophy[refer] == 2){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD BRICK TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 12,500";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH BRICK ("+data.char3beata+"/30)";}
 if(data.trophy[refer] == 3){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD BRICK TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH BRICK ("+data.char3beata+"/30)";}
}

if(refer == 4) { if(data.trophy[refer] == 0){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "BRONZE ELFINGTON TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 1,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN FIRST FIGHT WITH ELFINGTON ("+data.char4beata+"/1)";}
if(data.trophy[refer] == 1){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "SILVER ELFINGTON TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 10 FIGHTS WITH ELFINGTON ("+data.char4beata+"/10)";}
if(data.trophy[refer] == 2){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD ELFINGTON TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 12,500";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH ELFINGTON ("+data.char4beata+"/30)";}
 if(data.trophy[refer] == 3){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD ELFINGTON TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH ELFINGTON ("+data.char4beata+"/30)";}
}

if(refer == 5) { if(data.trophy[refer] == 0){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "BRONZE BUDU TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 1,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN FIRST FIGHT WITH BUDU ("+data.char5beata+"/1)";}
if(data.trophy[refer] == 1){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "SILVER BUDU TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 10 FIGHTS WITH BUDU ("+data.char5beata+"/10)";}
if(data.trophy[refer] == 2){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD BUDU TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 12,500";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH BUDU ("+data.char5beata+"/30)";}
 if(data.trophy[refer] == 3){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD BUDU TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED"; 
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH BUDU ("+data.char5beata+"/30)";}
}

if(refer == 6) { if(data.trophy[refer] == 0){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "BRONZE SIR PUGSLY TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 1,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN FIRST FIGHT WITH SIR PUGSLY ("+data.char6beata+"/1)";}
if(data.trophy[refer] == 1){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "SILVER SIR PUGSLY TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 10 FIGHTS WITH SIR PUGSLY ("+data.char6beata+"/10)";}
if(data.trophy[refer] == 2){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD SIR PUGSLY TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 12,500";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH SIR PUGSLY ("+data.char6beata+"/30)";}
 if(data.trophy[refer] == 3){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD SIR PUGSLY TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED"; 
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH SIR PUGSLY ("+data.char6beata+"/30)";}
}

if(refer == 7) { if(data.trophy[refer] == 0){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "BRONZE ZOMBRO TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 1,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN FIRST FIGHT WITH ZOMBRO ("+data.char7beata+"/1)";}
if(data.trophy[refer] == 1){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "SILVER ZOMBRO TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 10 FIGHTS WITH ZOMBRO ("+data.char7beata+"/10)";}
if(data.trophy[refer] == 2){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD ZOMBRO TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 12,500";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH ZOMBRO ("+data.char7beata+"/30)";}
 if(data.trophy[refer] == 3){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD ZOMBRO TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED"; 
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH ZOMBRO ("+data.char7beata+"/30)";}
}

if(refer == 8) { if(data.trophy[refer] == 0){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "BRONZE SECURITRON TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 1,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN FIRST FIGHT WITH SECURITRON ("+data.char8beata+"/1)";}
if(data.trophy[refer] == 1){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "SILVER SECURITRON TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 10 FIGHTS WITH SECURITRON ("+data.char8beata+"/10)";}
if(data.trophy[refer] == 2){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD SECURITRON TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 12,500";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH SECURITRON ("+data.char8beata+"/30)";}
 if(data.trophy[refer] == 3){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD SECURITRON TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED"; 
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH SECURITRON ("+data.char8beata+"/30)";}
}

if(refer == 9) { if(data.trophy[refer] == 0){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "BRONZE HUGE KWON DO TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 1,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN FIRST FIGHT WITH HUGE KWON DO ("+data.char9beata+"/1)";}
if(data.trophy[refer] == 1){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "SILVER HUGE KWON DO TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 10 FIGHTS WITH HUGE KWON DO ("+data.char9beata+"/10)";}
if(data.trophy[refer] == 2){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD HUGE KWON DO TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 12,500";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH HUGE KWON DO ("+data.char9beata+"/30)";}
 if(data.trophy[refer] == 3){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD HUGE KWON DO TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED"; 
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH HUGE KWON DO ("+data.char9beata+"/30)";}
}

if(refer == 10) { if(data.trophy[refer] == 0){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "BRONZE LI LATFLARE TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 1,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN FIRST FIGHT WITH LI LATFLARE ("+data.char10beata+"/1)";}
if(data.trophy[refer] == 1){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "SILVER LI LATFLARE TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 10 FIGHTS WITH LI LATFLARE ("+data.char10beata+"/10)";}
if(data.trophy[refer] == 2){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD LI LATFLARE TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 12,500";
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH LI LATFLARE ("+data.char10beata+"/30)";}
 if(data.trophy[refer] == 3){
GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GOLD LI LATFLARE TROPHY";
GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED"; 
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 30 FIGHTS WITH LI LATFLARE ("+data.char10beata+"/30)";}
}

// Slots 11 to 13 show placeholder text. The prize line is written only when the slot value is 0,
// so for any other value it keeps the text left by the trophy shown before.
if(refer > 10 && refer < 14) { GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "COMING SOON";
if(data.trophy[refer] == 0) { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE -----";}
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "-----";}

// Slots 14 to 24 are single-step trophies: value 0 shows the prize, any other value shows OWNED,
// and the challenge line shows progress against a fixed goal, such as totalwins 7 giving (7/10).
if(refer == 14) { GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "IRON FIST TROPHY";
if(data.trophy[refer] == 0) { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000" ;} 
else { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";}
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 10 FIGHTS ("+data.totalwins+"/10)";}

if(refer == 15) { GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "IRON FACE TROPHY";
if(data.trophy[refer] == 0) { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 5,000" ;} 
else { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";}
// Losses count toward this slot and slot 17, read from DATA.totallosses.
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "LOSE 10 FIGHTS ("+data.totallosses+"/10)";}

if(refer == 16) { GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "FACE PUNCHER TROPHY";
if(data.trophy[refer] == 0) { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 15,000" ;} 
else { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";}
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN 50 FIGHTS ("+data.totalwins+"/50)";}

if(refer == 17) { GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "FACE PUNCHED TROPHY";
if(data.trophy[refer] == 0) { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 15,000" ;} 
else { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";}
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "LOSE 50 FIGHTS ("+data.totallosses+"/50)";}

if(refer == 18) { GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "JOURNEYMAN TROPHY";
if(data.trophy[refer] == 0) { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 50,000" ;} 
else { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";}
// The sum is bracketed so it is added as numbers before being joined into the string: totalwins
// 120 and totallosses 35 show (155/200), whereas without the brackets the two would be appended as
// text, giving 12035.
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "COMPLETE 200 FIGHTS ("+(data.totalwins+data.totallosses)+"/200)";}

if(refer == 19) { GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "GRUDGE MATCH TROPHY";
if(data.trophy[refer] == 0) { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 10,000" ;} 
else { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";}
// Slots 19 and 20 show only the goal, with no counter.
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "BEAT BUDU WITH ELFINGTON";}

if(refer == 20) { GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "Z SURVIVOR TROPHY";
if(data.trophy[refer] == 0) { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 10,000" ;} 
else { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";}
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "KO ZOMBRO" ;}

if(refer == 21) { GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "ANIMU'S JOURNEY TROPHY";
if(data.trophy[refer] == 0) { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 20,000" ;} 
else { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";}
// Progress for slot 21 comes from DATA.trophytick4.
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "BEAT 10 DIFFERENT FIGHTERS WITH ANIMU ("+data.trophytick4+"/10)";}

// Slots 22 and 23 use the same placeholder handling as 11 to 13, including the prize line kept
// from before when the value is not 0.
if(refer > 21 && refer < 24) { GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "COMING SOON";
if(data.trophy[refer] == 0) { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE -----";}
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "-----";}

if(refer == 24) { GameObject.Find("TROPHYNAME").GetComponent<TextMesh>().text = "ULTIMATE CHAMPION TROPHY";
if(data.trophy[refer] == 0) { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "PRIZE 250,000" ;} 
else { GameObject.Find("TROPHYPRIZE").GetComponent<TextMesh>().text = "OWNED";}
// The champion slot counts DATA.totaltrophies against 24.
GameObject.Find("TROPHYCHALLENGE").GetComponent<TextMesh>().text = "WIN ALL OTHER TROPHIES ("+data.totaltrophies+"/24)";}}

// Types 50 to 55 each step one setting: music volume and effect volume stay within 0 to 5, and
// difficulty within 0 to 3. Even types lower the value and play theaudio2; odd types raise it and
// play theaudio1. At a limit the step is skipped with no sound, so musvol 5 with type 51 stays 5
// and silent. SetOptions runs after each change. Types 56 to 59 enter the block but match nothing.
if(type > 49 && type < 60) {
if(type == 50 && data.musvol > 0) { data.musvol--; data.SetOptions();
GameObject.Find("DATA").GetComponent<DATA>().theaudio2.Play(); }
if(type == 51 && data.musvol < 5) { data.musvol++; data.SetOptions();
GameObject.Find("DATA").GetComponent<DATA>().theaudio1.Play(); }
if(type == 52 && data.effvol > 0) { data.effvol--; data.SetOptions();
GameObject.Find("DATA").GetComponent<DATA>().theaudio2.Play(); }
if(type == 53 && data.effvol < 5) { data.effvol++; data.SetOptions();
GameObject.Find("DATA").GetComponent<DATA>().theaudio1.Play(); }
if(type == 54 && data.difficulty > 0) { data.difficulty--; data.SetOptions();
GameObject.Find("DATA").GetComponent<DATA>().theaudio2.Play(); }
if(type == 55 && data.difficulty < 3) { data.difficulty++; data.SetOptions();
GameObject.Find("DATA").GetComponent<DATA>().theaudio1.Play(); }}
}
// The cooldown is reset on every call, including calls the guard above rejected, so calls that
// keep arriving before Update brings it to 0 keep the button locked.
activetimit = 3; } }
