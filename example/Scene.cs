// The scene that the engine would load, built in code: the splash, whose startpackage is the
// prefab holding the game, and the prefabs that the scripts are handed. Art is blank placeholders.
using System;
using UnityEngine;

/// <summary>
/// Each name in parts is read twice in Fighter. A leading L or R gives the side, and the rest picks
/// the size and mass. The whole name, lowercased, must also be a public BOXER field, because Set
/// looks the field up by that string.
/// </summary>
public static class Scene
{
	static readonly string[] parts = { "HIPS", "TORSO", "HEAD", "LARM", "LFARM", "LHAND", "LTHIGH", "LCALF", "LFOOT", "RARM", "RFARM", "RHAND", "RTHIGH", "RCALF", "RFOOT" };

	// A named child with components, at a place in its parent.
	static GameObject Make(string name, GameObject parent, float x, float y, float z, params Type[] components)
	{
		var go = new GameObject(name);
		// The parent is set before the local position because the parent setter keeps the world
		// position. In the other order, x, y and z would end up as world coordinates.
		if (parent) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		foreach (var type in components) go.AddComponent(type);
		return go;
	}

	/// <summary>
	/// A button gets Renderer, Collider and BUTTON, and type and refer are kept on the BUTTON.
	/// refer stays 1 except where one type serves many buttons: the character slots (refer 1 to 13)
	/// and the trophy slots (refer 1 to 24).
	/// </summary>
	static GameObject Button(string name, GameObject parent, float x, float y, float z, int type, int refer = 1)
	{
		var go = Make(name, parent, x, y, z, typeof(Renderer), typeof(Collider), typeof(BUTTON));
		go.tag = "BUTTON";
		go.transform.localScale = new Vector3(1, 0.5f, 0.1f);
		go.GetComponent<BUTTON>().type = type;
		go.GetComponent<BUTTON>().refer = refer;
		return go;
	}

	static GameObject Text(string name, GameObject parent, float x, float y, float z, string text = "")
	{
		var go = Make(name, parent, x, y, z, typeof(Renderer), typeof(TextMesh));
		go.GetComponent<TextMesh>().text = text;
		return go;
	}

	/// <summary>
	/// Returning root lets an object be registered and assigned in one expression.
	/// </summary>
	static GameObject Prefab(GameObject root)
	{
		Host.Prefab(root);
		return root;
	}

	/// <summary>
	/// Sets a public field by name through reflection, for numbered fields such as fighter1 to
	/// fighter13 that can't be indexed. A misspelt name makes GetField return null, and the call
	/// then throws. A value of the wrong type also throws.
	/// </summary>
	static void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);

	public static void Build()
	{
		// These prefabs come first because DATA and every fighter hold references to them: sweat1,
		// sweat2 and texter go into each Fighter call below.
		var sweat1 = Prefab(Make("SWEAT1", null, 0, 0, 0, typeof(Renderer), typeof(SWEAT)));
		var sweat2 = Prefab(Make("SWEAT2", null, 0, 0, 0, typeof(Renderer), typeof(SWEAT)));
		var texter = Prefab(Make("DAMAGETEXT", null, 0, 0, 0, typeof(Renderer), typeof(TextMesh), typeof(TEXTER)));
		var trophytext = Prefab(Make("TROPHYTEXT", null, 0, 0, 0, typeof(Renderer), typeof(TextMesh), typeof(TEXTER)));
		trophytext.GetComponent<TEXTER>().killer = 0;
		trophytext.GetComponent<TEXTER>().tropher = 1;
		var win = Prefab(Make("WIN", null, 0, 0, 0, typeof(Renderer), typeof(KILLIT)));
		var lose = Prefab(Make("LOSE", null, 0, 0, 0, typeof(Renderer), typeof(KILLIT)));
		lose.GetComponent<KILLIT>().loser = 1;

		// DATA starts at the root and is moved under GAME later. Both sit at the origin, so the
		// parent setter keeping the world position changes nothing.
		var data = Make("DATA", null, 0, 0, 0, typeof(DATA)).GetComponent<DATA>();
		data.sweat1 = sweat1;
		data.sweat2 = sweat2;
		data.trophytext = trophytext;
		data.costtext = Prefab(Text("COSTTEXT", null, 0, 0, 0));
		data.coinmadness = Prefab(Make("COINBURST", null, 0, 0, 0, typeof(ParticleSystem)));
		data.winobj = win;
		data.loseobj = lose;
		data.dollarsign = new Texture { name = "DOLLAR" };
		data.locksign = new Texture { name = "LOCK" };
		data.trophy = new int[25];
		foreach (var sound in new[] { "audio1", "music1", "music2" }) Set(data, sound, data.gameObject.AddComponent<AudioSource>());
		for (int i = 1; i <= 10; i++) Set(data, "theaudio" + i, data.gameObject.AddComponent<AudioSource>());
		// Each character gets its own beat array, its own freshly built fighter prefab and a
		// preview. The previews all share the name PREVIEW.
		for (int i = 1; i <= 13; i++)
		{
			Set(data, "char" + i + "beat", new int[14]);
			Set(data, "fighter" + i, Fighter(sweat1, sweat2, texter));
			var preview = Make("PREVIEW", null, 0, 0, 0, typeof(Renderer), typeof(Animation), typeof(ANIM));
			Set(data, "fighter" + i + "anim", Prefab(preview));
		}
		data.maxlev = 3;
		// These arrays are indexed by stage number 1 to maxlev. level[0] stays null while
		// levimg[0] still gets a texture. Only Stage(3) adds WATER.
		data.level = new GameObject[4];
		data.levimg = new Texture[4];
		for (int i = 0; i <= 3; i++)
		{
			data.levimg[i] = new Texture { name = "STAGE" + i };
			if (i > 0) data.level[i] = Stage(i);
		}
		data.trophyblock = TrophyBlock();
		data.optionblock = OptionBlock();

		var game = Make("GAME", null, 0, 0, 0);
		data.transform.parent = game.transform;
		var camera = Make("CAMERA", game, 0, 0, 0, typeof(Camera), typeof(FOLLOW));
		camera.tag = "MainCamera";
		camera.GetComponent<FOLLOW>().followdist = 5;
		Make("LOADSCREEN", camera, 0, 0, 0.5f, typeof(Renderer)).transform.localScale = new Vector3(2, 2, 0.01f);
		var coin = Text("COIN", camera, 3, 2.25f, 6);
		data.cointext = coin;
		// The shadow sits 0.03 right of, 0.03 below and 0.01 behind COIN, and MATCHTEXT is given
		// COIN to copy.
		Text("COINSHADOW", coin, 0.03f, -0.03f, 0.01f).AddComponent<MATCHTEXT>().texta = coin;
		Make("COINPARTICLES", camera, 3, 2.25f, 6, typeof(ParticleSystem));
		Hud(camera, data);
		Menus(game, data);
		var ads = Make("ADSUMMONER", game, 0, 0, 0, typeof(ADSUMMONER)).GetComponent<ADSUMMONER>();
		ads.adobj = Prefab(Make("ADOBJ", null, 0, 0, 0));
		ads.adcall = Prefab(Make("AD", null, 0, 0, 0, typeof(ADCALL)));
		Make("BANNER", game, 1, -4, 9, typeof(Renderer));
		Make("CLICKER", game, 0, 0, 0, typeof(CLICKER));
		// The start points face each other. A yaw of 90 turns forward (0, 0, 1) into (1, 0, 0), so
		// the point at x = -3 faces the one at x = 3, which turns -90 back towards it.
		Make("STARTPOS1", game, -3, 0, 0).transform.rotation = Quaternion.Euler(0, 90, 0);
		Make("STARTPOS2", game, 3, 0, 0).transform.rotation = Quaternion.Euler(0, -90, 0);
		Prefab(game);

		// SPLASH stays in the scene and is not registered; its startpackage is the finished GAME
		// prefab.
		var splash = Make("SPLASH", null, 0, 0, 0, typeof(BIGSMOKE)).GetComponent<BIGSMOKE>();
		splash.bigsmoke = Make("SMOKE", splash.gameObject, 0, 0, 5, typeof(Renderer));
		splash.mover = Make("LOGO", splash.gameObject, -2, 0, 4, typeof(Renderer), typeof(MOVER2));
		splash.startpackage = game;
	}

	// The fight HUD, in front of the camera: names, scores, clock, hp bars, round marks, the
	// knockdown count, the on-screen fight buttons and the replay panel.
	static void Hud(GameObject camera, DATA data)
	{
		var hud = Make("INGAME", camera, 0, -1000, 0);
		Text("P1NAME", hud, -1.5f, 1.4f, 3);
		Text("P2NAME", hud, 1.5f, 1.4f, 3);
		Text("P1SCORE", hud, -1.5f, 1.1f, 3);
		Text("P2SCORE", hud, 1.5f, 1.1f, 3);
		Text("TIMER", hud, 0, 1.4f, 3);
		data.counter = Text("COUNTER", hud, 0, 0, 3);
		for (int p = 1; p <= 2; p++)
		{
			// Player 1 is mirrored to the left. A full bar is 0.75 wide and centred at 0.425, so
			// it reaches out to 0.8. The tests expect that outer edge to stay put as the bar
			// shrinks: at half hp the width is 0.375 and the centre is 0.8 - 0.1875.
			float side = p == 1 ? -1 : 1;
			Make("P" + p + "HPBAR", hud, side * 0.425f, 1.0f, 2, typeof(Renderer)).transform.localScale = new Vector3(0.75f, 0.06f, 0.01f);
			Make("P" + p + "MARK1", hud, side * 0.9f, 0.9f, 2, typeof(Renderer)).transform.localScale = new Vector3(0.05f, 0.05f, 0.01f);
			Make("P" + p + "MARK2", hud, side * 0.8f, 0.9f, 2, typeof(Renderer)).transform.localScale = new Vector3(0.05f, 0.05f, 0.01f);
		}
		var buttons = Make("BUTTONS", hud, 0, 0, 0);
		string[] names = { "WALKINBUTTON", "WALKOUTBUTTON", "TURNLEFTBUTTON", "TURNRIGHTBUTTON", "LEFTPUNCHBUTTON", "RIGHTPUNCHBUTTON" };
		for (int i = 0; i < names.Length; i++)
			Button(names[i], buttons, -1.25f + i * 0.5f, -0.9f, 2, 0).transform.localScale = new Vector3(0.3f, 0.2f, 0.01f);
		// Like INGAME, this panel waits at y = -1000; the tests find it at y = -4 while a replay
		// runs.
		var replay = Make("REPLAY", hud, 0, -1000, 10);
		Button("REPLAYBUTTON", replay, 0, 0, 0, 3);
	}

	// The main menu and the character select screen, both hidden at y = -1000 until shown.
	static void Menus(GameObject game, DATA data)
	{
		var main = Make("MAIN", game, 0, -1000, 0);
		Make("BACKDROP", main, 0, 0, 40, typeof(Renderer), typeof(SPINNER)).GetComponent<SPINNER>().dir = 2;
		var title = Make("TITLE", main, 0, 3.5f, 10, typeof(Renderer), typeof(TITLEDROP)).GetComponent<TITLEDROP>();
		title.beginpos = title.transform.localPosition;
		title.rocks = Prefab(Make("ROCKS", null, 0, 0, 0, typeof(Renderer)));
		for (int i = 1; i <= 13; i++)
		{
			var figure = Make("CHAR" + i + "MAIN", main, -7 + i, -4, 12, typeof(Renderer), typeof(MAINAPPEAR)).GetComponent<MAINAPPEAR>();
			figure.beginpos = figure.transform.localPosition;
		}
		Make("MAINPART", main, 0, 0, 10, typeof(ParticleSystem));
		Button("PLAYBUTTON", main, 0, 0.5f, 10, 4);
		Button("TROPHIESBUTTON", main, 0, -0.5f, 10, 5);
		Button("OPTIONSBUTTON", main, 0, -1.5f, 10, 6);

		var select = Make("CHARSELECT", game, 0, -1000, 3);
		for (int i = 1; i <= 13; i++)
		{
			// Characters 1 to 7 fill the upper row at y = -2.5, with x from -4.5 to 4.5 in steps
			// of 1.5. Characters 8 to 13 fill the lower row at y = -3.7, with x from -3.75 to
			// 3.75, half a step in; for example, i = 8 lands at x = -3.75.
			float x = i <= 7 ? -4.5f + (i - 1) * 1.5f : -3.75f + (i - 8) * 1.5f, y = i <= 7 ? -2.5f : -3.7f;
			Button("CHAR" + i, select, x, y, 5, 1, i).transform.localScale = new Vector3(1, 1, 0.1f);
			Make("CHAR" + i + "LOCK", select, x, y, 4.9f, typeof(Renderer)).transform.localScale = new Vector3(1, 1, 0.01f);
		}
		Text("CHAR1NAME", select, -3.5f, 2.7f, 5);
		Text("CHAR2NAME", select, 3.5f, 2.7f, 5);
		Make("SELECT1", select, 0, 0, 5, typeof(Renderer));
		Make("CHARACTER1", select, -3.5f, 0.5f, 5.5f, typeof(Renderer));
		Make("CHARACTER2", select, 3.5f, 0.5f, 5.5f, typeof(Renderer));
		Make("ANIMSPAWN1", select, -3.5f, -0.5f, 4.5f);
		Make("ANIMSPAWN2", select, 3.5f, -0.5f, 4.5f);
		Make("CHARSELPART", select, 0, 0, 5, typeof(ParticleSystem));
		Button("CONFIRMBUTTON", select, 0, -1, 5, 2);
		data.levquad = Make("LEVQUAD", select, 0, 1.5f, 5, typeof(Renderer));
		Button("LEVLEFTBUTTON", select, -1.2f, 1.5f, 5, 20);
		Button("LEVRIGHTBUTTON", select, 1.2f, 1.5f, 5, 21);
		// Type 25 is shared by all three back buttons.
		Button("CHARBACKBUTTON", select, -5, 3, 5, 25);

		for (int i = 1; i <= 5; i++)
		{
			// Hints 1 to 3 go on the main menu at x = 1.5, level with the three buttons at y =
			// 0.5, -0.5 and -1.5. Hints 4 and 5 go on the select screen, above the two fighter
			// slots at x = -3.5 and 3.5.
			var parent = i <= 3 ? main : select;
			var hint = Make("HINT" + i, parent, i <= 3 ? 1.5f : (i == 4 ? -3.5f : 3.5f), i <= 3 ? 1.5f - i : 1.8f, i <= 3 ? 10 : 5, typeof(Renderer), typeof(ALPHASLIDE));
			hint.tag = "HINT";
		}
	}

	// A fighter: every part a direct child with a body, a box, MASSER and POSER; the arms, torso
	// and head are jointed. At rest no two boxes overlap and none reaches the canvas.
	static GameObject Fighter(GameObject sweat1, GameObject sweat2, GameObject texter)
	{
		var fighter = Make("BOXER", null, 0, 0, 0, typeof(BOXER));
		var boxer = fighter.GetComponent<BOXER>();
		foreach (var name in parts)
		{
			// L gives side -1, R gives 1, and HIPS, TORSO and HEAD give 0, which also zeroes their
			// x. For example, LHAND becomes limb HAND at (-0.6, 2.4, 1).
			float side = name[0] == 'L' ? -1 : name[0] == 'R' ? 1 : 0;
			string limb = side == 0 ? name : name.Substring(1);
			// Only FOOT reaches the default branch. The int mass widens to float.
			var (x, y, z, size, mass) = limb switch
			{
				"HIPS" => (0f, 1.5f, 0f, new Vector3(0.6f, 0.4f, 0.3f), 5),
				"TORSO" => (0f, 2.2f, 0f, new Vector3(0.8f, 0.8f, 0.4f), 3),
				"HEAD" => (0f, 3f, 0f, new Vector3(0.5f, 0.5f, 0.5f), 1),
				"ARM" => (0.6f, 2.4f, 0f, new Vector3(0.3f, 0.3f, 0.3f), 1),
				"FARM" => (0.6f, 2.4f, 0.5f, new Vector3(0.3f, 0.3f, 0.3f), 1),
				"HAND" => (0.6f, 2.4f, 1f, new Vector3(0.3f, 0.3f, 0.3f), 1),
				"THIGH" => (0.2f, 1f, 0f, new Vector3(0.3f, 0.4f, 0.3f), 2),
				"CALF" => (0.2f, 0.5f, 0f, new Vector3(0.3f, 0.4f, 0.3f), 2),
				_ => (0.2f, 0.1f, 0.1f, new Vector3(0.3f, 0.2f, 0.4f), 5),
			};
			var part = Make(name, fighter, side * x, y, z, typeof(Renderer), typeof(Rigidbody), typeof(Collider), typeof(MASSER), typeof(POSER));
			part.transform.localScale = size;
			part.GetComponent<Rigidbody>().mass = mass;
			var poser = part.GetComponent<POSER>();
			poser.parental = fighter;
			// Each part's pos and rot share the 9991 length of eyeframe and replayhp below. The
			// tests read a part's pos at its fighter's frame during a replay.
			poser.pos = new Vector3[9991];
			poser.rot = new Vector3[9991];
			if (limb != "HIPS" && limb != "THIGH" && limb != "CALF" && limb != "FOOT")
			{
				part.AddComponent<HingeJoint>();
				part.AddComponent<JOINT>();
			}
			if (limb == "HAND") part.tag = "FIST";
			Set(boxer, name.ToLower(), part);
		}
		boxer.head.AddComponent<HEAD>().texter = texter;
		boxer.leye = Make("LEYE", boxer.head, -0.2f, 0.1f, 0.55f, typeof(Renderer));
		boxer.reye = Make("REYE", boxer.head, 0.2f, 0.1f, 0.55f, typeof(Renderer));
		boxer.eye1 = new Material { name = "OPEN" };
		boxer.eye2 = new Material { name = "CLOSED" };
		boxer.material1 = new PhysicMaterial();
		boxer.material2 = new PhysicMaterial();
		boxer.sweat1 = sweat1;
		boxer.sweat2 = sweat2;
		boxer.item = new GameObject[0];
		boxer.eyeframe = new int[9991];
		boxer.replayhp = new float[9991];
		return Prefab(fighter);
	}

	// A stage: the canvas, the crowd, an item, and water on the third.
	static GameObject Stage(int n)
	{
		var stage = Make("STAGE" + n, null, 0, 0, 0, typeof(LEVEL), typeof(CROWD));
		stage.GetComponent<CROWD>().crowd1 = new Texture { name = "CROWD1" };
		stage.GetComponent<CROWD>().crowd2 = new Texture { name = "CROWD2" };
		Make("CANVAS", stage, 0, -0.5f, 0, typeof(Renderer), typeof(Collider)).transform.localScale = new Vector3(20, 0.8f, 20);
		// Eight fans sit on a circle of radius 15, one every 45 degrees: i = 0 at (15, 1, 0) and i
		// = 2 at (0, 1, 15).
		for (int i = 0; i < 8; i++)
			Make("FAN" + i, stage, 15 * (float)Math.Cos(i * Math.PI / 4), 1, 15 * (float)Math.Sin(i * Math.PI / 4), typeof(Renderer)).tag = "CROWD";
		var item = Make("ITEM", stage, 6, 0.5f, 6, typeof(Renderer), typeof(Rigidbody), typeof(Collider));
		item.tag = "ITEM";
		item.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		if (n == 3) Make("WATER", stage, 0, -9, 0, typeof(Renderer), typeof(WAVES));
		return Prefab(stage);
	}

	// The trophy room: slot k holds TROPHYk and TROPHYBUTTONk, and the texts that a press fills.
	static GameObject TrophyBlock()
	{
		var room = Make("TROPHYROOM", null, 0, 0, 0, typeof(TROPHYROOM));
		var script = room.GetComponent<TROPHYROOM>();
		script.trophy1 = new Texture { name = "TROPHY1" };
		script.trophy2 = new Texture { name = "TROPHY2" };
		script.trophy3 = new Texture { name = "TROPHY3" };
		// The slots form five columns and five rows: x = -4 + (k % 5) * 2 and, by integer
		// division, y = 1 - (k / 5) * 1.3, so k = 7 gives (0, -0.3). Images are made for k = 0 to
		// 23 and buttons for k = 1 to 24.
		for (int k = 0; k <= 24; k++)
		{
			float x = -4 + (k % 5) * 2, y = 1 - (k / 5) * 1.3f;
			if (k < 24) Make("TROPHY" + k, room, x, y, 5.1f, typeof(Renderer)).transform.localScale = new Vector3(2, 3, 0.01f);
			if (k > 0) Button("TROPHYBUTTON" + k, room, x, y, 5, 90, k);
		}
		Make("TROPHYBACK", room, -6, -3, 5.2f, typeof(Renderer));
		Text("TROPHYNAME", room, 0, 3, 5);
		Text("TROPHYPRIZE", room, 0, 2.6f, 5);
		Text("TROPHYCHALLENGE", room, 0, 2.2f, 5);
		Button("TROPHYBACKBUTTON", room, -6, 3, 5, 25);
		return Prefab(room);
	}

	// The options: volume and difficulty bars with their arrows, and the difficulty name.
	static GameObject OptionBlock()
	{
		var block = Make("OPTIONS", null, 0, 0, 0, typeof(OPTIONS));
		for (int i = 1; i <= 5; i++)
		{
			Make("MUSVOL" + i, block, -3 + i, 2, 10, typeof(Renderer));
			Make("EFFVOL" + i, block, -3 + i, 0, 10, typeof(Renderer));
			if (i <= 3) Make("DIFF" + i, block, -2 + i, -2, 10, typeof(Renderer));
		}
		string[] arrows = { "MUSDOWN", "MUSUP", "EFFDOWN", "EFFUP", "DIFFDOWN", "DIFFUP" };
		// Even i are down arrows at x = -4 and odd i are up arrows at x = 4, while i / 2 picks the
		// row. For example, EFFUP (i = 3) lands at (4, 0) with type 53.
		for (int i = 0; i < arrows.Length; i++)
			Button(arrows[i], block, i % 2 == 0 ? -4 : 4, 2 - (i / 2) * 2, 10, 50 + i);
		Text("DIFFICULTYTEXT", block, 0, -3, 10);
		Button("OPTIONBACKBUTTON", block, -6, 4, 10, 25);
		return Prefab(block);
	}
}
