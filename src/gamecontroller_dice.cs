/*
 * Exposes the is_pan flag through the static share that Awake sets.
 */
using UnityEngine;

public class gamecontroller_dice : MonoBehaviour
{
	public static gamecontroller_dice share;

	public bool is_pan;

	private void Awake()
	{
		share = this;
	}
}
