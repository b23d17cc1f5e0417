/*
 * Checks single rules of the game by calling its scripts and static fields directly, without the
 * command-driven player, with each test starting from a reset state.
 */
using UnityEngine;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RuleTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so Host.Reset runs before every one.
	/// </summary>
	public RuleTests() => Host.Reset();

	[Fact]
	public void RaceTimeShowsMinutesSecondsAndHundredths()
	{
		// 125.37 seconds is 2 minutes, 5 seconds and 37 hundredths.
		Assert.Equal("02:05:37", Timer_Script.setTimeFormatforDisplay(125.37f));
	}

	[Fact]
	public void EachLevelUnlocksOnlyWithinItsRankBound()
	{
		var results = new GameOverController_Script();
		// Each level unlocks the next at the given position or better; one place worse writes no
		// key at all.
		foreach (var (level, position, unlocks) in new[] { (1, 3, "Level2Unlocked"), (2, 2, "Level3Unlocked"), (3, 1, "Level4Unlocked") })
		{
			PlayerPrefs.SetInt("LevelNumer", level);
			PlayerPrefs.SetInt("PlayerPosition", position + 1);
			results.levelUnlockingManagment();
			Assert.False(PlayerPrefs.HasKey(unlocks));
			PlayerPrefs.SetInt("PlayerPosition", position);
			results.levelUnlockingManagment();
			Assert.Equal(1, PlayerPrefs.GetInt(unlocks));
		}
	}

	[Fact]
	public void UnfinishedCarsGetThePlayersTimePlusTheCheckpointsTheyLack()
	{
		Timer_Script.player_Timer = 90;
		Timer_Script.enemy1_Timer = 0;
		// enemy1 has timer 0, so it counts as unfinished and gets a time built from the player's
		// 90; enemy2 already has a time and keeps it.
		carsController_Script.enemy1_checkPoint = 1000;
		Timer_Script.enemy2_Timer = 75;
		Timer_Script.assignTimersToEachCar();
		Assert.Equal(154, Timer_Script.enemy1_Timer);
		Assert.Equal(75, Timer_Script.enemy2_Timer);
	}

	[Fact]
	public void GarageCarShiftsByWheelRpmAndFreezes()
	{
		var car = new GameObject("Car");
		var body = car.AddComponent<Rigidbody>();
		var script = car.AddComponent<GarageCar_Script>();
		script.FrontLeftWheel = car.AddComponent<WheelCollider>();
		script.FrontRightWheel = car.AddComponent<WheelCollider>();
		script.GearRatio = new[] { 4f, 2f, 1f };
		GarageCar_Script.freezeCar = false;

		script.FrontLeftWheel.rpm = script.FrontRightWheel.rpm = 1000;
		script.Update();
		Assert.Equal(1, script.CurrentGear);
		script.Update();
		// At gear 1 the torque uses GearRatio[1], which is 2, so 600 / 2 * 2.5 = 750.
		Assert.Equal(600f / 2 * 2.5f, script.FrontLeftWheel.motorTorque);

		script.FrontLeftWheel.rpm = script.FrontRightWheel.rpm = 400;
		script.Update();
		Assert.Equal(0, script.CurrentGear);

		GarageCar_Script.freezeCar = true;
		script.Update();
		Assert.Equal(RigidbodyConstraints.FreezeAll, body.constraints);
		script.Update();
		Assert.Equal(0, script.FrontLeftWheel.motorTorque);
	}
}
