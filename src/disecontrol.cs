/*
 * Exposes force, is_auto and tmp through the static share that Awake sets.
 */
using UnityEngine;

public class disecontrol : MonoBehaviour
{
	public static disecontrol share;

	public Vector3 force;

	public bool is_auto;

	public int tmp;

	private void Awake()
	{
		share = this;
	}
}
