/*
 * Drives one play-through from the main menu into a level, checks the boat moves forward under
 * half throttle and that reaching the destination shows the next instruction, then quits and
 * checks the saved level prefs.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void SampleRunSailsAndParksTheBoatAndASecondStartKeepsThePrefs()
	{
		Play.Start("MainMenu");
		Play.Do("click MainMenuController OnPlay");
		Assert.Equal("LevelSelection", Runner.scene);
		Play.Do("click SelectLevel PlayButtonAction");
		Assert.Equal("GamePlay", Runner.scene);
		Assert.Equal("Park the Boat to the destination", Play.Text);
		var boat = Play.Obj("ThirdPersonController").transform;
		float z = boat.position.z;
		Play.Do("slide Throttle 0.5", "frames 50");
		// At half throttle, the boat must gain more than 5 units of z within 50 frames.
		Assert.True(boat.position.z > z + 5);
		Play.Do("hit Destination ThirdPersonController", "frames 110");
		Assert.Equal("Load Container on the Boat", Play.Text);
		Assert.False(Runner.Command("quit"));
		PlayerPrefs.Load("other");
		// Loading another file first means the asserted values are the ones read from
		// Play.PrefsFile, the last file loaded.
		PlayerPrefs.Load(Play.PrefsFile);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockLevel"));
	}
}
