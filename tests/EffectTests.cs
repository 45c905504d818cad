/*
 * Starts the game through Play's helpers and drives it frame by frame with Run scripts of waits
 * and clicks. The effect scripts are then checked by their timing and placement. Objects are found
 * by path, and where a test needs a prefab on its own it instantiates one from Data after waiting
 * 400 frames, past the splash.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The scene's effects and the camera.
public class EffectTests
{
	static float Alpha(string name) => Find(name).renderer.material.color.a;

	[Fact]
	public void TheSplashFadesInAndOutThenTheMenuAndStageEffectsRun()
	{
		Launch();
		// The frame counts add up across the waits. The smoke's alpha is 2 at frame 100 and still
		// 2 at 199, below zero by 300, and the splash is gone by 350, with DATA loaded.
		Run("wait 100");
		Assert.Equal(2f, Alpha("SPLASH/SMOKE"), 3);
		Assert.Equal(3f, Find("SPLASH/LOGO").transform.position.x, 3);
		Run("wait 99");
		Assert.Equal(2f, Alpha("SPLASH/SMOKE"), 3);
		Run("wait 101");
		Assert.True(Alpha("SPLASH/SMOKE") < 0);
		Run("wait 50");
		Assert.Null(Find("SPLASH"));
		Assert.NotNull(Find("DATA"));

		Run("wait 60");
		// The forty single frames must span a whole fade cycle for both ends to be seen.
		var alphas = Enumerable.Range(0, 40).Select(_ => { Run("wait 1"); return Alpha("HINT1"); }).ToList();
		Assert.InRange(alphas.Min(), 0.05f, 0.1f);
		Assert.InRange(alphas.Max(), 0.9f, 0.95f);
		var z = Find("BACKDROP").transform.rotation.eulerAngles.z;
		Run("wait 4");
		// With dir 2, the z angle drops one degree every four frames, wrapping from 0 to 359.
		Assert.Equal((z + 359) % 360, Find("BACKDROP").transform.rotation.eulerAngles.z, 2);
		Get<SPINNER>("BACKDROP").dir = 1;
		Find("BACKDROP").transform.rotation = Quaternion.identity;
		Run("wait 4");
		Assert.Equal(new Vector3(359, 0, 0).ToString(), Find("BACKDROP").transform.rotation.eulerAngles.ToString());
		Assert.Equal(Get<TextMesh>("COIN").text, Get<TextMesh>("COINSHADOW").text);

		// The stage reached with LEVLEFTBUTTON has WATER, which only stage 3 is built with.
		Run("click PLAYBUTTON;wait 150;click LEVLEFTBUTTON;wait 3;click CHAR1;wait 1;click CONFIRMBUTTON;click CHAR2;wait 1;click CONFIRMBUTTON;wait 80");
		Assert.NotNull(Find("LEVEL/WATER"));
		var fans = GameObject.FindGameObjectsWithTag("CROWD");
		var crowd = Get<CROWD>("LEVEL");
		Assert.Equal(8, crowd.crowder.Length);
		Run("wait 20");
		Assert.Contains(fans, f => f.renderer.material.mainTexture == crowd.crowd2);
		Assert.All(fans, f => Assert.True(f.renderer.material.mainTexture == crowd.crowd1 || f.renderer.material.mainTexture == crowd.crowd2));
		var water = Find("LEVEL/WATER").transform.position;
		Run("wait 10");
		// The water drifts 0.1 in x per frame, so it moves 1 over 10 frames.
		Assert.Equal(water.x + 1, Find("LEVEL/WATER").transform.position.x, 3);
	}

	[Fact]
	public void WavesBobAboutTheirLevelAndWrapTheirDrift()
	{
		Launch();
		var go = new GameObject("WATER");
		var waves = go.AddComponent<WAVES>();
		go.transform.position = new Vector3(99.95f, -9, 99.99f);
		Host.Frame();
		// One frame takes x from 99.95 to 100.05 and z from 99.99 to 100.015, and both wrap back
		// by 100. That makes drifts of 0.1 and 0.025 per frame.
		Assert.Equal(0.05f, go.transform.position.x, 3);
		Assert.Equal(0.015f, go.transform.position.z, 3);
		Assert.Equal(-0.001f, waves.sling, 4);
		float low = 0, high = -20;
		for (int i = 0; i < 1000; i++)
		{
			Host.Frame();
			low = System.Math.Min(low, go.transform.position.y);
			high = System.Math.Max(high, go.transform.position.y);
		}
		// Over 1000 frames the water bobs between its start height of -9 and about -11.
		Assert.InRange(high, -9.1f, -8.9f);
		Assert.InRange(low, -11.1f, -10.9f);
	}

	[Fact]
	public void SweatAndDamageTextsGoInTheirTimeAndTrophyTextsWaitForTheCoins()
	{
		ToFight();
		Hit("FIGHTER1/RHAND", "FIGHTER2/HEAD", 20, 0);
		var camera = Find("CAMERA").transform.position;
		Run("wait 1");
		var text = Find("DAMAGETEXT").transform;
		var facing = Quaternion.LookRotation(camera - text.position).eulerAngles;
		Assert.Equal((facing.y + 180) % 360, text.rotation.eulerAngles.y, 1);
		var y = text.position.y;
		Run("wait 58");
		// The damage text rises 0.01 per frame, so it climbs 0.58 over 58 frames.
		Assert.Equal(y + 0.58f, text.position.y, 3);
		Assert.NotNull(Find("SWEAT1"));
		Run("wait 1");
		// Counting from the hit, the sweat is gone at frame 60 and the damage text at frame 100.
		Assert.Null(Find("SWEAT1"));
		Run("wait 39");
		Assert.NotNull(Find("DAMAGETEXT"));
		Run("wait 1");
		Assert.Null(Find("DAMAGETEXT"));

		var trophy = (GameObject)Object.Instantiate(Data.trophytext, Vector3.zero, Quaternion.identity);
		Data.coinpart = 400;
		Run("wait 250");
		// While coins are still being counted out, the trophy text stays at y = 0 instead of
		// rising. It is gone only after 351 frames.
		Assert.Equal(0f, trophy.transform.position.y);
		Assert.True(trophy);
		Run("wait 101");
		Assert.False(trophy);
	}

	[Fact]
	public void BannersGrowHoldWhileAPrizeIsPaidThenShrinkAway()
	{
		Launch();
		Run("wait 400");
		var win = (GameObject)Object.Instantiate(Data.winobj, Vector3.zero, Quaternion.identity);
		var lose = (GameObject)Object.Instantiate(Data.loseobj, Vector3.zero, Quaternion.identity);
		Data.prize = 1000;
		Run("wait 1");
		// The banner grows 0.02 per frame, from 0.02 after one frame up to 0.98. It holds at 0.98
		// through the next 150 frames.
		Assert.Equal(0.02f, win.transform.localScale.x, 3);
		Run("wait 49");
		Assert.Equal(0.98f, win.transform.localScale.y, 3);
		Run("wait 150");
		Assert.Equal(0.98f, win.transform.localScale.z, 3);
		Assert.True(win && lose);
		Data.prize = 40;
		Run("wait 25");
		Assert.Equal(0.5f, win.transform.localScale.x, 3);
		Run("wait 30");
		Assert.True(win);
		Assert.False(lose);
		Data.prize = 0;
		Run("wait 1");
		Assert.False(win);
	}

	[Fact]
	public void PreviewFiguresHoldTheirClips()
	{
		Launch();
		Run("wait 400");
		var stance = (GameObject)Object.Instantiate(Data.fighter3anim, Vector3.zero, Quaternion.identity);
		var win = (GameObject)Object.Instantiate(Data.fighter4anim, Vector3.zero, Quaternion.identity);
		win.GetComponent<ANIM>().playit = 0;
		Run("wait 1");
		Assert.True(stance.animation.IsPlaying("STANCE"));
		Assert.True(win.animation.IsPlaying("WIN"));
		Assert.Equal(0.1f, win.animation["WIN"].time);
		Assert.Equal("ANIM1", stance.name);
	}

	[Fact]
	public void TheCameraFollowsJumpsAndLooksFromTheHeadByMode()
	{
		ToFight();
		var camera = Find("CAMERA").transform;
		var follow = Get<FOLLOW>("CAMERA");
		Run("wait 1");
		Vector3 a = follow.boxer1.transform.position, b = follow.boxer2.transform.position;
		// In mode 1 the camera stands back by 5 (the followdist set in Scene) plus a quarter of
		// the gap between the fighters. It is offset that far along -x and -z and that high in y,
		// looking down at 25 degrees with a yaw of 45.
		var off = 5 + Vector3.Distance(a, b) * 0.25f;
		Assert.Equal(new Vector3(a.x - off, off, a.z - off).ToString(), camera.position.ToString());
		Assert.Equal(new Vector3(25, 45, 0).ToString(), camera.rotation.eulerAngles.ToString());

		follow.mode = 2;
		Run("wait 1");
		var spot = camera.position;
		// Mode 2 picks a spot within x of -20 to 20 and y of 7 to 15, aims 3 above boxer1's hips,
		// and then holds that spot.
		Assert.InRange(spot.x, -20.01f, 20.01f);
		Assert.InRange(spot.y, 7.01f, 15.01f);
		var look = (follow.boxer1.transform.position + new Vector3(0, 3, 0) - spot).normalized;
		Assert.Equal(look.ToString(), camera.forward.ToString());
		Run("wait 100");
		Assert.Equal(spot, camera.position);

		follow.mode = 3;
		Run("wait 1");
		var head = Find("FIGHTER1/HEAD").transform;
		Assert.Equal((head.position + head.forward * 0.01f).ToString(), camera.position.ToString());

		follow.TrophyCam();
		Assert.Equal(new Vector3(0, -2, -5), camera.position);
		follow.ResetCam();
		Assert.Equal(Vector3.zero, camera.position);
		Assert.Equal(Vector3.zero, camera.rotation.eulerAngles);
	}
}
