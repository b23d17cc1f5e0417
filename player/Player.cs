// The Unity player's part: makes the kept objects, loads the first scene, then runs the typed commands,
// printing after each the new log lines (a repeated line once, with its count) and the last frame's draws.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
	static void Main(string[] args)
	{
		var rest = args.ToList();
		int prefs = rest.IndexOf("--prefs");
		string prefsFile = prefs >= 0 ? rest[prefs + 1] : null;
		if (prefs >= 0) rest.RemoveRange(prefs, 2);
		Console.Write(Start(rest.FirstOrDefault() ?? "mainMenuScene", prefsFile));
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			try { Console.Write(Run(line)); }
			catch (Exception e) { Console.WriteLine(e.Message); }
		}
		// As Unity does on quit.
		PlayerPrefs.Save();
	}

	public static string Start(string scene, string prefsFile = null)
	{
		Host.Reset();
		Host.prefsFile = prefsFile;
		if (File.Exists(prefsFile))
			foreach (var pref in File.ReadAllLines(prefsFile).Select(line => line.Split('=')))
				Host.prefs[pref[0]] = int.Parse(pref[1]);
		Scenes.Register();
		var sound = new GameObject("StartUpSound").AddComponent<StartUpSoundController_Script>();
		sound.menuBGMusic = Kept("MenuMusic").AddComponent<AudioSource>();
		sound.buttonSound = Kept("ButtonSound").AddComponent<AudioSource>();
		var ads = Kept("Ads");
		ads.AddComponent<myad>().ad = ads.AddComponent<AdManager>();
		Host.Load(scene);
		return Frames(1);
	}

	public static string Run(string command)
	{
		var word = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word.FirstOrDefault())
		{
			case "click": Host.Click(Number(word[1]), Number(word[2])); return Frames(1);
			case "key": Host.Key(Enum.Parse<KeyCode>(word[1])); return Frames(2);
			case "press": Host.Press(word[1]); return Frames(1);
			case "wait": return Frames((int)Math.Round(Number(word[1]) * 60));
			case "collide": Host.Collide(Find(word[1])); return Frames(1);
			case "enter": Host.Trigger(Find(word[1]), Find(word[2]).collider); return Frames(1);
			case "turn": Find(word[1]).transform.forward = new Vector3(Number(word[2]), Number(word[3]), Number(word[4])); return Frames(1);
			case "objects": return Lines(Host.objects.Select(Describe));
			case "prefs": return Lines(Host.prefs.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + " " + p.Value));
			case "quit": Host.quit = true; return "";
			default: return "unknown command: " + command + "\n";
		}
	}

	static GameObject Kept(string name)
	{
		var kept = new GameObject(name);
		UnityEngine.Object.DontDestroyOnLoad(kept);
		return kept;
	}

	// A frame that loads a scene is followed by frames until the new scene has drawn.
	static string Frames(int count)
	{
		for (int i = 0; i < count && !Host.quit; i++) Host.Frame();
		while (Host.loadedScene && !Host.quit) Host.Frame();
		var logged = Host.log.Select(l => l.Replace("\n", "\\n")).GroupBy(l => l).Select(g => g.Count() == 1 ? g.Key : g.Key + " (x" + g.Count() + ")").ToList();
		Host.log.Clear();
		return Lines(logged.Concat(Host.draws));
	}

	static string Describe(GameObject o)
	{
		var audio = o.GetComponent<AudioSource>();
		return o.name + (o.activeSelf ? " active" : " inactive") + (audio == null ? ""
			: (audio.isPlaying ? " playing" : " stopped") + " volume " + audio.volume.ToString("0.##", CultureInfo.InvariantCulture));
	}

	static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static string Lines(IEnumerable<string> lines) => string.Concat(lines.Select(l => l + "\n"));
}
