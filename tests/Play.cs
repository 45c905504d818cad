using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's scene and commands, as the start does, on a save file of the test's own.
public static class Play
{
	public static string SavePath;

	// A save of a player who has launched before (fighters 1 and 2 owned), with more lines; a later line wins.
	public static string[] Save(params string[] more) =>
		System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(new[] { "FIRSTPLAY=1", "F1BOUGHT=1", "F2BOUGHT=1", "MUSVOL=5", "EFFVOL=5" }, more));

	// A new run: the given save lines (none for a first launch), a fixed random seed, the scene built.
	public static void Launch(params string[] save)
	{
		SavePath = Path.GetTempFileName();
		File.WriteAllLines(SavePath, save);
		System.Environment.SetEnvironmentVariable("PLAYERPREFS", SavePath);
		Restart();
	}

	public static void Restart()
	{
		Random.seed = 7;
		Host.errors.Clear();
		Host.Build = Scene.Build;
		Host.Load();
	}

	// Plays the commands and returns what they printed; a script that threw fails the test.
	public static string Run(string commands)
	{
		var output = new StringWriter();
		Program.Play(new StringReader(commands.Replace(';', '\n')), output);
		Assert.Empty(Host.errors);
		return output.ToString();
	}

	// A first launch with the save lines given, then ANIMU against STEVE up to the first frames of round one.
	public static void ToFight(params string[] save)
	{
		Launch(save);
		Run("wait 400;click PLAYBUTTON;wait 150;click CHAR1;wait 1;click CONFIRMBUTTON;click CHAR2;wait 1;click CONFIRMBUTTON;wait 380");
	}

	// A body pushed into a fighter's part at a speed, after the part has come to rest; then the
	// frames for them to part.
	public static string Hit(string body, string part, float speed = 20, int after = 6) =>
		Run($"push {part} 0 0 0;wait 1;move {body} {part};push {body} 0 0 {speed};wait 1;wait {after}");

	public static GameObject Find(string path) => Host.Find(path);
	public static T Get<T>(string path) where T : Component => Host.Find(path).GetComponent<T>();
	public static DATA Data => Get<DATA>("DATA");
	public static string Saved(string key) => System.Array.Find(File.ReadAllLines(SavePath), l => l.StartsWith(key + "="))?.Split('=')[1];
}
