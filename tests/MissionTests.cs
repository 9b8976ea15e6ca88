/*
 * Plays the three missions that have scripts, each opened from its own level-select scene so that
 * the picked level carries over. It checks placement and arming, the health-based payout and
 * unlock, failing and restarting, pausing, and the buttons that leave. Mode holds what differs
 * between the three.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MissionTests : Play {
	/// <summary>
	/// placed is the playerTag line as Screen prints it, total is the figure after the slash in
	/// remaining_enemy, high and low are the coins a clear pays, and key is the flag that a level 2
	/// clear sets.
	/// </summary>
	record Mode (string levels, Type script, string placed, int total, int high, int low, string key, string rate);

	static readonly Dictionary<string, Mode> modes = new Dictionary<string, Mode> {
		["AssultGamePlay"] = new Mode ("Assult Levels", typeof (AssultGamePlay), "at (231.7, 0.6, -45.81) yaw 175.1", 8, 500, 300, "lv12", "com.example.shooter"),
		["AttackingGamPlay"] = new Mode ("Attacking Levels", typeof (AttackGamePlay), "at (229.88, 5.4, -13) yaw 0", 4, 100, 50, "lv22", "com.example.shooter"),
		["EscapeGamePlay"] = new Mode ("Escape Levels", typeof (EscapeGamePlay), "at (253.3, 38.47, -113) yaw 67.1", 4, 100, 50, "lv32", "com.example.app")
	};

	public static TheoryData<string> Missions = new TheoryData<string> { "AssultGamePlay", "AttackingGamPlay", "EscapeGamePlay" };

	// Picks the level on the mode's level-select screen (none for 0), then opens the mission.
	string Mission (string mission, int level)
	{
		Open (modes[mission].levels);
		if (level > 0)
			engine.Run ("lv" + level);
		return Open (mission);
	}

	/// <summary>
	/// Sets the health fill, hides lv2's three Enemy objects with kill, then runs 20 frames.
	/// </summary>
	void Clear (string fill)
	{
		engine.Run ("hit " + fill);
		for (var enemy = 0; enemy < 3; enemy++)
			engine.Run ("kill");
		engine.Run ("wait 1");
	}

	[Theory]
	[MemberData (nameof (Missions))]
	public void TheLevelPlacesThePlayerAndThePickedWeaponIsArmed (string mission)
	{
		var mode = modes[mission];
		Open ("Store-Guns");
		engine.Run ("m4");
		Assert.Contains ("  playerTag " + mode.placed + "\n", Mission (mission, 2));
		// Only the picked level's object is shown.
		for (var level = 1; level <= 10; level++)
			Assert.True (Shown ("lv" + level) == (level == 2), "lv" + level);
		Assert.Equal ("3  / " + mode.total, Text ("remaining_enemy"));
		Assert.False (Find ("M4").GetComponent<WeaponBehavior> ().haveWeapon);

		// Picking m4 in the store left M4 unarmed above; its PlayerPrefs flag is what arms it.
		PlayerPrefs.SetInt ("m4", 1);
		PlayerPrefs.SetInt ("mp5", 1);
		Mission (mission, 2);
		Assert.True (Find ("M4").GetComponent<WeaponBehavior> ().haveWeapon);
		foreach (var weapon in new[] { "ShootGun", "M5", "Sniper", "pistol" })
			Assert.False (Find (weapon).GetComponent<WeaponBehavior> ().haveWeapon, weapon);

		// Level 0 shows no lv object, so no Enemy is found and the counter reads 0  / 0.
		Mission (mission, 0);
		Assert.Null (GameObject.FindGameObjectWithTag ("Enemy"));
		Assert.Equal ("0  / 0", Text ("remaining_enemy"));
	}

	[Theory]
	[MemberData (nameof (Missions))]
	public void AClearPaysOnceByHealthAndUnlocksTheNextLevel (string mission)
	{
		var mode = modes[mission];
		PlayerPrefs.SetInt ("TotalScore", 1000);
		Mission (mission, 2);
		// Fill 0.5 pays high and 0.49 pays low, while fill 0 shows no cleared panel, pays nothing
		// and sets no flag.
		Clear ("0.5");
		Assert.True (Shown ("cleared"));
		Assert.False (Shown ("FpsUI"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (mode.high.ToString (), Text ("TotalCoin"));
		Assert.Equal (1000 + mode.high, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (1, PlayerPrefs.GetInt (mode.key));

		Mission (mission, 2);
		Clear ("0.49");
		Assert.Equal (1000 + mode.high + mode.low, PlayerPrefs.GetInt ("TotalScore"));

		PlayerPrefs.DeleteAll ();
		Mission (mission, 2);
		Clear ("0");
		Assert.False (Shown ("cleared"));
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (0, PlayerPrefs.GetInt (mode.key));
	}

	[Theory]
	[MemberData (nameof (Missions))]
	public void DyingFailsTheLevelAndRestartPlaysItAgain (string mission)
	{
		var lvlfailled = modes[mission].script.GetField ("lvlfailled");
		Mission (mission, 2);
		// die sets fill 0 and lvlfailled without running a frame; failed and the hidden HUD come
		// with the next frame.
		engine.Run ("die");
		engine.Run ("wait 0.05");
		Assert.True (Shown ("failed"));
		foreach (var hud in new[] { "FpsUI", "miniMap", "Heath", "joystick" })
			Assert.False (Shown (hud), hud);
		Assert.Equal (0, Time.timeScale);
		// Clearing after a failure shows no cleared panel.
		Clear ("1");
		Assert.False (Shown ("cleared"));

		// restart reopens the same mission with lvlfailled false, timeScale 1 and lv2 shown again.
		Assert.StartsWith (mission + "\n", engine.Run ("restart"));
		Assert.False ((bool)lvlfailled.GetValue (null));
		Assert.Equal (1, Time.timeScale);
		Assert.True (Shown ("lv2"));
		Assert.False (Shown ("failed"));
	}

	[Theory]
	[MemberData (nameof (Missions))]
	public void PauseHidesThePlayerAndStopsTime (string mission)
	{
		Mission (mission, 2);
		// The touch button Pause and the Paused method must pause alike.
		foreach (var pause in new[] { "button Pause", "Paused" }) {
			engine.Run (pause);
			Assert.True (Shown ("paused"));
			Assert.False (Shown ("playerTag"));
			Assert.Equal (0, Time.timeScale);
			engine.Run ("resume");
			Assert.False (Shown ("paused"));
			Assert.True (Shown ("playerTag"));
			Assert.True (Shown ("FpsUI"));
			Assert.Equal (1, Time.timeScale);
		}
	}

	[Theory]
	[MemberData (nameof (Missions))]
	public void TheMenusLeaveTheMission (string mission)
	{
		var mode = modes[mission];
		Mission (mission, 2);
		Assert.StartsWith (mode.levels + "\n", engine.Run ("next"));
		Mission (mission, 2);
		Assert.StartsWith ("Scenes\n", engine.Run ("scene"));
		Mission (mission, 2);
		engine.Run ("rate");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=" + mode.rate + "\n", log.ToString ());
		// home from the paused mission opens Loading with timeScale back at 1.
		engine.Run ("Paused");
		Assert.StartsWith ("Loading\n", engine.Run ("home"));
		Assert.Equal (1, Time.timeScale);
	}
}
