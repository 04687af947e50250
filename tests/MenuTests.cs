/*
 * Drives the menu scenes through the engine's scene list, where the loadedLevel checks show
 * indices following the order scenes were added. A load takes effect only after Engine.Step, so
 * each test steps before reading loadedLevel or finding the new scene's scripts. Covers the splash
 * delay, the mode buttons, both level selects with saved unlocks and rewarded videos, and the two
 * loading screens.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void J01_SplashOpensStartMenuAfterFourSecondsOfGameTime ()
	{
		// splash is added first and startMenu second, so they are indices 0 and 1.
		Engine.AddScene ("splash", () => Add<SplashManager> ());
		Engine.AddScene ("startMenu", () => { });
		SceneManager.LoadScene ("splash");
		Engine.Step ();
		// Run 3.9 s and then 0.2 s more: the start menu loads between 3.9 and 4.1 s.
		Engine.Run (3.9f);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	/// <summary>
	/// Each scene builds its own MODE_MANAGER, so after every load the test finds the new one.
	/// </summary>
	[Fact]
	public void J02_ModeMenuLoadsTheSceneTheButtonNames ()
	{
		foreach (var name in new [] { "startMenu", "levelSelection", "cattleSelection" })
			Engine.AddScene (name, () => Add<MODE_MANAGER> ());
		Add<MODE_MANAGER> ().cattleMode ("cattleSelection");
		Engine.Step ();
		Assert.Equal (2, Application.loadedLevel);
		Find<MODE_MANAGER> ().farmingMode ("levelSelection");
		Engine.Step ();
		Assert.Equal (1, Application.loadedLevel);
		Find<MODE_MANAGER> ().backToMainMenu ("startMenu");
		Engine.Step ();
		Assert.Equal (0, Application.loadedLevel);
	}

	/// <summary>
	/// With levelTwo and levelThere saved, the lock pattern reads "ooxxxxxxx". moveLeft sets the
	/// slider to 0.01 and two moveRight calls leave 0, not below it. LevelSelect's scenes are
	/// startMenu 0, shop 1, select 2, loading 3 and loadingC 4.
	/// </summary>
	[Fact]
	public void J03_FarmingLevelSelectShowsSavedUnlocksAndStartsALevel ()
	{
		PlayerPrefs.SetInt ("levelTwo", 1);
		PlayerPrefs.SetInt ("levelThere", 1);
		var select = LevelSelect<LevelLockManager> ();
		Assert.Equal ("ooxxxxxxx", Locks (select.buttons));
		select.moveLeft ();
		Assert.Equal (0.01f, select.moveSlider.value);
		select.moveRight ();
		select.moveRight ();
		Assert.Equal (0f, select.moveSlider.value);
		select.backToShop ();
		Engine.Step ();
		Assert.Equal (1, Application.loadedLevel);
		Application.LoadLevel ("select");
		Engine.Step ();
		Find<LevelLockManager> ().backToMain ();
		Engine.Step ();
		Assert.Equal (0, Application.loadedLevel);
		Application.LoadLevel ("select");
		Engine.Step ();
		// startLevel (2) sets currentLevel to 2 and loads index 3, "loading".
		Find<LevelLockManager> ().startLevel (2);
		Engine.Step ();
		Assert.Equal ((2, 3), (PlayerPositionManager.currentLevel, Application.loadedLevel));
	}

	/// <summary>
	/// A finished result queued before ShowRewardedVideo reloads the select; two steps give the new
	/// scene time to start. showRewaredVideoCoins logs one "reward based video" ad.
	/// </summary>
	[Fact]
	public void J04_FinishedRewardedVideoUnlocksTheNextFarmingLevel ()
	{
		Add<Kaizen> ();
		var select = LevelSelect<LevelLockManager> ();
		Advertisement.nextResult = ShowResult.Finished;
		select.ShowRewardedVideo ();
		Engine.Step ();
		Engine.Step ();
		Assert.Equal ("oxxxxxxxx", Locks (Find<LevelLockManager> ().buttons));
		Find<LevelLockManager> ().showRewaredVideoCoins ();
		Assert.Equal (1, Asked ("reward based video"));
	}

	/// <summary>
	/// Skipped or Failed: the first call runs with no result queued, the second with one. After a
	/// step nextResult is null and levelTwo stays 0.
	/// </summary>
	[Theory]
	[InlineData (ShowResult.Skipped)]
	[InlineData (ShowResult.Failed)]
	public void RewardedVideoNotWatchedToTheEndUnlocksNothing (ShowResult result)
	{
		Add<Kaizen> ();
		var select = LevelSelect<LevelLockManager> ();
		select.ShowRewardedVideo ();
		Advertisement.nextResult = result;
		select.ShowRewardedVideo ();
		Engine.Step ();
		Assert.Null (Advertisement.nextResult);
		Assert.Equal (0, PlayerPrefs.GetInt ("levelTwo"));
	}

	/// <summary>
	/// The cattle select reads levelTwoC, so only the first two buttons' state depends on it, and
	/// the farming key levelThere is ignored: "oxxxxxxxx". A finished video gives "ooxxxxxxx".
	/// startLevel (4) sets PlayerPositionManagerC.currentLevel and loads index 4, "loadingC".
	/// </summary>
	[Fact]
	public void J05_CattleLevelSelectUsesTheCattleKeysAndItsOwnRewardedVideo ()
	{
		PlayerPrefs.SetInt ("levelTwoC", 1);
		PlayerPrefs.SetInt ("levelThere", 1);
		Add<Kaizen> ();
		var select = LevelSelect<LevelLockManagerCattle> ();
		Assert.Equal ("oxxxxxxxx", Locks (select.buttons));
		Advertisement.nextResult = ShowResult.Finished;
		select.ShowRewardedVideo ();
		Engine.Step ();
		Engine.Step ();
		Assert.Equal ("ooxxxxxxx", Locks (Find<LevelLockManagerCattle> ().buttons));
		Find<LevelLockManagerCattle> ().startLevel (4);
		Engine.Step ();
		Assert.Equal ((4, 4), (PlayerPositionManagerC.currentLevel, Application.loadedLevel));
	}

	/// <summary>
	/// Runs once for each loading manager, with scenes loading 0, menu 1 and level 2.
	/// </summary>
	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void J06_LoadingScreenWaitsForTheLoadThenShowsAlmostReadyAndSwitches (bool cattle)
	{
		Slider slider = null;
		Text text = null;
		Engine.AddScene ("loading", () => {
			dynamic loading = cattle ? Add<LoadingManagerC> () : (object)Add<LoadingManager> ();
			loading.levelIndex = 2;
			loading.loadingSlider = slider = Add<Slider> ();
			loading.loadingText = text = Add<Text> ();
		});
		Engine.AddScene ("menu", () => { });
		Engine.AddScene ("level", () => { });
		Application.LoadLevel ("loading");
		Engine.Step ();
		Engine.Step ();
		// Two steps in, the slider is 0, the text has nothing in it and index 0 is still loaded;
		// one more step shows 0.9 and "Almost Ready" and loads levelIndex 2.
		Assert.Equal ((0f, "", 0), (slider.value, text.text, Application.loadedLevel));
		Engine.Step ();
		Assert.Equal ((0.9f, "Almost Ready", 2), (slider.value, text.text, Application.loadedLevel));
	}
}
