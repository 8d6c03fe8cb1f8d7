// The start: plays the engine's part for TouchIn_dise, one frame a line of standard input.
using System;
using UnityEngine;

public static class Program
{
	static TouchIn_dise touch_in;

	/// <summary>
	/// Rebuilds the scene: the Awake calls set each controller's share, the plane sits at x 0 and
	/// the 13 dice at x 1 to 13, named dice00 to dice05 then dice1 to dice7; Time and PlayerPrefs
	/// are not reset.
	/// </summary>
	public static void Lay()
	{
		GameObject.all.Clear();
		new disecontrol().SendMessage("Awake");
		new UI_CONTROL_DICE().SendMessage("Awake");
		new gamecontroller_dice().SendMessage("Awake");
		new GameObject("Plane");
		for (int i = 0; i < 13; i++)
		{
			new GameObject(i < 6 ? "dice0" + i : "dice" + (i - 5)).transform.position = new Vector3(i + 1, 0, 0);
		}
		touch_in = new TouchIn_dise { auto_bt = new Animator() };
		touch_in.SendMessage("Start");
	}

	/// <summary>
	/// A line is seconds, then optionally phase, x and y; with fewer than four parts no finger is
	/// down, so "0.6" only lets 0.6 s pass.
	/// </summary>
	public static string Frame(string line)
	{
		string[] part = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Input.touches = part.Length < 4 ? new Touch[0] : new[] { new Touch { phase = Enum.Parse<TouchPhase>(part[1]), position = new Vector3(float.Parse(part[2]), float.Parse(part[3]), 0) } };
		touch_in.Frame(float.Parse(part[0]));
		return "rolls=" + disecontrol.share.tmp + " rolling=" + UI_CONTROL_DICE.share.is_rolling + " plays=" + PlayerPrefs.GetInt("Play_times", 0)
			+ " trigger=" + touch_in.auto_bt.trigger + " locked=" + string.Join(",", UI_CONTROL_DICE.share.locked);
	}

	public static void Main()
	{
		Lay();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine(Frame(line));
		}
	}
}
