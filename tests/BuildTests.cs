/*
 * Builds a boat and an arrow by hand on an empty scene, then checks how the boat's input object
 * feeds both boat controllers and how an arrow turns to a target.
 */
using UnityEngine;
using Xunit;

public class BuildTests
{
	[Fact]
	public void BoatInputDrivesBothControllersAndSteersTheThirdPersonOneOnlyAboveSpeedOne()
	{
		Play.Start("Empty");
		var boat = new GameObject("boat");
		boat.AddComponent<CharacterController>();
		var tpc = boat.AddComponent<ThirdPersonController>();
		var bc = boat.AddComponent<BoatController>();
		var input = boat.AddComponent<BoatInpuController>();
		Runner.Frames(1);
		input.setRotation(0.5f);
		// At rest only the boat controller takes steering; once fifty frames of throttle lift the
		// speed past one, the third person controller takes it too.
		Assert.Equal(0f, tpc.horizontal);
		Assert.Equal(0.5f, bc.horizontal);
		input.setRotation(0);
		input.setAccerate(1);
		Runner.Frames(50);
		Assert.True(boat.transform.position.z > 10, boat.transform.position.ToString());
		Assert.True(tpc.GetSpeed() > 1);
		input.setRotation(0.5f);
		Assert.Equal(0.5f, tpc.horizontal);
	}

	[Fact]
	public void ArrowTurnsToFaceItsTargetOnceSet()
	{
		Play.Start("Empty");
		var arrow = new GameObject("arrow").AddComponent<ArrowDirectionScript>();
		var target = new GameObject("target");
		target.transform.position = new Vector3(10, 0, 0);
		Runner.Frames(1);
		Assert.Equal(0f, arrow.transform.eulerAngles.y);
		arrow.Target = target;
		Runner.Frames(1);
		// A target at x 10 and z 0 gives atan2(10, 0), which is 90 degrees.
		Assert.Equal(90f, arrow.transform.eulerAngles.y, 3);
	}
}
