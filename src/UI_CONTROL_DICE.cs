/*
 * Dice-screen state reached through share, which Awake sets.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI_CONTROL_DICE : MonoBehaviour
{
	public static UI_CONTROL_DICE share;

	public bool is_rolling;

	public bool is_dice_pan_open;

	public List<string> locked = new List<string>();

	private void Awake()
	{
		share = this;
	}

	/// <summary>
	/// Toggles the entry kind plus index, so set_lock("buf", 0) called twice leaves buf0 absent.
	/// </summary>
	public void set_lock(string kind, int index)
	{
		if (!locked.Remove(kind + index))
		{
			locked.Add(kind + index);
		}
	}
}
