/*
 * Drives TouchIn_dise through Program.Frame lines and checks the returned state; each test calls
 * Lay for a fresh scene, but PlayerPrefs and Time carry over.
 */
using UnityEngine;
using Xunit;

public class TouchIn_diseTests
{
	static string Run(params string[] lines)
	{
		string state = "";
		foreach (string line in lines)
		{
			state = Program.Frame(line);
		}
		return state;
	}

	[Fact]
	public void DoubleTapOnTheTableRolls()
	{
		Program.Lay();
		int plays = PlayerPrefs.GetInt("Play_times", 0);
		// Taps on the plane 0.6 s apart give no roll, while the next tap 0.1 s later rolls and
		// adds one to Play_times.
		Assert.StartsWith("rolls=0", Run("0.1 Began 0 0", "0.6", "0.1 Began 0 0"));
		Assert.Equal($"rolls=1 rolling=True plays={plays + 1} trigger= locked=", Run("0.1 Began 0 0"));
		Assert.EndsWith("trigger=colid locked=", Run("0.8"));
		Assert.StartsWith("rolls=2 rolling=True", Run("0.1 Began 0 0", "0.1 Began 0 0"));
		Assert.Contains("rolling=True", Run("2.3"));
		Assert.Contains("rolling=False", Run("0.8"));
	}

	[Fact]
	public void HoldOnADieTogglesItsLock()
	{
		Program.Lay();
		Assert.EndsWith("locked=buf0,party3,family1", Run("0.6 Stationary 1 0", "0.1 Ended 1 0", "0.6 Moved 9 0", "0.6 Stationary 13 0", "0.6 Stationary 0 0", "0.6 Stationary 20 0"));
		Assert.EndsWith("locked=buf0,party3,family1", Run("0.1 Ended 0 0", "0.3 Stationary 1 0", "0.1 Ended 1 0", "0.3 Stationary 1 0"));
		// A third 0.3 s hold, continuing the last one on x 1, toggles buf0 off.
		Assert.EndsWith("locked=party3,family1", Run("0.3 Stationary 1 0"));
	}

	[Fact]
	public void ATapOnADieOrAnOpenPanelStopsTheJobs()
	{
		Program.Lay();
		Assert.StartsWith("rolls=0", Run("0.1 Began 0 0", "0.1 Began 1 0", "0.1 Began 0 0"));
		foreach (bool pan in new[] { false, true })
		{
			Program.Lay();
			// Each pass sets exactly one of the two flags, and either one stops both the roll and
			// the lock.
			UI_CONTROL_DICE.share.is_dice_pan_open = !pan;
			gamecontroller_dice.share.is_pan = pan;
			Assert.Matches("^rolls=0 .*locked=$", Run("0.1 Began 0 0", "0.1 Began 0 0", "0.6 Stationary 1 0"));
		}
	}
}
