/*
 * Turns the first touch seen by this object's camera into dice actions each frame. A double tap on
 * the object named "Plane", while no panel flag is set, clears DC.force, marks DC as auto,
 * increments DC.tmp and sets UC.is_rolling. A coroutine then clears that flag three seconds later.
 * Holding a touch past half a second passes the name of the object under it to setlock.
 */
using System.Collections.Generic;
using UnityEngine;

public class TouchIn_dise : MonoBehaviour
{
	private Vector3 tmp_position;

	private Vector3 delt_value;
	protected disecontrol DC;

	protected UI_CONTROL_DICE UC;

	protected gamecontroller_dice GC;

	private RaycastHit hit;

	private bool is_auto;

	private bool is_touched_auto;

	public Animator auto_bt;

	public Animator cap;

	public GameObject UI_control;

	private bool is_UI;

	private int tapCount;

	private float doubleTapTimer;
 
	private float TapTimer;

	private void Start()
	{
		DC = disecontrol.share;
		UC = UI_CONTROL_DICE.share;
		GC = gamecontroller_dice.share;
	}

	private Vector3 GetNormal(Vector3 side1, Vector3 side2)
	{
		return Vector3.Cross(side1, side2).normalized;
	}

	private System.Collections.IEnumerator rolling()
	{
		// Counts each auto roll in PlayerPrefs, starting from 0 when the key is absent.
		PlayerPrefs.SetInt("Play_times", PlayerPrefs.GetInt("Play_times", 0) + 1);
		// Rolling state clears after three seconds.
		yield return new WaitForSeconds(3f);
		UC.is_rolling = false;
	}

	private void Update()
	{
		if (UC.is_dice_pan_open || GC.is_pan)
		{
			is_UI = true;
		}
		else
		{
			is_UI = false;
		}
		// The trigger fires on the frame after the double tap, because is_touched_auto is set
		// later in Update.
		if (is_touched_auto)
		{
			auto_bt.SetTrigger("colid");
			is_touched_auto = false;
		}
		if (tapCount > 0)
		{
			doubleTapTimer += Time.deltaTime;
		}
		if (Input.touchCount <= 0)
		{
			return;
		}
		Touch touch = Input.touches[0];
		Ray ray = GetComponent<Camera>().ScreenPointToRay(touch.position);
		if (touch.phase == TouchPhase.Began)
		{
			// Taps more than 0.5s apart do not pair; the stale count is dropped before the new tap
			// is counted.
			if (doubleTapTimer > 0.5f)
			{
				doubleTapTimer = 0f;
				tapCount = 0;
			}
			// A hit on any other object, or on the plane while is_UI is set, restarts the
			// sequence, but a raycast miss leaves it unchanged.
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.transform.gameObject.name.Equals("Plane") && !is_UI)
				{
					tapCount++;
				}
				else
				{
					doubleTapTimer = 0f;
					tapCount = 0;
				}
			}
			if (tapCount >= 2)
			{
				DC.force = Vector3.zero;
				if (Physics.Raycast(ray, out hit))
				{
					Debug.Log("hit: " + hit.transform.gameObject.name);
					if (hit.transform.gameObject.name.Equals("Plane") && !is_UI)
					{
						is_auto = true;
						DC.is_auto = true;
						DC.tmp++;
						is_touched_auto = true;
						UC.is_rolling = true;
						// Stopping the earlier coroutine keeps it from clearing is_rolling partway
						// through the new three-second window.
						StopAllCoroutines();
						StartCoroutine(rolling());
					}
				}
				doubleTapTimer = 0f;
				tapCount = 0;
			}
		}
		if (touch.phase == TouchPhase.Ended)
		{
			DC.force = Vector3.zero;
			is_auto = false;
			TapTimer = 0f;
		}
		if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
		{
			TapTimer += Time.deltaTime;
			// At 60 fps this passes after about 31 frames and then resets, so a continued hold
			// repeats setlock about every half second.
			if (TapTimer > 0.5f)
			{
				if (Physics.Raycast(ray, out hit))
				{
					if (!UC.is_dice_pan_open && !GC.is_pan)
					{
						setlock(hit.transform.gameObject.name);
					}
					TapTimer = 0f;
				}
				else
				{
					TapTimer = 0f;
				}
			}
		}
	}
	/// <summary>
	/// Unmatched names are ignored; "dice00" to "dice05" map to "buf" 0 to 5, "dice1" to "dice6" to
	/// "party" 1 to 6, and "dice7" to "family" 1.
	/// </summary>
	public void setlock(string name)
	{
		if (name.Equals("dice00"))
		{
			UC.set_lock("buf", 0);
		}
		else if (name.Equals("dice01"))
		{
			UC.set_lock("buf", 1);
		}
		else if (name.Equals("dice02"))
		{
			UC.set_lock("buf", 2);
		}
		else if (name.Equals("dice03"))
		{
			UC.set_lock("buf", 3);
		}
		else if (name.Equals("dice04"))
		{
			UC.set_lock("buf", 4);
		}
		else if (name.Equals("dice05"))
		{
			UC.set_lock("buf", 5);
		}
		else if (name.Equals("dice1"))
		{
			UC.set_lock("party", 1);
		}
		else if (name.Equals("dice2"))
		{
			UC.set_lock("party", 2);
		}
		else if (name.Equals("dice3"))
		{
			UC.set_lock("party", 3);
		}
		else if (name.Equals("dice4"))
		{
			UC.set_lock("party", 4);
		}
		else if (name.Equals("dice5"))
		{
			UC.set_lock("party", 5);
		}
		else if (name.Equals("dice6"))
		{
			UC.set_lock("party", 6);
		}
		else if (name.Equals("dice7"))
		{
			UC.set_lock("family", 1);
		}
	}
}
