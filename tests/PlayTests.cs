/*
 * Starts the gameplay scene on a boat level or a car level and checks what each sets up, then the
 * boat's throttle, buttons and wheel, pausing and resuming, the follow camera's drag controls and
 * the direction arrows.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests
{
	static void Level(int level) => Play.Start("GamePlay", ("LevelNo", level));
	/// <summary>
	/// activeInHierarchy is false under an inactive parent, so controls hidden through their parent
	/// count as hidden.
	/// </summary>
	static bool Active(string name) => Play.Obj(name).activeInHierarchy;

	[Fact]
	public void BoatLevelStartsAtItsStartWithTheBoatControlsAndArrowsOnTheDestination()
	{
		Play.Start("GamePlay");
		// Prefs start empty and GetInt defaults to 0, so 1 means the scene stored level 1 when
		// none was chosen.
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(Play.Obj("level1").transform.position, Play.Obj("ThirdPersonController").transform.position);
		Assert.True(Active("BoatCamera") && Active("BoatCanvas") && Active("CameraButton"));
		Assert.False(Active("CarSteer") || Active("CarControles"));
		Assert.True(Play.Get<BoatController>("ThirdPersonController").enabled);
		Assert.Equal("Park the Boat to the destination", Play.Text);
		for (int i = 0; i < 3; i++)
			Assert.Equal("Destination", Play.Get<ArrowDirectionScript>("Arrow" + i).Target.name);
		// The fourth arrow has no target on a boat level; on the car level it points at point1.
		Assert.Null(Play.Get<ArrowDirectionScript>("Arrow3").Target);
	}

	[Fact]
	public void CarLevelStartsTheCarAtItsSpawnWithTheCarControls()
	{
		Level(5);
		// The car starts at the first child of its level's object.
		Assert.Equal(Play.Obj("level5").transform.GetChild(0).position, Play.Obj("Car").transform.position);
		Assert.True(Active("CarCamera") && Active("CarSteer") && Active("CarControles") && Active("Sloop") && Active("point1"));
		Assert.False(Active("BoatCanvas") || Active("CameraButton"));
		Assert.Equal("Park the Car into the Boat", Play.Text);
		Assert.Equal("point1", Play.Get<ArrowDirectionScript>("Arrow3").Target.name);
		Assert.False(Play.Get<CharacterController>("ThirdPersonController").enabled);
		Assert.False(Play.Get<BoatController>("ThirdPersonController").enabled);
	}

	[Fact]
	public void ThrottleWheelAndButtonsDriveTheBoat()
	{
		Play.Start("GamePlay");
		var boat = Play.Obj("ThirdPersonController").transform;
		var tpc = Play.Get<ThirdPersonController>("ThirdPersonController");
		// the buttons, while the boat is slow (above speed 1 the wheel steers it every frame)
		Play.Do("click ThirdPersonController Accerlate ThirdPersonController");
		Assert.Equal(1f, tpc.vertical);
		Play.Do("click ThirdPersonController Deaccelrate ThirdPersonController", "click ThirdPersonController SteerLeft");
		Assert.Equal((0f, 1f), (tpc.vertical, tpc.horizontal));
		Play.Do("click ThirdPersonController SteerRight");
		Assert.Equal(-1f, tpc.horizontal);
		Play.Do("click ThirdPersonController NoSteer");
		Assert.Equal(0f, tpc.horizontal);
		Play.Do("slide Throttle 0.1", "frames 20");
		// Throttle 0.1 keeps the water particles off and 0.12 turns them on, so the threshold lies
		// between.
		Assert.False(Active("WaterPartical"));
		Assert.Equal(0.1f, tpc.vertical);
		Play.Do("slide Throttle 0.12");
		Assert.True(Active("WaterPartical"));
		float z = boat.position.z;
		Play.Do("slide Throttle 0.5", "frames 50");
		Assert.True(boat.position.z > z + 5);
		Play.Do("axis Horizontal 1", "frames 5");
		// Five frames of full wheel input are expected to move the yaw off zero in either
		// direction.
		Assert.InRange(boat.eulerAngles.y, 1f, 359f);
	}

	[Theory]
	[InlineData(1, "Throttle", "BoatSteer")]
	[InlineData(5, "CarControles", "CarSteer")]
	public void PauseHidesTheShowingControlsStopsTimeAndResumeUndoesIt(int level, string controls, string steer)
	{
		Level(level);
		var sound = Play.Get<AudioSource>("GPSound");
		Play.Do("click GameController OnPause");
		Assert.True(Active("PauseDialog"));
		Assert.False(Play.Get<Image>("Objective").enabled || Active("ObjectiveText") || Active(controls) || Active(steer));
		// The pause stops time only after a delay: the scale is still 1 at once and 0 after 25
		// frames, half a second of 0.02 s steps.
		Assert.Equal(1f, Time.timeScale);
		Play.Do("frames 25");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(sound.isPlaying);
		Play.Do("click GameController OnResume");
		Assert.False(Active("PauseDialog"));
		Assert.True(Play.Get<Image>("Objective").enabled && Active("ObjectiveText") && Active(controls) && Active(steer));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(sound.isPlaying);
		// a resume within the half second leaves the game running
		Play.Do("click GameController OnPause", "frames 10", "click GameController OnResume", "frames 30");
		// Ten frames is 0.2 s, inside the delay; thirty more take it past half a second, and time
		// must still run.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(sound.isPlaying);
		Play.Do("click GameController OnRestart");
		Assert.Equal("GamePlay", Runner.scene);
		Play.Do("click GameController OnHome");
		Assert.Equal("MainMenu", Runner.scene);
	}

	[Theory]
	[InlineData(false, 400, 4.5f)]
	[InlineData(false, 600, 0f)]
	[InlineData(true, 400, 4.5f)]
	public void CameraFollowsBehindTheBoatAndDragsTurnItAndMoveItsHeightWithinLimits(bool touch, float dragToY, float height)
	{
		Play.Start("GamePlay");
		if (touch) Play.Touch();
		var cam = Play.Obj("Main Camera").transform;
		var boat = Play.Obj("ThirdPersonController").transform;
		Play.Do("frames 200");
		// After four seconds the camera is expected ten units behind the boat on z and level with
		// it on x.
		Assert.Equal(boat.position.z - 10, cam.position.z, 1);
		Assert.Equal(boat.position.x, cam.position.x, 1);
		string device = touch ? "touch" : "mouse";
		// The drag moves x by +100 pixels and y by -100 (to 400) or +100 (to 600).
		Play.Do($"{device} 480 500 {(touch ? "began" : "down")}", $"{device} 580 {dragToY} {(touch ? "moved" : "hold")}", "frames 300");
		// 100 pixels to the right puts the camera 50 degrees round from the boat's heading.
		Assert.Equal(boat.eulerAngles.y + 50, cam.eulerAngles.y, 0);
		// y -100 gives a height of 4.5, and y +100 gives 0.
		Assert.Equal(height, cam.position.y, 1);
		// a new target takes the height as it was set, however long the game has run
		Play.Do($"{device} 580 {dragToY} {(touch ? "ended" : "up")}");
		Play.Get<SmoothFollowOld>("Main Camera").SetTarget(boat);
		Play.Do("frames 300");
		// Under the new target the height returns to 5 in each drag case.
		Assert.Equal(5f, cam.position.y, 1);
	}

	[Fact]
	public void ArrowsFaceTheirTargetsAndTheBoatArrowsTheBoat()
	{
		Play.Start("GamePlay");
		Play.Do("frames 1");
		var boat = Play.Obj("ThirdPersonController");
		Assert.Equal(boat, Play.Get<ArrowDirectionScript>("BoatArrow1").Target);
		Assert.Equal(boat, Play.Get<ArrowDirectionScript>("BoatArrow2").Target);
		var arrow = Play.Obj("Arrow0").transform;
		var d = Play.Obj("Destination").transform.position - arrow.position;
		// The yaw must be atan2 of the x and z offsets to the destination, turned from radians to
		// degrees.
		Assert.Equal(Mathf.Atan2(d.x, d.z) * 180 / Mathf.PI, arrow.eulerAngles.y, 2);
	}
}
