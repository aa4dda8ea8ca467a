using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns one typed line into what a player does on the device: waiting, tapping a button,
/// pressing keys, touching the screen, walking, and looking at the screen.
/// </summary>
public static class Command_Line
{

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	public static void Run(string line)
	{
		var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		switch (words[0])
		{
			case "wait":
				Host.Run(Number(words[1]));
				break;
			case "tap":
				// A UI button sends its message during a frame, to the active object behind it.
				Host.Step();
				var button = GameObject.Find(words[1]) ?? GameObject.Find(words[1] + "(Clone)");
				if (button == null)
				{
					Host.Log("no active object " + words[1]);
					return;
				}
				button.SendMessage(words[2], SendMessageOptions.DontRequireReceiver);
				Host.Step();
				break;
			case "key":
				Host.Hold(Input.Parse(words[1]));
				Host.Step();
				Host.Release(Input.Parse(words[1]));
				Host.Step();
				break;
			case "hold":
				Host.Hold(Input.Parse(words[1]));
				Host.Step();
				break;
			case "release":
				Host.Release(Input.Parse(words[1]));
				Host.Step();
				break;
			case "click":
				Host.Click(Number(words[1]), Number(words[2]));
				Host.Step();
				break;
			case "move":
				// Stands in for the on-foot controller, which the scripts do not hold.
				var player = GameObject.Find("Player_Human");
				if (player == null)
				{
					Host.Log("no walking player");
					return;
				}
				player.transform.position = new Vector3(Number(words[1]), 0, Number(words[2]));
				Host.Step();
				break;
			case "show":
				Show();
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				Host.Log("unknown command " + words[0]);
				break;
		}
	}

	public static void Show()
	{
		Console.WriteLine("scene: " + Host.Scene);
		foreach (var o in Host.Objects.Where(o => o.activeInHierarchy))
		{
			var text = o.GetComponent<Text>();
			var gui_text = o.GetComponent<GUIText>();
			if (text != null && text.enabled)
			{
				Console.WriteLine(o.name + ": " + text.text);
			}
			if (gui_text != null && gui_text.enabled)
			{
				Console.WriteLine(o.name + ": " + gui_text.text);
			}
		}
		Console.WriteLine("cameras: " + string.Join(", ", Host.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Camera>() != null).Select(o => o.name)));
	}

}
