using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Turns typed commands into frames and pointer input, as the host would, and shows objects as an
/// inspector would.
/// </summary>
public static class Commands
{
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault()) {
		case null:
			break;
		case "frames":
			Frames(int.Parse(words[1]));
			break;
		case "down":
		case "up":
			Pointer(words[1], words[0] == "down");
			break;
		case "click":
			Pointer(words[1], true);
			Pointer(words[1], false);
			break;
		case "hold":
			Pointer(words[1], true);
			Frames(int.Parse(words[2]));
			Pointer(words[1], false);
			break;
		case "show":
			if (words.Length > 1)
				Show(words[1]);
			else
				Show();
			break;
		default:
			Console.WriteLine("commands: frames N, down NAME, up NAME, click NAME, hold NAME N, show [NAME]");
			break;
		}
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	/// <summary>Puts the pointer over the named active object as the UI camera sees it, else on empty space, and runs a frame.</summary>
	static void Pointer(string name, bool held)
	{
		GameObject target = GameObject.Find(name), ui = GameObject.Find("UICamera");
		Input.mousePosition = target && ui ? target.transform.position - ui.transform.position : new Vector3(1000, 1000, 0);
		Input.mouseHeld = held;
		Engine.Frame();
	}

	static void Show(string name)
	{
		foreach (GameObject o in Engine.objects.Where(o => o.name == name)) {
			Console.WriteLine(name + ": active " + o.activeInHierarchy + ", position " + o.transform.position + ", scale " + o.transform.localScale);
			foreach (Component c in o.GetComponents<Component>().Where(c => c is not Transform)) {
				var fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.FieldType.IsValueType || f.FieldType == typeof(string) || f.FieldType.IsSubclassOf(typeof(UnityEngine.Object))).Select(f => f.Name + " " + f.GetValue(c));
				var properties = c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(p => p.Name + " " + p.GetValue(c));
				Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields.Concat(properties)));
			}
		}
	}

	static void Show()
	{
		Console.WriteLine("AudioListener: pause " + AudioListener.pause + ", volume " + AudioListener.volume);
		Console.WriteLine("Screen: orientation " + Screen.orientation);
		Console.WriteLine("PlayerPrefs: " + (System.IO.File.Exists(PlayerPrefs.file) ? string.Join(", ", System.IO.File.ReadAllLines(PlayerPrefs.file)) : ""));
	}
}
