// The start: does the host's part. It builds the scene, then reads commands from standard input,
// one a line, and runs frames for them:
//   wait N            run N frames
//   key K [N]         hold key K for N frames (1)
//   click NAME        hold the mouse button for one frame over the screen point of NAME
//   move NAME x y z   place an object (or move NAME OTHER, onto OTHER's position)
//   push NAME x y z   set the velocity of an object's body
//   show              print the buttons and texts on screen, top first
// A name may be a path such as FIGHTER2/HEAD.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Host.Build = Scene.Build;
		Host.Load();
		Play(Console.In, Console.Out);
	}

	public static void Play(TextReader input, TextWriter output)
	{
		string line;
		while ((line = input.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			try
			{
				switch (words[0])
				{
					case "wait": Frames(int.Parse(words[1])); break;
					case "key":
						Input.keys.Add(words[1]);
						Frames(words.Length > 2 ? int.Parse(words[2]) : 1);
						Input.keys.Remove(words[1]);
						break;
					case "click":
						Input.mousePosition = Camera.main.WorldToScreenPoint(Object(words[1]).transform.position);
						Input.mouse = true;
						Host.Frame();
						Input.mouse = false;
						break;
					case "move":
						Object(words[1]).transform.position = words.Length == 3 ? Object(words[2]).transform.position : Vector(words);
						break;
					case "push": Object(words[1]).GetComponent<Rigidbody>().velocity = Vector(words); break;
					case "show": Show(output); break;
					default: output.WriteLine("unknown command: " + line); break;
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is NullReferenceException)
			{
				output.WriteLine("cannot do: " + line + " (" + e.Message + ")");
			}
		}
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Host.Frame();
	}

	static GameObject Object(string path) => Host.Find(path) ?? throw new ArgumentException("no object " + path);

	static Vector3 Vector(string[] words) => new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));

	// The names of the buttons in view, then each text in view whose renderer is on.
	static void Show(TextWriter output)
	{
		var camera = Camera.main;
		if (!camera) return;
		bool InView(Vector3 p) => p.z > 0 && p.x >= 0 && p.x <= Camera.width && p.y >= 0 && p.y <= Camera.height;
		IEnumerable<(Vector3 at, string line)> TopFirst(IEnumerable<(Vector3 at, string line)> items) =>
			items.Where(i => InView(i.at)).OrderByDescending(i => Math.Round(i.at.y)).ThenBy(i => i.at.x);
		var buttons = GameObject.FindGameObjectsWithTag("BUTTON").Select(b => (camera.WorldToScreenPoint(b.transform.position), b.name));
		var texts = Host.All<TextMesh>().Where(t => t.renderer && t.renderer.enabled)
			.Select(t => (camera.WorldToScreenPoint(t.transform.position), t.name + ": " + t.text));
		foreach (var item in TopFirst(buttons).Concat(TopFirst(texts))) output.WriteLine(item.line);
	}
}
