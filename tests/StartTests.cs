/*
 * Covers launch and navigation: a first launch writes the default save and shows the main menu,
 * and menu buttons swap screens halfway through a fade. Touches register through CLICKER when its
 * type is 2. Saved settings survive a restart, a save reset and a reload.
 */
using UnityEngine;
using Xunit;
using static Play;

// Launch, moving between screens, and the save across restarts.
public class StartTests
{
	[Fact]
	public void FirstLaunchWritesTheDefaultSaveAndShowsTheMainMenu()
	{
		Launch();
		Assert.NotNull(Find("SPLASH"));
		var screen = Run("wait 400;show");
		Assert.Null(Find("SPLASH"));
		Assert.Equal("1", Saved("FIRSTPLAY"));
		Assert.Equal(new[] { "1", "1", "0" }, new[] { Saved("F1BOUGHT"), Saved("F2BOUGHT"), Saved("F3BOUGHT") });
		// Music 5 of 5 maps to volume 1.
		Assert.Equal(new[] { "5", "5", "1" }, new[] { Saved("MUSVOL"), Saved("EFFVOL"), Saved("DIFFICULTY") });
		Assert.Equal(5, Data.musvol);
		Assert.Equal(1f, Data.music1.volume);
		Assert.Equal(1f, Data.theaudio1.volume);
		Assert.Equal(1f, Find("CHAR2MAIN").renderer.material.color.a);
		Assert.Equal(0f, Find("CHAR3MAIN").renderer.material.color.a);
		var rise = Get<MAINAPPEAR>("CHAR1MAIN");
		// CHAR1MAIN is still rising, within 1.5 below its start.
		Assert.InRange(rise.transform.localPosition.y, rise.beginpos.y - 1.5f, rise.beginpos.y);
		Assert.Equal(3, Host.All<Renderer>().FindAll(r => r.name == "ROCKS").Count);
		Assert.Equal(1f, Find("BANNER").transform.position.x);
		Assert.NotNull(Find("ADOBJ"));
		Assert.Equal("PLAYBUTTON\nTROPHIESBUTTON\nOPTIONSBUTTON\nCOIN: 0\nCOINSHADOW: 0\n", screen);
	}

	[Fact]
	public void MenuButtonsChangeScreensAtTheMiddleOfTheFade()
	{
		Launch();
		Run("wait 400;click PLAYBUTTON;wait 50");
		// At 50 the cover is opaque, but the select screen is still parked at -1000. By 75 the
		// screens have swapped, and by 150 the cover is clear.
		Assert.Equal(1f, Find("LOADSCREEN").renderer.material.color.a, 2);
		Assert.Equal(-1000f, Find("CHARSELECT").transform.position.y);
		Run("wait 25");
		Assert.Equal(1f, Find("CHARSELECT").transform.position.y);
		Assert.Equal(-1000f, Find("MAIN").transform.position.y);
		var screen = Run("wait 75;show");
		Assert.Equal(0f, Find("LOADSCREEN").renderer.material.color.a);
		Assert.Contains("CONFIRMBUTTON", screen);
		Assert.DoesNotContain("PLAYBUTTON", screen);

		Run("click CHARBACKBUTTON");
		Assert.Equal(2, Data.nextscreen);
		Run("wait 150;click TROPHIESBUTTON;wait 150");
		Assert.NotNull(Find("TROPHYBLOCK"));
		Assert.Contains("TROPHYBUTTON24", Run("show"));
		Run("click TROPHYBACKBUTTON;wait 150;click OPTIONSBUTTON;wait 150");
		Assert.Null(Find("TROPHYBLOCK"));
		Assert.Contains("DIFFICULTYTEXT: NORMAL", Run("show"));
		Run("click OPTIONBACKBUTTON;wait 150");
		Assert.Null(Find("OPTIONBLOCK"));
		Assert.StartsWith("PLAYBUTTON\n", Run("show"));
	}

	[Fact]
	public void TouchesArriveThroughTheClickerWhenItsTypeIsTwo()
	{
		Launch();
		Run("wait 400");
		Get<CLICKER>("CLICKER").type = 2;
		var at = Camera.main.WorldToScreenPoint(Find("OPTIONSBUTTON").transform.position);
		Input.mouse = true;
		Input.mousePosition = at;
		// With type 2, a mouse press over the button starts nothing. A touch at the same point
		// starts the change to screen 6 with a timer of 150.
		Run("wait 1");
		Assert.Equal(0, Data.loadtimit);
		Input.mouse = false;
		Input.touches.Add(new Touch { position = new Vector2(at.x, at.y) });
		Run("wait 1");
		Input.touches.Clear();
		Assert.Equal(6, Data.nextscreen);
		Assert.Equal(150, Data.loadtimit);
	}

	[Fact]
	public void ProgressSurvivesARestartAndKeysClearAndReload()
	{
		Launch();
		Run("wait 400;click OPTIONSBUTTON;wait 150;click MUSDOWN;wait 3;click OPTIONBACKBUTTON;wait 150");
		Assert.Equal("4", Saved("MUSVOL"));
		Restart();
		Run("wait 400");
		Assert.Equal(4, Data.musvol);
		Assert.Equal(0.8f, Data.music1.volume, 3);

		// key b writes the default 5 to the save but leaves the running value at 4. key r drops
		// DATA, shows the splash again and reloads 5 from the save.
		Run("key b");
		Assert.Equal("5", Saved("MUSVOL"));
		Assert.Equal(4, Data.musvol);
		Run("key r");
		Assert.NotNull(Find("SPLASH"));
		Assert.Null(Find("DATA"));
		Run("wait 400");
		Assert.Equal(5, Data.musvol);
	}
}
