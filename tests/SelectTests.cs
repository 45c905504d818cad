/*
 * Walks through fighter select: picking fills side one then side two, cash buys a fighter for
 * sale, and the stage arrows wrap around. The confirmed match then plays its intro into a live
 * round. ToSelect launches with the given save keys and clicks Play.
 */
using UnityEngine;
using Xunit;
using static Play;

// Character select, buying a fighter, stage choice, and the fight intro.
public class SelectTests
{
	static void ToSelect(params string[] more)
	{
		Launch(Save(more));
		Run("wait 400;click PLAYBUTTON;wait 150");
	}

	[Fact]
	public void PickingFillsSideOneThenSideTwo()
	{
		ToSelect("DIFFICULTY=1");
		Run("click CHAR1;wait 1");
		Assert.Equal("ANIMU", Get<TextMesh>("CHAR1NAME").text);
		Assert.Equal("ANIMU", Get<TextMesh>("P1NAME").text);
		Assert.Equal(Find("ANIMSPAWN1").transform.position, Find("ANIM1").transform.position);
		// The SELECT1 marker sits at x -3.5 over side one and moves to 3.5 once side one is
		// confirmed.
		Assert.Equal(-3.5f, Find("SELECT1").transform.position.x);
		Assert.Equal(-0.6f, Find("SELECT1").transform.position.y);
		Assert.Null(Find("HINT4"));
		Run("click CONFIRMBUTTON");
		Assert.Same(Data.fighter1, Data.f1);

		Run("click CHAR2;wait 1");
		Assert.Equal("STEVE", Get<TextMesh>("CHAR2NAME").text);
		Assert.Equal("STEVE", Get<TextMesh>("P2NAME").text);
		Assert.Equal(Find("ANIMSPAWN2").transform.position, Find("ANIM2").transform.position);
		Assert.Equal(3.5f, Find("SELECT1").transform.position.x);
		Run("click CONFIRMBUTTON");
		Assert.Same(Data.fighter2, Data.f2);
		// Confirming the second fighter sets the enemy count to 2 and startfight to 1.
		Assert.Equal(2, Data.enemynum);
		Assert.Equal(1, Data.startfight);
	}

	[Fact]
	public void EnoughCashBuysAFighterForSale()
	{
		ToSelect("DIFFICULTY=1", "CASH=1500");
		// Fighter 3 is for sale at 1000, so 1500 leaves 500 after the purchase.
		Assert.Equal("1000", Get<TextMesh>("CHAR3LOCK/CRAP3").text);
		Assert.Same(Data.dollarsign, Find("CHAR3LOCK").renderer.material.mainTexture);
		Run("click CHAR3;wait 1");
		Assert.Equal(1, Data.f3bought);
		Assert.Equal(500, Data.cash);
		Assert.NotNull(Find("COINBURST"));
		Run("wait 150");
		Assert.Equal(0f, Find("CHAR3LOCK").renderer.material.color.a);
		Assert.Null(Find("CRAP3"));
		Assert.Equal("1", Saved("F3BOUGHT"));
		Assert.Equal("500", Saved("CASH"));
		// The buying click only buys. Selecting takes a second click, which fills side one with
		// BRICK.
		Run("click CHAR3;wait 1");
		Assert.Equal("BRICK", Get<TextMesh>("CHAR1NAME").text);
	}

	[Fact]
	public void TooLittleCashOrALockedFighterBuysNothing()
	{
		ToSelect("DIFFICULTY=1", "CASH=999");
		// 999 buys neither fighter, and fighter 7 shows the lock rather than a price. No click
		// starts a screen change or spawns ANIM1.
		Run("click CHAR4;wait 1;click CHAR7;wait 1");
		Assert.Equal(0, Data.f4bought);
		Assert.Equal(0, Data.f7bought);
		Assert.Equal(999, Data.cash);
		Assert.Equal(0, Data.loadtimit);
		Assert.Same(Data.locksign, Find("CHAR7LOCK").renderer.material.mainTexture);
		Assert.Null(Find("CRAP7"));
		Assert.Null(Find("ANIM1"));
	}

	[Fact]
	public void StageArrowsCycleThroughTheRandomChoiceAndEveryStage()
	{
		ToSelect("DIFFICULTY=1");
		Assert.Equal(0, Data.currentlev);
		var seen = "";
		for (int i = 0; i < 5; i++)
		{
			Run("click LEVRIGHTBUTTON;wait 3");
			seen += Data.currentlev;
			Assert.Same(Data.levimg[Data.currentlev], Data.levquad.renderer.material.mainTexture);
		}
		// Five right clicks from 0 give 1, 2, 3, 0, 1 because the index wraps after 3. Two left
		// clicks from 1 wrap back through 0 to 3.
		Assert.Equal("12301", seen);
		Run("click LEVLEFTBUTTON;wait 3;click LEVLEFTBUTTON;wait 3");
		Assert.Equal(3, Data.currentlev);
		Assert.Same(Data.level[3], Data.lev);
	}

	[Fact]
	public void TheIntroBuildsTheStageThenTheRoundStartsWithBothFighters()
	{
		ToSelect("DIFFICULTY=2");
		// Two stages, in a list of maxlev+1 entries as DATA documents.
		Data.maxlev = 2;
		// The range keeps entries 0 to 2, so two right clicks reach stage 2, the last.
		Data.level = Data.level[..3];
		Run("click LEVRIGHTBUTTON;wait 3;click LEVRIGHTBUTTON;wait 3;click CHAR1;wait 1;click CONFIRMBUTTON;click CHAR2;wait 1;click CONFIRMBUTTON;wait 76");
		Assert.NotNull(Find("LEVEL"));
		Assert.Equal(2, Data.currentlev);
		Assert.Equal("1", Saved("SEENHINTS1"));
		Assert.Null(Find("HINT1"));
		Assert.Equal(Find("STARTPOS1").transform.position, Find("ANIM1").transform.position);
		// startfight 2 marks the intro. It ends at 0 once both boxers are live and aimed at each
		// other's hips.
		Assert.Equal(2, Data.startfight);
		Run("wait 150");
		Assert.True(Find("ANIM2").animation.IsPlaying("WIN"));
		Run("wait 152");
		Assert.Equal(0, Data.startfight);
		var one = Get<BOXER>("FIGHTER1");
		var two = Get<BOXER>("FIGHTER2");
		Assert.Same(two.hips, one.opponent);
		Assert.Same(one.hips, two.opponent);
		Assert.Equal(Find("STARTPOS1").transform.position + one.hips.transform.localPosition, one.hips.transform.position);
		Assert.Equal(100f, one.maxhp);
		// With DIFFICULTY=2, fighter two gets 150 against 100 and damage 1.5.
		Assert.Equal(150f, two.maxhp);
		Assert.Equal(1.5f, two.damage);
		Assert.Null(Find("ANIM1"));
		Assert.Equal(1, Get<FOLLOW>("CAMERA").mode);
		var screen = Run("wait 60;show");
		Assert.Contains("TIMER: 100", screen);
		Assert.Contains("P1NAME: ANIMU", screen);
		Assert.Contains("P2SCORE: 0", screen);
		Assert.Contains("WALKINBUTTON", screen);
		// The timer drops from 100 to 99 after 60 more waits. The split reads the value after
		// TIMER: up to the line end.
		Assert.Equal("99", Run("wait 60;show").Split("TIMER: ")[1].Split('\n')[0]);
	}
}
