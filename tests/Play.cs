using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's scene and commands, as the start does, on a save file of the test's own.
public static class Play
{
	public static string SavePath;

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

	public static GameObject Find(string path) => Host.Find(path);
	public static T Get<T>(string path) where T : Component => Host.Find(path).GetComponent<T>();
	public static DATA Data => Get<DATA>("DATA");
	public static string Saved(string key) => System.Array.Find(File.ReadAllLines(SavePath), l => l.StartsWith(key + "="))?.Split('=')[1];
}
