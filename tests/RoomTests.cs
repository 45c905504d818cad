/*
 * Drives the trophy room and the options screen through the Play harness. Each test launches with
 * a prepared save and waits for the menu. It then clicks through to a screen and checks both the
 * DATA fields and what the shown objects display.
 */
using UnityEngine;
using Xunit;
using static Play;

// The trophy room and the options.
public class RoomTests
{
	/// <summary>
	/// Shared by every test here. ToTrophies appends extra keys after these three, and the options
	/// test launches with it unchanged.
	/// </summary>
	static readonly string[] save = Save("MUSVOL=3", "EFFVOL=2", "DIFFICULTY=2");
	static string Text(string name) => Get<TextMesh>(name).text;
	static Color Colour(string name) => Find(name).renderer.material.color;

	/// <summary>
	/// The wait of 400 lets the launch finish before the menu takes a click. The wait of 150 covers
	/// the screen change that follows it.
	/// </summary>
	static void ToTrophies(params string[] more)
	{
		Launch(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(save, more)));
		Run("wait 400;click TROPHIESBUTTON;wait 150");
	}

	[Fact]
	public void TheRoomAwardsWhatTheCountsEarnShowsTiersAndTellsEachTrophy()
	{
		// Four wins with fighter 9 earn its first tier, and twelve with fighter 1 lift its saved
		// tier 1 to 2. The room pays 1,000 plus 5,000, which is the 6,000 checked below.
		ToTrophies("CHAR9BEATA=4", "CHAR1BEATA=12", "TROPHY1=1", "TROPHY2=2", "TROPHY3=3", "TROPHY15=1");
		Assert.Equal(1, Data.trophy[9]);
		Assert.Equal(2, Data.trophy[1]);
		Assert.Equal(6000, Data.prize + Data.cash);
		Assert.Contains("TROPHYTEXT: TROPHY +1,000", Run("show"));
		var room = Get<TROPHYROOM>("TROPHYBLOCK");
		Assert.Same(room.trophy1, Find("TROPHY9").renderer.material.mainTexture);
		// Tier 1 shows this bronze tint, and tiers 2 and 3 differ in scale. Tier 3 and the special
		// trophy 15 share the trophy3 texture, while the unearned tier 0 slot has none.
		Assert.Equal(new Color(0.75f, 0.5f, 0.25f), Colour("TROPHY9"));
		Assert.Equal(new Vector3(2.25f, 3.25f, 0.01f), Find("TROPHY2").transform.localScale);
		Assert.Same(room.trophy3, Find("TROPHY3").renderer.material.mainTexture);
		Assert.Equal(new Vector3(2.5f, 3.5f, 0.01f), Find("TROPHY3").transform.localScale);
		Assert.Same(room.trophy3, Find("TROPHY15").renderer.material.mainTexture);
		Assert.Null(Find("TROPHY4").renderer.material.mainTexture);

		Run("click TROPHYBUTTON9");
		// Selecting a slot moves the highlight behind it. At tier 1 the next goal is 10 wins, so
		// the challenge reads the count of 4 against 10.
		Assert.Equal(Find("TROPHYBUTTON9").transform.position, Find("TROPHYBACK").transform.position);
		Assert.Equal("SILVER HUGE KWON DO TROPHY", Text("TROPHYNAME"));
		Assert.Equal("PRIZE 5,000", Text("TROPHYPRIZE"));
		Assert.Equal("WIN 10 FIGHTS WITH HUGE KWON DO (4/10)", Text("TROPHYCHALLENGE"));
	}

	[Fact]
	public void EverySlotTellsItsTierPrizeAndOwnCount()
	{
		ToTrophies();
		string[] names = { "ANIMU", "STEVE", "BRICK", "ELFINGTON", "BUDU", "SIR PUGSLY", "ZOMBRO", "SECURITRON", "HUGE KWON DO", "LI LATFLARE" };
		string[] tiers = { "BRONZE", "SILVER", "GOLD", "GOLD" }, prizes = { "PRIZE 1,000", "PRIZE 5,000", "PRIZE 12,500", "OWNED" }, goals = { "1", "10", "30", "30" };
		for (int n = 1; n <= 10; n++)
		{
			// Each count is a DATA field named per fighter, set by reflection so every slot shows
			// its own number, 101 to 110.
			typeof(DATA).GetField("char" + n + "beata").SetValue(Data, 100 + n);
			for (int tier = 0; tier < 4; tier++)
			{
				Data.trophy[n] = tier;
				Run("click TROPHYBUTTON" + n + ";wait 3");
				Assert.Equal(tiers[tier] + " " + names[n - 1] + " TROPHY", Text("TROPHYNAME"));
				Assert.Equal(prizes[tier], Text("TROPHYPRIZE"));
				Assert.EndsWith(names[n - 1] + " (" + (100 + n) + "/" + goals[tier] + ")", Text("TROPHYCHALLENGE"));
			}
		}
		// Seven wins and five losses make the 12 fights for the journeyman count. trophytick4
		// feeds the Animu count, and totaltrophies feeds the ultimate trophy.
		Data.totalwins = 7;
		Data.totallosses = 5;
		Data.trophytick4 = 3;
		Data.totaltrophies = 9;
		string[] special = { "IRON FIST TROPHY|PRIZE 5,000|WIN 10 FIGHTS (7/10)", "IRON FACE TROPHY|PRIZE 5,000|LOSE 10 FIGHTS (5/10)",
			"FACE PUNCHER TROPHY|PRIZE 15,000|WIN 50 FIGHTS (7/50)", "FACE PUNCHED TROPHY|PRIZE 15,000|LOSE 50 FIGHTS (5/50)",
			"JOURNEYMAN TROPHY|PRIZE 50,000|COMPLETE 200 FIGHTS (12/200)", "GRUDGE MATCH TROPHY|PRIZE 10,000|BEAT BUDU WITH ELFINGTON",
			"Z SURVIVOR TROPHY|PRIZE 10,000|KO ZOMBRO", "ANIMU'S JOURNEY TROPHY|PRIZE 20,000|BEAT 10 DIFFERENT FIGHTERS WITH ANIMU (3/10)" };
		for (int n = 14; n <= 21; n++)
		{
			Run("click TROPHYBUTTON" + n + ";wait 3");
			Assert.Equal(special[n - 14], Text("TROPHYNAME") + "|" + Text("TROPHYPRIZE") + "|" + Text("TROPHYCHALLENGE"));
			Data.trophy[n] = 1;
			Run("click TROPHYBUTTON" + n + ";wait 3");
			Assert.Equal("OWNED", Text("TROPHYPRIZE"));
		}
		foreach (var n in new[] { 11, 12, 13, 22, 23 })
		{
			Run("click TROPHYBUTTON" + n + ";wait 3");
			Assert.Equal("COMING SOON|PRIZE -----|-----", Text("TROPHYNAME") + "|" + Text("TROPHYPRIZE") + "|" + Text("TROPHYCHALLENGE"));
		}
		Run("click TROPHYBUTTON24;wait 3");
		Assert.Equal("ULTIMATE CHAMPION TROPHY|PRIZE 250,000|WIN ALL OTHER TROPHIES (9/24)", Text("TROPHYNAME") + "|" + Text("TROPHYPRIZE") + "|" + Text("TROPHYCHALLENGE"));
	}

	[Fact]
	public void TheSecondVisitRemovesTheHints()
	{
		ToTrophies();
		Assert.NotNull(Find("HINT1"));
		Assert.Equal("1", Saved("SEENHINTS2"));
		Run("click TROPHYBACKBUTTON;wait 150;click TROPHIESBUTTON;wait 150");
		// The first visit records SEENHINTS2, so on the second visit every object tagged HINT is
		// gone.
		Assert.Empty(GameObject.FindGameObjectsWithTag("HINT"));
	}

	[Fact]
	public void OptionsShowAndChangeTheLevelsWithinBoundsAndSaveThem()
	{
		Launch(save);
		Run("wait 400;click OPTIONSBUTTON;wait 150");
		Color lit = new Color(0, 1, 0, 0.75f), grey = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		Assert.Equal(new[] { lit, lit, lit, grey, grey }, System.Array.ConvertAll(new[] { 1, 2, 3, 4, 5 }, i => Colour("MUSVOL" + i)));
		Assert.Equal(new[] { lit, lit, grey }, System.Array.ConvertAll(new[] { 1, 2, 3 }, i => Colour("EFFVOL" + i)));
		Assert.Equal(new[] { lit, lit, grey }, System.Array.ConvertAll(new[] { 1, 2, 3 }, i => Colour("DIFF" + i)));
		Assert.Equal("HARD", Text("DIFFICULTYTEXT"));

		// One step each: music 4 gives a volume of 0.8 (4 of 5), and effects 1 gives 0.2.
		// Difficulty 3 reads NIGHTMARE, and the clicks start theaudio1 and theaudio2.
		Run("click MUSUP;wait 3;click EFFDOWN;wait 3;click DIFFUP;wait 3");
		Assert.Equal(lit, Colour("MUSVOL4"));
		Assert.Equal(grey, Colour("EFFVOL2"));
		Assert.Equal("NIGHTMARE", Text("DIFFICULTYTEXT"));
		Assert.Equal(0.8f, Data.music2.volume, 3);
		Assert.Equal(0.2f, Data.audio1.volume, 3);
		Assert.True(Data.theaudio1.isPlaying && Data.theaudio2.isPlaying);

		// Stopping the sounds first lets the later check tell whether a click at a bound plays
		// anything.
		Data.theaudio1.Stop();
		Data.theaudio2.Stop();
		Run("click DIFFUP;wait 3;click MUSUP;wait 3;click MUSUP;wait 3;click EFFDOWN;wait 3;click EFFDOWN;wait 3");
		Assert.Equal(new[] { 5, 0, 3 }, new[] { Data.musvol, Data.effvol, Data.difficulty });
		Assert.Equal(0f, Data.theaudio4.volume);
		Data.theaudio1.Stop();
		Data.theaudio2.Stop();
		// Each value now sits at its bound, so these clicks change nothing and start neither
		// sound.
		Run("click MUSUP;wait 3;click EFFDOWN;wait 3;click DIFFUP;wait 3");
		Assert.False(Data.theaudio1.isPlaying || Data.theaudio2.isPlaying);
		Assert.Equal(new[] { 5, 0, 3 }, new[] { Data.musvol, Data.effvol, Data.difficulty });

		// Four steps down from 3 stop at 0, which reads EASY (NO TROPHIES). One step up gives 1,
		// NORMAL.
		Run("click DIFFDOWN;wait 3;click DIFFDOWN;wait 3;click DIFFDOWN;wait 3;click DIFFDOWN;wait 3");
		Assert.Equal("EASY (NO TROPHIES)", Text("DIFFICULTYTEXT"));
		Assert.Equal(0, Data.difficulty);
		Run("click DIFFUP;wait 3");
		Assert.Equal("NORMAL", Text("DIFFICULTYTEXT"));
		// Changes stay unsaved until the back button writes all three levels.
		Assert.Equal("3", Saved("MUSVOL"));
		Run("click OPTIONBACKBUTTON;wait 150");
		Assert.Equal(new[] { "5", "0", "1" }, new[] { Saved("MUSVOL"), Saved("EFFVOL"), Saved("DIFFICULTY") });
	}
}
