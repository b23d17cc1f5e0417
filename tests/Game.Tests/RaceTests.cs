/*
 * Drives the game through text commands: Player.Run takes one command such as click, wait, enter,
 * turn or prefs and returns its output, and Run joins the output of several. StartRace opens the
 * garage and clicks into a race, Enter sends a car through checkpoints, and FinishRace builds a
 * whole race from them. Each test then asserts on drawn labels, log lines and static race fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The race and its results, through the garage's race button and level 1, as a player reaches them.
public class RaceTests
{
	static string Run(params string[] commands) => string.Concat(commands.Select(Player.Run));

	static string Enter(string car, params int[] checkPoints) => Run(checkPoints.Select(n => "enter CheckPoint" + n + " " + car).ToArray());

	static string StartRace()
	{
		Player.Start("carGarageScene");
		return Run("click 825 658", "click 320 240");
	}

	/// <summary>
	/// A lap ends at checkpoint 1, so one lap runs through 2 to 6 and then back to 1.
	/// </summary>
	static readonly int[] Lap = { 2, 3, 4, 5, 6, 1 };

	// Each unfinished AI car stops on its own checkpoint; with dashFinishesFirst, DASH first does its two laps.
	static string FinishRace(bool dashFinishesFirst = false)
	{
		StartRace();
		// 3.5 seconds lets the 03, 02, 01 countdown reach GO before any car moves.
		Run("wait 3.5");
		int first = dashFinishesFirst ? 2 : 1;
		if (dashFinishesFirst) Enter("Enemy_AICar01", Lap.Concat(Lap).ToArray());
		// With first 1, car 0n enters Range(2, n), so car 01 gets checkpoint 2 only, car 04 gets 2
		// to 5 and car 05 gets none; with first 2, car 0n gets n - 1 checkpoints.
		foreach (var n in Enumerable.Range(first, 4)) Enter("Enemy_AICar0" + n, Enumerable.Range(2, n + 1 - first).ToArray());
		Enter("PlayerCar1", Lap);
		Run("wait 2");
		return Enter("PlayerCar1", Lap);
	}

	/// <summary>
	/// Keeps the labels at x 470 and takes their last word, the car names, top row first.
	/// </summary>
	static string[] Names(string results) => results.Split('\n').Where(l => l.StartsWith("label labelsSyle 470,")).Select(l => l.Split(' ').Last()).ToArray();

	[Fact]
	public void RaceCountsDownThenTimesLapsRankAndWrongWay()
	{
		var start = StartRace();
		Assert.Contains("label timerStyle 480,160,150,300 03", start);
		Assert.Contains("label timerStyle 811,60,300,300 00:00:00", start);
		Assert.Contains("label randomTextStyle 300,50,100,50 0/2", start);
		// The AI component is looked up by its string name and cast before its playerCar is read.
		Assert.Same(GameObject.Find("PlayerCar1"), ((AI_Script)GameObject.Find("Enemy_AICar04").GetComponent("AI_Script3")).playerCar);
		Assert.Contains("480,160,150,300 02", Run("wait 1"));
		Assert.Contains("480,160,150,300 01", Run("wait 1"));
		Assert.Contains("480,160,150,300 GO", Run("wait 1"));
		Assert.Contains("label timerStyle 811,60,300,300 00:01:", Run("wait 1.5"));
		Assert.Contains("label randomTextStyle 20,60,100,50 1/6", Enter("PlayerCar1", 2, 3));
		Assert.Contains("PlayerPosition 1", Run("prefs"));
		Assert.Contains("label randomTextStyle 380,160,300,50 Wrong Way", Run("turn PlayerCar1 0 0 -1"));
		Assert.Contains("label randomTextStyle 300,50,100,50 1/2", Enter("PlayerCar1", 4, 5, 6, 1));
	}

	[Fact]
	public void CheckPointsCountOnlyInTurnAndALapOnlyAfterTheLast()
	{
		StartRace();
		// Checkpoint 3 is out of turn, so the count stays at 1 until 2 comes.
		Enter("PlayerCar1", 3);
		Assert.Equal(1, carsController_Script.player_checkPoint);
		Enter("PlayerCar1", 2, 1);
		Assert.Equal(2, carsController_Script.player_checkPoint);
		Assert.Equal(0, carsController_Script.player_lapCount);
		// The lap counts only on 1 after 6, and the last 3 is out of turn again, which leaves the
		// count at 1.
		Enter("PlayerCar1", 3, 4, 5, 6, 1, 3);
		Assert.Equal(1, carsController_Script.player_checkPoint);
		Assert.Equal(1, carsController_Script.player_lapCount);
	}

	[Fact]
	public void ALapAheadOutranksAnyCheckPointCount()
	{
		StartRace();
		foreach (var n in Enumerable.Range(1, 5)) Enter("Enemy_AICar0" + n, 2, 3, 4);
		// Each AI car has three checkpoints against the player's two, so the player is sixth;
		// after the lap the player's count is back to 1, but lap 1 still ranks first.
		Assert.Contains("20,60,100,50 6/6", Enter("PlayerCar1", 2, 3));
		Assert.Contains("20,60,100,50 1/6", Enter("PlayerCar1", 4, 5, 6, 1));
	}

	[Fact]
	public void ResultsListTheCarsInFinishingOrderAndUnlockTheNextLevelOnce()
	{
		var win = FinishRace();
		Assert.Equal(new[] { "YOU", "BOLT", "NITRO", "TURBO", "DASH", "DRIFT" }, Names(win));
		Assert.Contains("label labelsSyle 630,380,400,400 " + Timer_Script.setTimeFormatforDisplay(Timer_Script.player_Timer) + "\n", win);
		Assert.Contains("label labelsSyle 630,415,200,200 " + Timer_Script.setTimeFormatforDisplay(Timer_Script.player_Timer + 1059) + "\n", win);
		Assert.Contains("label labelsSyle 400,650,400,400 Level 2 Unlocked", win);
		Assert.Contains("AdsManager: Admob interstitial shown", win);

		var dashFirst = FinishRace(dashFinishesFirst: true);
		// DASH finishes, and the rest rank by checkpoints: DRIFT with four, down to TURBO with
		// one.
		Assert.Equal(new[] { "DASH", "YOU", "DRIFT", "BOLT", "NITRO", "TURBO" }, Names(dashFirst));
		Assert.Contains("label labelsSyle 630,380,400,400 " + Timer_Script.setTimeFormatforDisplay(Timer_Script.enemy1_Timer) + "\n", dashFirst);
		var restart = Run("click 180 650");
		Assert.Contains("Loaded scene loadingScene", restart);
		Assert.Contains("Loaded scene gamePlayScene 1", restart);
		Assert.Contains("displayLevel2UnlockedTag 0", Run("prefs"));
	}

	[Fact]
	public void ARestartedRaceKeepsNoFinishTimes()
	{
		Timer_Script.enemy1_Timer = 50;
		StartRace();
		// Starting a race zeroes the finish time left over from the earlier value.
		Assert.Equal(0, Timer_Script.enemy1_Timer);
	}

	[Fact]
	public void BackOnTheMainMenuTheMusicStartsAgainOnce()
	{
		FinishRace();
		Assert.Contains("Loaded scene mainMenuScene", Run("click 780 650"));
		Assert.Contains("MenuMusic: Play", Run("wait 1.1"));
		Run("click 700 600", "click 90 676");
		// After two more clicks and the same wait, no new Play line appears.
		Assert.DoesNotContain("MenuMusic: Play", Run("wait 1.1"));
	}
}
