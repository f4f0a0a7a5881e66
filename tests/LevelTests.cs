/*
 * Plays gameplay levels through clicks, key axes, drags and contacts: the car's race and brake
 * buttons and wheel, every level's chain of objectives to completion, the unlock rule and the
 * boat's mooring step. Saved prefs are checked both in memory and after reloading the file.
 */
using EVP;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// The boat object's name and the container object's name, used in contact steps.
	/// </summary>
	const string Boat = "ThirdPersonController", Container = "contriner-joint";

	[Fact]
	public void RaceAndBrakeButtonsDriveTheCar()
	{
		Play.Start("GamePlay", ("LevelNo", 5));
		var car = Play.Get<VehicleController>("Car");
		float z = car.transform.position.z;
		Play.Do("click CarControles OnRacePress", "frames 50");
		Assert.Equal(1f, car.throttleInput);
		// At a top speed of 10, fifty frames of throttle 1 cover 10 × 0.02 × 50 = 10 units, twice
		// the five asked.
		Assert.True(car.transform.position.z > z + 5);
		Play.Do("click CarControles OnRaceRelease");
		Assert.Equal(0f, car.throttleInput);
		Play.Do("click CarControles OnBrakePress");
		Assert.Equal(-1f, car.throttleInput);
		Play.Do("click CarControles OnBrakeRelease");
		Assert.Equal(0f, car.throttleInput);
	}

	[Fact]
	public void CarWheelTurnsByKeysWithinItsLimitAndComesBackToTheMiddle()
	{
		Play.Start("GamePlay", ("LevelNo", 5));
		var wheel = Play.Get<Rotation1>("CarSteer");
		var car = Play.Get<VehicleController>("Car");
		Play.Do("axis Horizontal 1", "frames 5");
		// Full key adds 8 a frame: 40 after five frames; forty more would make 360, so 270 is the
		// limit.
		Assert.Equal(40f, wheel.steerValue);
		Play.Do("frames 40");
		Assert.Equal(270f, wheel.steerValue);
		Play.Do("frames 1");
		// The car takes the wheel's value over 280: 270/280 ≈ 0.964.
		Assert.Equal(270f / 280, car.steerInput, 3);
		Play.Do("axis Horizontal 0", "frames 30");
		Assert.Equal(0f, wheel.steerValue);
		Assert.Equal(0f, car.steerInput);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void CarWheelTurnsByADragAroundItsMiddle(bool touch)
	{
		Play.Start("GamePlay", ("LevelNo", 5));
		if (touch) Play.Touch();
		var wheel = Play.Get<Rotation1>("CarSteer");
		string device = touch ? "touch" : "mouse";
		Play.Do($"{device} 130 280 {(touch ? "began" : "down")}", $"{device} 200 250 {(touch ? "moved" : "hold")}", $"{device} 230 180 {(touch ? "moved" : "hold")}");
		// Only a positive value is required for the mouse; the touch case also checks where the
		// wheel settles and its return after release.
		Assert.True(wheel.steerValue > 0);
		if (!touch) return;
		Play.Do("frames 10");
		Assert.Equal(45f, wheel.steerValue);
		Play.Do("touch 230 180 ended", "frames 10");
		Assert.Equal(0f, wheel.steerValue);
	}

	/// <summary>
	/// Levels 5, 7 and 8 open with the car entering point1 and the rest with the boat hitting
	/// Destination; cars reach boat points by enter, containers reach their spots by hit.
	/// </summary>
	public static TheoryData<int, string[]> Levels => new TheoryData<int, string[]>
	{
		{ 1, new[] { $"hit Destination {Boat}", "Load Container on the Boat", $"hit BoatDetachContainer1 {Container}" } },
		{ 2, new[] { $"hit Destination {Boat}", "Park the Car into the Boat", "enter point1 Car" } },
		{ 3, new[] { $"hit Destination {Boat}", "Park the Car to the destination", "hit level3-0 Car" } },
		{ 4, new[] { $"hit Destination {Boat}", "Unload Container from the Boat", $"hit UnloadContainer {Container}" } },
		{ 5, new[] { "enter point1 Car", "Park the 2nd Car into the Boat", "enter point2 Car" } },
		{ 6, new[] { $"hit Destination {Boat}", "Load container on the Boat", $"hit BoatDetachContainer1 {Container}", "Load 2nd container on the Boat",
			$"hit BoatDetachContainer2 {Container}", "Park the Boat to the destination", $"hit Destination2 {Boat}" } },
		{ 7, new[] { "enter point1 Car", "Load container on the Boat", $"hit BoatDetachContainer1 {Container}", "Park the Boat to the destination",
			$"hit Destination {Boat}", "Unload container from the Boat", $"hit UnloadContainer {Container}" } },
		{ 8, new[] { "enter point1 Car", "Park the 2nd Car into the Boat", "enter point2 Car", "Park the 3rd Car into the Boat",
			"enter point3 Car", "Park the Boat to the destination", $"hit Destination {Boat}" } },
		{ 9, new[] { $"hit Destination {Boat}", "Load container on the Boat", $"hit BoatDetachContainer1 {Container}", "Load 2nd container on the Boat",
			$"hit BoatDetachContainer2 {Container}", "Park the Car into the Boat", "enter point1 Car", "Park the 2nd Car into the Boat", "enter point2 Car" } },
		{ 10, new[] { $"hit Destination {Boat}", "Unload container from the Boat", $"hit UnloadContainer {Container}", "Unload 2nd container from the Boat",
			$"hit UnloadContainer1 {Container}", "Park the Car to the destination", "hit level10-4 Car", "Park the 2nd Car to the destination", "hit level10-5 Car" } },
	};

	/// <summary>Each contact is followed by its wait; the objective text after it is checked, and the last one completes the level.</summary>
	[Theory]
	[MemberData(nameof(Levels))]
	public void EachLevelsStepsLeadToCompletionWithRateUnlockAndSave(int level, string[] steps)
	{
		// UnlockLevel equal to the level played makes each case the newest open level, so
		// completing it should unlock the next.
		Play.Start("GamePlay", ("LevelNo", level), ("UnlockLevel", level));
		for (int i = 0; i < steps.Length; i += 2)
		{
			Play.Do(steps[i], "frames 110");
			// Steps 0, 2 and 4 must print **1, **2 and **3 in turn.
			Assert.Contains("**" + (i / 2 + 1), Play.Out.ToString()); // the count, printed by the spot
			if (i + 1 < steps.Length) Assert.Equal(steps[i + 1], Play.Text);
		}
		Assert.Equal("LevelComplete", Runner.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("rate"));
		// Level 10 has no next level, so the unlock stays at 10.
		Assert.Equal(level < 10 ? level + 1 : 10, PlayerPrefs.GetInt("UnlockLevel"));
		// Reloading reads back the temporary file set at start, proving the value was written out
		// and not only held in memory.
		PlayerPrefs.Load(Play.PrefsFile);
		Assert.Equal(level < 10 ? level + 1 : 10, PlayerPrefs.GetInt("UnlockLevel"));
	}

	[Fact]
	public void Level8sBoatStepTakesTheViewFromTheCarCamera()
	{
		Play.Start("GamePlay", ("LevelNo", 8));
		Play.Do("enter point1 Car", "frames 30", "enter point2 Car", "frames 30", "enter point3 Car", "frames 30");
		Assert.Equal("Park the Boat to the destination", Play.Text);
		Assert.True(Play.Obj("BoatCamera").activeInHierarchy);
		Assert.False(Play.Obj("CarCamera").activeInHierarchy);
	}

	[Fact]
	public void ReplayingAnEarlierLevelUnlocksNothing()
	{
		Play.Start("GamePlay", ("LevelNo", 2), ("UnlockLevel", 4));
		// Level 2's two steps get 110 and 30 frames; with 4 already unlocked, finishing level 2
		// must leave it at 4.
		Play.Do($"hit Destination {Boat}", "frames 110", "enter point1 Car", "frames 30");
		Assert.Equal("LevelComplete", Runner.scene);
		Assert.Equal(4, PlayerPrefs.GetInt("UnlockLevel"));
	}

	[Fact]
	public void BoatSpotCountsOnceAndSnapsTheBoatToItsMooringAfterTwoSeconds()
	{
		Play.Start("GamePlay");
		// A second hit of the same spot must not raise the count.
		Play.Do($"hit Destination {Boat}", $"hit Destination {Boat}");
		Assert.Equal(1, GameController.AcheivedObjective);
		Assert.False(Play.Get<SmoothFollowOld>("Main Camera").enabled);
		Play.Do("frames 97");
		Assert.Equal("Park the Boat to the destination", Play.Text);
		// 97 frames (1.94 s) leave the objective as it was; 99 frames (1.98 s) bring the next one,
		// together with the mooring snap, the boat controller switched off and the follow camera
		// back on.
		Play.Do("frames 2");
		Assert.Equal("Load Container on the Boat", Play.Text);
		Assert.Equal(Play.Obj("Mooring1").transform.position, Play.Obj(Boat).transform.position);
		Assert.False(Play.Get<BoatController>(Boat).enabled);
		Assert.True(Play.Get<SmoothFollowOld>("Main Camera").enabled);
		Assert.False(Play.Obj("Destination").activeSelf);
	}
}
