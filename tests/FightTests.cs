/*
 * Plays fights through Play's helpers: ToFight starts a match, Hit stages a blow between two
 * parts, and Run advances frames and sends keys, clicks, pushes and moves. KnockDown and TimeOut
 * end a round in a known way, and ToNextRound waits out the fade and the replay. Results are read
 * back through Data and the fighters' components.
 */
using UnityEngine;
using Xunit;
using static Play;

// The controls and the opponent, hits, knockdowns and round ends, the replay, and
// the end of a match; then the rules they rest on.
public class FightTests
{
	static BOXER One => Get<BOXER>("FIGHTER1");
	static BOXER Two => Get<BOXER>("FIGHTER2");
	static Rigidbody Body(GameObject part) => part.GetComponent<Rigidbody>();
	static JOINT Joint(GameObject part) => part.GetComponent<JOINT>();
	/// <summary>
	/// Takes the last TextMesh of that name, since each hit leaves its own damage text for a while.
	/// </summary>
	static TextMesh LastText(string name) => Host.All<TextMesh>().FindLast(t => t.name == name);

	// Full hits on the opponent's head, then the head laid on the canvas.
	static void KnockDown(int hits = 5)
	{
		for (int i = 0; i < hits; i++) Hit("FIGHTER1/RHAND", "FIGHTER2/HEAD");
		Run("push FIGHTER2/HEAD 0 0 0;wait 1;move FIGHTER2/HEAD CANVAS;wait 2");
	}

	// Ends the round on time with these scores, and lets the short replay run into the next round.
	static void TimeOut(int p1score, int p2score)
	{
		Data.p1score = p1score;
		Data.p2score = p2score;
		// Setting both clocks to 1 ends the round within the two frames waited.
		Data.timit = 1;
		Data.minitimit = 1;
		Run("wait 2");
		ToNextRound();
	}

	// Through the fade and the replay until the next round (or the menu) is up.
	static void ToNextRound()
	{
		// The wait is bounded at 9000 frames, so a restarter that never returns to 0 ends the loop
		// instead of hanging the test.
		for (int i = 0; i < 9000 && Data.restarter != 0; i++) Run("wait 1");
		Run("wait 2");
	}

	[Fact]
	public void PlayerOneMovesByKeysAndButtonsAndTheOpponentByItsOwnRules()
	{
		ToFight();
		var hips = Body(One.hips);
		// One w press adds 400 / 5 / 60, about 1.333, to the hips' x speed, and the feet move with
		// them. An s press takes it back.
		float start = hips.velocity.x, step = 400f / 5 / 60;
		Run("key w");
		Assert.Equal(start + step, hips.velocity.x, 3);
		Assert.Equal(hips.velocity.x, Body(One.lfoot).velocity.x, 3);
		Run("key s");
		Assert.Equal(start, hips.velocity.x, 3);
		var yaw = One.hips.transform.rotation.eulerAngles.y;
		Run("key a 10");
		Assert.True(One.hips.transform.rotation.eulerAngles.y > yaw);
		Run("key q");
		// A q punch sets the right arm to 90, the forearm to 50 and the torso to -45. One frame
		// later the arm is already back at -45. The left punch mirrors the torso to 45.
		Assert.Equal(new[] { 90, 50, -45 }, new[] { Joint(One.rarm).targetpos, Joint(One.rfarm).targetpos, Joint(One.torso).targetpos });
		Run("wait 1");
		Assert.Equal(-45, Joint(One.rarm).targetpos);
		Run("click LEFTPUNCHBUTTON");
		Assert.Equal(new[] { 90, 50, 45 }, new[] { Joint(One.larm).targetpos, Joint(One.lfarm).targetpos, Joint(One.torso).targetpos });

		Assert.NotEqual(0f, Body(Two.hips).velocity.magnitude);
		Run("move FIGHTER2/HIPS -1 1.5 0");
		// Moved to x = -1, near fighter 1's start at x = -3, the opponent throws a punch within
		// 120 frames.
		for (int i = 0; i < 120 && Joint(Two.rarm).targetpos != 90 && Joint(Two.larm).targetpos != 90; i++) Run("wait 1");
		Assert.True(Joint(Two.rarm).targetpos == 90 || Joint(Two.larm).targetpos == 90);
	}

	[Fact]
	public void EachFrameRestoresMassesScalesJointsAndBarsByHpAndRegenerates()
	{
		ToFight();
		Body(Two.hips).mass = 40;
		Two.hp = 50;
		Run("wait 1");
		Assert.Equal(5f, Body(Two.hips).mass);
		// hp regains 0.02 a frame, so 50 becomes 50.02. Joint and motor force follow at 0.2 × hp.
		Assert.Equal(50.02f, Two.hp, 3);
		Assert.Equal(0.2f * 50.02f, Joint(Two.head).force, 3);
		Assert.Equal(0.2f * 50.02f, Two.head.GetComponent<HingeJoint>().motor.force, 3);
		var bar = Find("P2HPBAR").transform;
		Assert.Equal(0.375f, bar.localScale.x, 3);
		// The bar's width is 0.75 × hp / 100, so 50.02 gives about 0.375. Its centre moves to 0.8
		// minus half the width, which keeps the outer end fixed.
		Assert.Equal(0.8f - 0.375f / 2, bar.localPosition.x, 3);
		Assert.Equal(new Color(0.5f, 0.25f, 0.5f).ToString(), bar.GetComponent<Renderer>().material.color.ToString());
		Assert.Equal(0.75f, Find("P1HPBAR").transform.localScale.x, 3);
		Assert.Equal(100f, One.hp);

		Two.hp = 20;
		Run("wait 1");
		// At hp 20 the torso drops to mass 0.1, the right arm joint loses its force and the eyes
		// close. By hp 25.1 all of this is restored.
		Assert.Equal(0.1f, Body(Two.torso).mass, 3);
		Assert.Equal(0f, Joint(Two.rarm).force);
		Assert.Same(Two.eye2, Two.leye.renderer.material);
		Two.hp = 25.1f;
		Run("wait 1");
		Assert.Equal(3f, Body(Two.torso).mass);
		Assert.Same(Two.eye1, Two.leye.renderer.material);
	}

	[Fact]
	public void AFistOnTheOtherHeadDealsDamageScoresStunsAndShows()
	{
		ToFight();
		Assert.False(Data.audio1.isPlaying);
		Hit("FIGHTER1/RHAND", "FIGHTER2/HEAD", 20, 0);
		Assert.Equal(80.02f, Two.hp, 3);
		// In these tests the score rises by the damage plus 5: 20 gives 25, 10 gives 15, and
		// difficulty 2's 12 from a hit of 8 gives 17.
		Assert.Equal(25, Data.p1score);
		Assert.Equal(19, Two.stun);
		Assert.Equal("20", Get<TextMesh>("DAMAGETEXT").text);
		Assert.Equal(Color.cyan, Get<TextMesh>("DAMAGETEXT").color);
		Assert.NotNull(Find("SWEAT1"));
		Assert.True(Data.audio1.isPlaying);
		Assert.Equal(1f, Data.audio1.volume, 3);
		Assert.Contains("P1SCORE: 25", Run("show"));
	}

	[Fact]
	public void HitsScaleByAttackerAndSizeAndItemsDoubleButOwnFistsBumpsAndCooldownsDoNothing()
	{
		ToFight(Save("DIFFICULTY=2"));
		Hit("FIGHTER2/LHAND", "FIGHTER1/HEAD", 8);
		Assert.Equal(88f, One.hp, 0);
		Assert.Equal(17, Data.p2score);
		Assert.Equal(Color.red, Get<TextMesh>("DAMAGETEXT").color);
		Assert.NotNull(Find("SWEAT2"));
		Assert.Equal(5 * 0.12f, Data.audio1.volume, 3);

		var hp = Two.hp;
		Hit("FIGHTER2/RHAND", "FIGHTER2/HEAD");
		Hit("FIGHTER1/RHAND", "FIGHTER2/HEAD", 4);
		// A hit from a fighter's own fist and a hit at 4 both leave hp unchanged.
		Assert.Equal(0, System.Math.Round(hp - Two.hp));
		Hit("FIGHTER1/RHAND", "FIGHTER2/HEAD", 10, 0);
		Hit("FIGHTER1/LHAND", "FIGHTER2/HEAD", 10);
		// Only the first of these two hits counts; the second falls within the cooldown.
		Assert.Equal(10, System.Math.Round(hp - Two.hp));
		Assert.Equal(15, Data.p1score);

		Run("wait 6");
		hp = Two.hp;
		Hit("ITEM", "FIGHTER2/HEAD", 10);
		// After 6 frames, an ITEM hit of 10 deals 20 and adds nothing to the score.
		Assert.Equal(20, System.Math.Round(hp - Two.hp));
		Assert.Equal(Color.green, LastText("DAMAGETEXT").color);
		Assert.Equal("20", LastText("DAMAGETEXT").text);
		Assert.Equal(15, Data.p1score);
	}

	[Fact]
	public void AFighterDownOnTheCanvasIsCountedOutAndTheRoundGoesToTheHigherHpShare()
	{
		ToFight();
		KnockDown();
		Assert.Equal(0.1f, Body(Two.head).mass, 3);
		Assert.True(Data.counter.renderer.enabled);
		Assert.Equal("1", Data.counter.GetComponent<TextMesh>().text);
		// The count steps from 1 to 2 after 61 frames. The round is given between 541 and 551
		// frames after the count first shows 1.
		Run("wait 61");
		Assert.Equal("2", Data.counter.GetComponent<TextMesh>().text);
		Run("wait 480");
		Assert.Equal(0, Data.p1wins);
		Run("wait 10");
		Assert.Equal(1, Data.p1wins);
		Assert.Equal(1000, Data.prize);
		Assert.Equal(1, Data.restarter);
		Assert.Equal(new Color(0, 1, 0, 0.5f), Find("P1MARK1").renderer.material.color);
		Assert.Equal(new Color(1, 1, 1, 0.5f), Find("P2MARK1").renderer.material.color);
	}

	[Fact]
	public void TheCountStopsWhenNothingLiesOnTheCanvasAndATimeOutGoesToTheHigherScore()
	{
		ToFight();
		Run("push FIGHTER2/LHAND 0 0 0;move FIGHTER2/LHAND CANVAS;wait 70");
		Assert.Equal("2", Data.counter.GetComponent<TextMesh>().text);
		// A hand on the canvas counts too. Lifting it away stops the count within 12 frames and
		// resets kosec to 1.
		Run("move FIGHTER2/LHAND 50 50 50;wait 12");
		Assert.False(Data.counter.renderer.enabled);
		Assert.Equal(1, Data.kosec);

		Data.timit = 1;
		Data.minitimit = 1;
		Data.p1score = 320;
		Data.p2score = 100;
		Run("wait 1");
		Assert.Equal(0, Data.p1wins);
		Run("wait 1");
		Assert.Equal(1, Data.p1wins);
		// A time-out won 320 to 100 pays 820. The 50-all tie after it goes to player 2 and leaves
		// the prize at 820.
		Assert.Equal(820, Data.prize);
		ToNextRound();
		TimeOut(50, 50);
		Assert.Equal(1, Data.p2wins);
		Assert.Equal(820, Data.prize);
		Assert.Equal(new Color(0, 1, 0, 0.5f), Find("P2MARK1").renderer.material.color);
	}

	[Fact]
	public void TheReplayPlaysTheRecordedRoundUntilSkippedThenTheNextRoundStarts()
	{
		ToFight();
		KnockDown();
		var head = Two.head;
		// 625 frames after the knockdown the replay is running: restarter is 2, the camera is in
		// mode 2, the bodies are kinematic and hp is back at 100.
		Run("wait 550;wait 75");
		Assert.Equal(2, Data.restarter);
		Assert.Equal(2, Get<FOLLOW>("CAMERA").mode);
		Assert.True(Body(head).isKinematic);
		Assert.Equal(1, Two.replayon);
		Assert.Equal(-4f, Find("REPLAY").transform.localPosition.y);
		Assert.Equal(-1000f, Find("BUTTONS").transform.localPosition.y);
		Assert.Equal(100f, Two.hp, 1);
		Run("wait 8");
		var poser = head.GetComponent<POSER>();
		Assert.Equal(poser.pos[(int)Two.frame], head.transform.position);
		Assert.True(Two.hp < 100);
		Assert.NotNull(Find("SWEAT1"));
		Assert.Contains("REPLAYBUTTON", Run("show"));

		Run("wait 70;click P1NAME;wait 75");
		Assert.Equal(0, Data.restarter);
		// By the time restarter is 0, the replayed fighters have been destroyed and rebuilt, so
		// the old head reference is dead.
		Assert.Null(head ? head : null);
		Run("wait 1");
		Assert.Equal(100f, Two.hp, 1);
		Assert.Equal(0, Two.replayon);
		Assert.Equal(-1000f, Find("REPLAY").transform.localPosition.y);
		Assert.Equal(1, Get<FOLLOW>("CAMERA").mode);
		Assert.Equal(1, Data.p1wins);
	}

	[Fact]
	public void AWonMatchPaysThePrizeAwardsTrophiesAndSavesAfterThePayout()
	{
		ToFight(Save("DIFFICULTY=2"));
		for (int round = 0; round < 2; round++)
		{
			KnockDown(8);
			Run("wait 710;click REPLAYBUTTON");
			ToNextRound();
		}
		Assert.NotNull(Find("ADCALL"));
		Assert.Equal(0f, Find("MAIN").transform.position.y);
		Assert.Null(Find("FIGHTER1"));
		Assert.Equal(1, Data.totalwins);
		Assert.Equal(1, Data.char1beata);
		Assert.Equal(1, Data.char1beat[2]);
		Assert.Equal(1, Data.trophy[1]);
		Assert.Equal(1, Data.totaltrophies);
		var screen = Run("show");
		Assert.Contains("TROPHYTEXT: TOTAL 4,000", screen);
		Assert.Contains("TROPHYTEXT: TROPHY +1,000", screen);
		Assert.Same(Find("CAMERA").transform, Find("WIN").transform.parent);
		// CASH is saved only once the payout is done: it is still 0 here and 4000 after 410
		// frames.
		Assert.Equal("0", Saved("CASH"));
		Run("wait 410");
		Assert.Equal(4000, Data.cash);
		Assert.Equal("4000", Saved("CASH"));
		Assert.Equal("1", Saved("TROPHY1"));
		Assert.Equal("COIN: 4,000", Run("show").Split('\n')[3]);
	}

	[Fact]
	public void ALostMatchCountsALossAndAnEasyWinCountsNothingAndPaysHalf()
	{
		ToFight();
		TimeOut(0, 10);
		TimeOut(0, 10);
		Assert.Equal(1, Data.totallosses);
		Assert.Equal(0, Data.prize);
		Assert.NotNull(Find("LOSE"));
		Assert.Equal(0f, Find("MAIN").transform.position.y);

		ToFight(Save("DIFFICULTY=0"));
		TimeOut(500, 0);
		TimeOut(500, 0);
		// On difficulty 0 the won match pays 1000 in all and counts no win.
		Assert.Equal(1000, Data.prize + Data.cash);
		Assert.Equal(0, Data.totalwins);
		Assert.Equal(0, Data.char1beata);
		Assert.NotNull(Find("WIN"));
	}
}
