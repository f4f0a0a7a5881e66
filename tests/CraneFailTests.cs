/*
 * Loads the gameplay scene and drives its crane, magnet, failure rules, timer, scaling helpers and
 * loggers through axis, contact, click and frame commands, then reads transforms, prefs, the
 * loaded scene and printed output. At the 0.02 s frame step, fifty frames are one second.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CraneFailTests
{
	[Fact]
	public void PoleTiltsWithinItsLimitAndTheTopTurnsWithout()
	{
		Play.Start("GamePlay");
		var pole = Play.Obj("CranePole").transform;
		var top = Play.Obj("CraneTop").transform;
		Play.Do("axis Vertical 0.4", "frames 10");
		// Input of 0.4 is expected to leave the pole untilted; at full input, 355 after fifty
		// frames is a five-degree tilt in one second.
		Assert.Equal(0f, pole.rotation.x);
		Play.Do("axis Vertical 1", "frames 50");
		Assert.Equal(355f, pole.eulerAngles.x, 1);
		Play.Do("frames 500");
		// This bounds the quaternion's x, not an angle: 0.351 is the sine of half a tilt of about
		// 41 degrees, where the pole must stay on either side however long the input lasts.
		Assert.InRange(pole.rotation.x, -0.352f, -0.35f);
		Play.Do("axis Vertical -1", "frames 1000");
		Assert.InRange(pole.rotation.x, 0.35f, 0.352f);
		Play.Do("axis Vertical 0", "axis Horizontal 1", "frames 100");
		Assert.Equal(10f, top.eulerAngles.z, 1);
	}

	[Fact]
	public void HookMovesAlongItsPoleBetween120And906()
	{
		Play.Start("GamePlay");
		var hook = Play.Obj("Hook").transform;
		Play.Do("axis Vertical1 1", "frames 10");
		Assert.Equal(515f, hook.localPosition.z, 2);
		// Both remaining waits outlast the travel, so the values read after them are the hook's
		// two stops.
		Play.Do("frames 300");
		Assert.Equal(906.5f, hook.localPosition.z, 1);
		Play.Do("axis Vertical1 -1", "frames 600");
		Assert.Equal(119f, hook.localPosition.z, 1);
	}

	[Fact]
	public void MagnetTakesTheContainerAndLetsItGo()
	{
		Play.Start("GamePlay");
		Play.Do("hit Magnet Car");
		Assert.Null(Play.Obj("Car").transform.parent);
		Play.Do("hit Magnet contriner-joint");
		var container = Play.Obj("contriner-joint");
		var magnet = Play.Obj("Magnet").transform;
		Assert.Equal(magnet, container.transform.parent);
		Assert.Equal(Vector3.zero, container.transform.localPosition);
		Assert.False(Play.Obj("ContainerHookRing").activeSelf);
		Assert.Null(container.GetComponent<Rigidbody>());
		Assert.True(Play.Obj("ReleaseButton").activeSelf);
		Play.Do("click Magnet DeattachObject");
		// Release keeps the container at the magnet's world position and gives it back a
		// Rigidbody.
		Assert.Null(container.transform.parent);
		Assert.Equal(magnet.position, container.transform.position);
		Assert.NotNull(container.GetComponent<Rigidbody>());
	}

	[Theory]
	[InlineData("hit Car Sea")]
	[InlineData("ground WheelBackRight Sea")]
	public void CarOnWaterFailsTheLevel(string contact)
	{
		Play.Start("GamePlay", ("LevelNo", 5), ("rate", 1));
		Play.Do(contact, "frames 1");
		Assert.Equal("LevelFail", Runner.scene);
		// A car body hitting the sea keeps the rate key at 1; a wheel grounded on it clears the
		// key.
		Assert.Equal(contact.StartsWith("hit") ? 1 : 0, PlayerPrefs.GetInt("rate"));
	}

	static void FailsOnTheNextFrameWithRateZero()
	{
		Assert.Equal("GamePlay", Runner.scene);
		Play.Do("frames 1");
		Assert.Equal("LevelFail", Runner.scene);
		Assert.Equal(0, PlayerPrefs.GetInt("rate"));
	}

	[Fact]
	public void CarFailsOnItsFiftiethFrameWithNoWheelDownAndAnyWheelResetsTheCount()
	{
		Play.Start("GamePlay", ("LevelNo", 5), ("rate", 1));
		// 49 airborne frames, one with a wheel on the road, then 49 more: 98 pass because the
		// wheel restarted the count, and the helper's extra frame is the fiftieth.
		Play.Do("ground Car none", "frames 49", "ground WheelFrontLeft Road", "frames 1", "ground WheelFrontLeft none", "frames 49");
		FailsOnTheNextFrameWithRateZero();
	}

	[Fact]
	public void TimerShowsMinutesAndSecondsCountsDownAndFailsAtItsEnd()
	{
		Play.Start("GamePlay", ("rate", 1));
		var timer = Play.Get<TimeCounter>("Timer");
		timer.time = 125.72f;
		Play.Do("frames 1");
		// 125.72 s is 2 minutes and 5 whole seconds; after one more second it reads 04.
		Assert.Equal("02  :  05", Play.Get<Text>("Timer").text);
		Play.Do("frames 50");
		Assert.Equal("02  :  04", Play.Get<Text>("Timer").text);
		timer.time = 0.45f;
		Play.Do("frames 3");
		FailsOnTheNextFrameWithRateZero();
	}

	[Fact]
	public void UtilsScaleTheDesignToTheScreenAndTellBackKeyAndConnection()
	{
		Play.Start("Empty");
		Screen.width = 1920;
		Screen.height = 1080;
		// The expected values scale x by 1920/960 and y by 1080/640: 480 gives 960 and 320 gives
		// 540.
		Assert.Equal(960f, Utils.getX(480), 3);
		Assert.Equal(540f, Utils.getY(320), 3);
		Assert.Equal(960f, Utils.percX(480), 3);
		Assert.Equal(540f, Utils.percY(320), 3);
		// 0.667 × 1.778 ≈ 1.185, so an x of 3 becomes about 3.56; the object's y instead uses 1.5
		// × 1.778 ≈ 2.67, so 3 gives 8.
		float wide = 640f / 960 * 1920 / 1080;
		Assert.Equal(new Vector3(wide * 3, 2, 1), Utils.getVector3(new Vector3(3, 2, 1)));
		Assert.Equal(wide * 3, Utils.getMultiObjPosX(3), 3);
		var obj = new GameObject("obj").transform;
		obj.localScale = new Vector3(2, 3, 4);
		obj.localPosition = new Vector3(6, 7, 8);
		Assert.Equal(wide * 2, Utils.getMultiObjectX(obj), 3);
		Assert.Equal(3f * 960 / 640 * 1920 / 1080, Utils.getMultiObjectY(obj), 3);
		Utils.makeMultiresObject(obj);
		Assert.Equal(new Vector3(wide * 2, 3, 4), obj.localScale);
		Assert.Equal(new Vector3(wide * 6, 7, 8), obj.localPosition);
		Assert.False(new Utils().isBackKeyPressed());
		Input.keysDown.Add(KeyCode.Escape);
		Assert.True(new Utils().isBackKeyPressed());
		Input.keysDown.Clear();
		Assert.True(Utils.isInternetConnected());
		Application.internetReachability = NetworkReachability.NotReachable;
		Assert.False(Utils.isInternetConnected());
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Assert.True(Utils.isInternetConnected());
	}

	[Fact]
	public void PropellerSpinsAndTheLoggersPrintWhatTouchedThem()
	{
		Play.Start("GamePlay");
		Play.Do("frames 50");
		Assert.Equal(10f, Play.Obj("Propeller").transform.eulerAngles.x, 1);
		Play.Do("enter mes Car", "hit test Car");
		// Lines start with the touching object's name or tag, Untagged here, joined straight to
		// the logger's text.
		Assert.Contains("Carother name!!!!!!", Play.Out.ToString());
		Assert.Contains("Untaggedmy tag!!!!!!", Play.Out.ToString());
		Assert.Contains("Car*********", Play.Out.ToString());
	}
}
