using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The start: plays Unity's part for the game's scripts. It loads the main menu, then reads one
// command a line from standard input, until the input ends or "quit", and runs one frame after each.
public static class Program
{
	public static void Main()
	{
		// The internet check goes through a proxy: http_proxy, else a closed port here (offline).
		WebRequest.DefaultWebProxy = new WebProxy(Environment.GetEnvironmentVariable("http_proxy") ?? "http://127.0.0.1:9");
		Scenes.Register();
		Application.LoadLevel(0);
		Host.Step(2);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0 && !Run(words))
				Console.WriteLine("? not understood, skipped: " + line.Trim());
			Host.Step();
			Respawn();
		}
		// Unity writes the PlayerPrefs when the game quits.
		PlayerPrefs.Save();
	}

	// UFPS's part: a player whose health has run out dies and respawns, and the game reads what that leaves.
	static void Respawn()
	{
		GameObject player = GameObject.Find("AdvancedPlayerMobile");
		vp_DamageHandler health = player == null ? null : player.GetComponent<vp_DamageHandler>();
		if (health == null || health.CurrentHealth > 0f || GLOBALS.isPlayerDie)
			return;
		GLOBALS.isPlayerDie = true;
		health.CurrentHealth = health.MaxHealth;
		GLOBALS.spawnCounter++;
		Console.WriteLine("[UFPS] the player died and respawned");
		GLOBALS.instance.ShowAdvertisement();
		GameManager.instance.GenerateWeaponsAfterPlayerRespawn();
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static bool Run(string[] words)
	{
		try
		{
			GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
			switch (words[0])
			{
				case "frames":
					Host.Step(int.Parse(words[1]));
					return true;
				case "move":
					target.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
					return true;
				case "shoot":
					target.SendMessage("Damage", Number(words[2]));
					return true;
				case "key":
					Host.PressKey(Enum.Parse<KeyCode>(words[1], true));
					return true;
				case "show":
					Show();
					return true;
			}
			return Click(words);
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is NullReferenceException)
		{
			return false;
		}
	}

	// A button's click: the public method on the active component of that type.
	static bool Click(string[] words)
	{
		string[] name = words[0].Split('.');
		Type type = name.Length == 2 ? typeof(LevelManager).Assembly.GetType(name[0]) ?? typeof(Host).Assembly.GetType(name[0]) : null;
		UnityEngine.Object component = type == null ? null : UnityEngine.Object.FindObjectOfType(type);
		MethodInfo method = type == null ? null : Array.Find(type.GetMethods(BindingFlags.Public | BindingFlags.Instance),
			m => m.Name == name[1] && m.GetParameters().Length == Math.Min(words.Length - 1, 1));
		if (component == null || method == null)
			return false;
		object[] args = words.Length > 1
			? new[] { Convert.ChangeType(string.Join(" ", words, 1, words.Length - 1), method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) }
			: new object[0];
		try
		{
			method.Invoke(component, args);
		}
		catch (TargetInvocationException e)
		{
			Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
		}
		return true;
	}

	// The loaded level, then the active objects, indented under their parents, with each Text's text,
	// a bar's fill and health.
	static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevel);
		string last = null;
		int repeats = 0;
		foreach (GameObject go in Host.ActiveObjects())
		{
			int depth = 0;
			for (Transform t = go.transform.parent; t != null; t = t.parent)
				depth++;
			Text text = go.GetComponent<Text>();
			Image image = go.GetComponent<Image>();
			vp_DamageHandler health = go.GetComponent<vp_DamageHandler>();
			string entry = new string(' ', depth * 2) + go.name + (text != null ? ": \"" + text.text + "\"" : "")
				+ (image != null && image.fillAmount < 1f ? " (filled " + image.fillAmount.ToString("0.0", CultureInfo.InvariantCulture) + ")" : "")
				+ (health != null ? " (health " + health.CurrentHealth + ")" : "");
			if (entry == last)
			{
				repeats++;
				continue;
			}
			if (repeats > 0)
				Console.WriteLine(last + " (x" + (repeats + 1) + ")");
			else if (last != null)
				Console.WriteLine(last);
			last = entry;
			repeats = 0;
		}
		if (last != null)
			Console.WriteLine(repeats > 0 ? last + " (x" + (repeats + 1) + ")" : last);
	}
}
