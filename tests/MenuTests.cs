/*
 * Drives the main menu, level selection, level complete and level fail scenes with clicks and
 * keys, checking which panels show, what prefs hold, which links open (as printed lines) and which
 * scene loads next.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuPlaysMoreAppsExitPromptAndButtonSound()
	{
		Play.Start("MainMenu");
		// No remove-ads key is stored, so the button shows.
		Assert.True(Play.Obj("RemoveAdButton").activeSelf);
		Play.Do("click MainMenuController OnMoreApps", "key Escape");
		// OpenURL prints "open URL" and the address, so the output shows the link that opened.
		Assert.Contains("open URL " + AGameUtils.MORE_APPS_URL, Play.Out.ToString());
		Assert.True(Play.Obj("ExitMenu").activeSelf);
		Play.Do("click MainMenuController OnNo", "click MainMenuController ButtonSound beep");
		Assert.False(Play.Obj("ExitMenu").activeSelf);
		// ButtonSound is expected to play the clip named by its argument as a one-shot on the main
		// camera's source.
		Assert.Equal("beep", Play.Get<AudioSource>("Main Camera").lastOneShot.name);
		// Answering yes is expected to make the command report false, so the menu is started
		// afresh before Play.
		Assert.False(Runner.Command("click MainMenuController OnYes"));
		Play.Start("MainMenu");
		Play.Do("click MainMenuController OnPlay");
		Assert.Equal("LevelSelection", Runner.scene);
	}

	[Theory]
	[InlineData("MainMenu")]
	[InlineData("LevelComplete")]
	public void RemoveAdsButtonHidesOnceTheKeyIsSet(string scene)
	{
		Play.Start(scene, (MoPubAds._RemoveAdPrefs, 1));
		Assert.False(Play.Obj("RemoveAdButton").activeSelf);
	}

	[Fact]
	public void LevelSelectionOpensLevelOneAndLocksTheRest()
	{
		Play.Start("LevelSelection");
		// Prefs start empty and GetInt defaults to 0, so reading 1 for both keys means the scene
		// stored them.
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
		Assert.False(Play.Get<Image>("Lock1").enabled);
		for (int i = 2; i <= 10; i++)
			Assert.True(Play.Obj("Lock" + i).activeSelf && Play.Get<Image>("Lock" + i).enabled);
		Play.Do("click SelectLevel SelectGameLevel 2");
		Assert.True(Play.Obj("LockDialog").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
		// A locked choice leaves level 1 selected and gray.
		Assert.Equal(Color.gray, Play.Get<Image>("Level1").color);
		Play.Do("click SelectLevel OnOk");
		Assert.False(Play.Obj("LockDialog").activeSelf);
		Play.Do("click SelectLevel PlayButtonAction");
		Assert.Equal("GamePlay", Runner.scene);
	}

	[Fact]
	public void ChoosingAnOpenLevelStoresAndHighlightsIt()
	{
		Play.Start("LevelSelection", ("UnlockLevel", 3));
		Play.Do("click SelectLevel SelectGameLevel 3");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(Color.gray, Play.Get<Image>("Level3").color);
		// The previous choice turns back to white.
		Assert.Equal(Color.white, Play.Get<Image>("Level1").color);
		Assert.False(Play.Obj("LockDialog").activeSelf);
		Play.Do("click ScrollerLevelhandler setSelected Level3");
		Assert.Equal("level3-selected", Play.Get<Image>("Level3").sprite.name);
		Assert.Equal("level1", Play.Get<Image>("Level1").sprite.name);
		Play.Do("click SelectLevel OnBack");
		Assert.Equal("MainMenu", Runner.scene);
	}

	[Theory]
	[InlineData("OnFeedback", "mailto:")]
	[InlineData("Onreview", "open URL https://example.com/store")]
	[InlineData("OnNo", null)]
	public void RatingPromptShowsOnceAndEachAnswerGoesBackToTheCompletePanel(string answer, string opened)
	{
		// Rate 2 is expected to open the rating panel first and reset the key to 0, so the prompt
		// does not return.
		Play.Start("LevelComplete", ("rate", 2));
		Assert.True(Play.Obj("RatePanel").activeSelf);
		Assert.False(Play.Obj("CompletePanel").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("rate"));
		Play.Do("click LevelController " + answer);
		Assert.False(Play.Obj("RatePanel").activeSelf);
		Assert.True(Play.Obj("CompletePanel").activeSelf);
		// For No, opened is null and the check becomes that nothing printed "open URL".
		Assert.Equal(opened != null, Play.Out.ToString().Contains(opened ?? "open URL"));
	}

	[Theory]
	[InlineData(3, 5, 4)]
	[InlineData(3, 3, 3)]
	[InlineData(10, 10, 1)]
	public void NextAdvancesOnlyIntoAnUnlockedLevelAndWrapsAfterTen(int level, int unlocked, int next)
	{
		Play.Start("LevelComplete", ("LevelNo", level), ("UnlockLevel", unlocked));
		Assert.True(Play.Obj("CompletePanel").activeSelf);
		Play.Do("click LevelController OnNext");
		Assert.Equal(next, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal("GamePlay", Runner.scene);
	}

	[Theory]
	[InlineData("LevelComplete", "OnRestart", "GamePlay")]
	[InlineData("LevelFail", "OnRestart", "GamePlay")]
	[InlineData("LevelFail", "OnHome", "MainMenu")]
	public void RestartAndHomeLeaveTheEndScreens(string scene, string button, string loaded)
	{
		Play.Start(scene);
		Play.Do("click LevelController " + button);
		Assert.Equal(loaded, Runner.scene);
	}
}
