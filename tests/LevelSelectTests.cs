/*
 * Drives the five level-select scenes: back or Escape leads to Selct-Scen, a cleared flag decides
 * which l buttons show, a picked level shows its instruction and sets LevelNo, and Ok counts down
 * through an interstitial to the mission. The second test times the typed instruction frame by
 * frame.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelSelectTests : Play {
	[Theory]
	[InlineData ("Assult Levels", typeof (LevelSelectionAssult), "lv11", "AssultGamePlay", 7)]
	[InlineData ("Attacking Levels", typeof (LevelSelectionAttack), "lv21", "AttackingGamPlay", 7)]
	[InlineData ("Escape Levels", typeof (LevelSelectionEscape), "lv31", "EscapeGamePlay", 7)]
	[InlineData ("Rescue Levels", typeof (LevelSelectionRescue), "lv21", "RescueGamePlay", 5)]
	[InlineData ("Survival Levels", typeof (LevelSelectionSurvival), "lv1", "SurvivalGamePlay", 7)]
	public void AClearedLevelUnlocksTheNextAndOkStartsTheMission (string scene, Type script, string cleared, string mission, double seconds)
	{
		Open (scene);
		Assert.StartsWith ("Selct-Scen\n", engine.Run ("back"));
		Open (scene);
		Assert.StartsWith ("Selct-Scen\n", engine.Run ("key Escape"));

		PlayerPrefs.SetInt (cleared, 1);
		Open (scene);
		Assert.False (Shown ("l2"));
		for (var level = 3; level <= 10; level++)
			Assert.True (Shown ("l" + level));
		engine.Run ("lv3");
		Assert.True (Shown ("Instruction"));
		Assert.True (Shown ("Text3"));
		Assert.False (Shown ("Text2"));
		Assert.Equal (3, script.GetField ("LevelNo").GetValue (null));

		engine.Run ("Ok");
		Assert.True (Shown ("loading"));
		Assert.False (Shown ("Instruction"));
		engine.Run ("wait 1.9");
		Assert.DoesNotContain ("ShowInterstitial", log.ToString ());
		engine.Run ("wait 0.05");
		Assert.Contains ("ShowInterstitial", log.ToString ());
		// Ok's own frame counts, so the interstitial comes on frame 40, 2 s after Ok; with seconds
		// 7 this wait of 4.95 s (99 frames) stops at frame 139, one short of the mission.
		Assert.StartsWith (scene + "\n", engine.Run (FormattableString.Invariant ($"wait {seconds - 2.05}")));
		Assert.StartsWith (mission + "\n", engine.Run ("wait 0.05"));
	}

	[Theory]
	[InlineData (0)]
	[InlineData (1)]
	public void TypingTextTypesALetterEachTwentiethOfASecond (int music)
	{
		PlayerPrefs.SetInt ("Music", music);
		Open ("Survival Levels");
		var line = Text ("Text1");
		engine.Run ("lv1");
		// The 30-letter line starts at one letter when Text1 is shown and gains one a frame: 2
		// after lv1's frame, 12 after ten more, and none while timeScale is 0.
		Assert.Equal (line.Substring (0, 2), Text ("Text1"));
		engine.Run ("wait 0.5");
		Assert.Equal (line.Substring (0, 12), Text ("Text1"));
		Time.timeScale = 0;
		engine.Run ("wait 1");
		Assert.Equal (line.Substring (0, 12), Text ("Text1"));
		Time.timeScale = 1;
		engine.Run ("wait 2");
		Assert.Equal (line, Text ("Text1"));
		// With Music 0 every letter logs one PlayOneShot sound, 30 in all; with Music 1 none does.
		Assert.Equal (music == 0 ? line.Length : 0, Regex.Matches (log.ToString (), "PlayOneShot sound\n").Count);
		Find ("Text1").SetActive (false);
		Find ("Text1").SetActive (true);
		Assert.Equal (line.Substring (0, 1), Text ("Text1"));
		engine.Run ("wait 2");
		Assert.Equal (line, Text ("Text1"));
	}
}
