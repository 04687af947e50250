/*
 * Checks the farming level's session flow on managers built by FarmLevel: the typed objective and
 * paused timer at start, cash and unlock keys on completion, pause, fail and times-up with their
 * ad requests, the countdown text and the per-level item layout. Each test sets the level index
 * while building, calls Engine.Step so start-up runs, and then calls GameManager methods. It reads
 * back PlayerPrefs, the static TimeManager fields, Time.timeScale and Application.loadedLevel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FarmingSessionTests : EngineTest
{
	/// <summary>
	/// Level index 2 types "Objective 3". At 0.3 s the text is a 2 to 10 character prefix of it and
	/// the timer is paused; 3 s later the full text shows and the timer runs.
	/// </summary>
	[Fact]
	public void J07_FarmingLevelTypesItsObjectiveAndCompletesWithCashAndTheNextUnlock ()
	{
		Engine.AddScene ("level", () => { });
		Engine.AddScene ("loading", () => { });
		// With 500 starting cash, completion shows "Cash Earned 3500", saves 3500 and sets
		// levelFour to 1.
		Kaizen.PLAYER_CASH = 500;
		var gm = FarmLevel (2);
		Engine.Step ();
		Engine.Run (0.3f);
		Assert.InRange (gm.objText.text.Length, 2, 10);
		Assert.StartsWith (gm.objText.text, "Objective 3");
		Assert.True (TimeManager.isTimerPaused);
		Engine.Run (3);
		Assert.Equal ("Objective 3", gm.objText.text);
		Assert.False (TimeManager.isTimerPaused);
		gm.levelComplete ();
		Assert.True (gm.levelCompleteMenu.activeSelf);
		Assert.Equal (("Cash Earned 3500", 3500, 1), (gm.cashEarn.text, PlayerPrefs.GetInt ("PLAYER_CASH"), PlayerPrefs.GetInt ("levelFour")));
		// nextLevel raises currentLevel from 2 to 3, loads scene index 1 and puts timeScale back
		// to 1.
		gm.nextLevel ();
		Engine.Step ();
		Assert.Equal ((3, 1, 1f), (PlayerPositionManager.currentLevel, Application.loadedLevel, Time.timeScale));
	}

	/// <summary>
	/// Pausing holds maxTime for 1 s of run time and logs one "game pause" ad, and resuming lets it
	/// fall again. Calling levelFailed and then timesUpNow shows both screens, leaves timeScale at
	/// 0 and logs "level failed" twice. backToMain loads index 1.
	/// </summary>
	[Fact]
	public void PauseFailAndTimesUpFreezeTheLevelAndAskForTheirAds ()
	{
		Engine.AddScene ("splash", () => { });
		Engine.AddScene ("startMenu", () => { });
		Add<Kaizen> ();
		var gm = FarmLevel (0);
		Engine.Step ();
		gm.readForGame ();
		Assert.False (TimeManager.isTimerPaused);
		gm.pauseGame ();
		float left = TimeManager.maxTime;
		Engine.Run (1);
		Assert.Equal ((true, true, left, 1), (gm.pauseMenu.activeSelf, TimeManager.isTimerPaused, TimeManager.maxTime, Asked ("game pause")));
		gm.resumeGame ();
		Engine.Run (1);
		Assert.Equal ((false, 1f), (gm.pauseMenu.activeSelf, Time.timeScale));
		Assert.True (TimeManager.maxTime < left);
		gm.levelFailed ();
		gm.timesUpNow ();
		Assert.Equal ((true, true, 0f, 2), (gm.levelFailedMenu.activeSelf, gm.timesUp.activeSelf, Time.timeScale, Asked ("level failed")));
		gm.backToMain ();
		Engine.Step ();
		Assert.Equal ((1, 1), (Application.loadedLevel, Asked ("back to main")));
	}

	/// <summary>
	/// Level index 9 starts from 0 cash, shows "Total Cash12000", saves 12000 and sets none of the
	/// level keys. At index 10, completing again leaves the cash at 12000.
	/// </summary>
	[Fact]
	public void TheLastLevelsShowTotalCashAndUnlockNothingBeyondTen ()
	{
		var gm = FarmLevel (9);
		Engine.Step ();
		gm.levelComplete ();
		Assert.Equal (("Total Cash12000", 12000), (gm.cashEarn.text, PlayerPrefs.GetInt ("PLAYER_CASH")));
		var keys = new [] { "Two", "There", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" };
		Assert.All (keys, key => Assert.Equal (0, PlayerPrefs.GetInt ("level" + key)));
		PlayerPositionManager.currentLevel = 10;
		gm.levelComplete ();
		Assert.Equal (12000, Kaizen.PLAYER_CASH);
	}

	/// <summary>
	/// 5 s level time: after 2.5 s, 2.5 s remain and show as "00:00:02". By 5.1 s the times-up
	/// screen shows, the text reads "Time's UP" and timeScale is 0.
	/// </summary>
	[Fact]
	public void J08_FarmingTimerCountsTheLevelTimeDownAndCallsTimesUp ()
	{
		Engine.AddScene ("level", () => { });
		Engine.AddScene ("loading", () => { });
		var gm = FarmLevel (0, seconds: 5);
		Engine.Step ();
		gm.readForGame ();
		Engine.Run (2.5f);
		Assert.Equal ("00:00:02", gm.mTimeManager.timeText.text);
		Assert.False (gm.timesUp.activeSelf);
		Engine.Run (2.6f);
		Assert.Equal ((true, "Time's UP", 0f), (gm.timesUp.activeSelf, gm.mTimeManager.timeText.text, Time.timeScale));
		gm.restartGame ();
		Engine.Step ();
		Assert.Equal (1, Application.loadedLevel);
	}

	/// <summary>
	/// Each layout keeps only the item group at its current index active: 3 for farming, 9 for
	/// cattle. Farming shows nextBtn and hides levelCompleteTest, while cattle at index 9 does the
	/// reverse. The four tool flags set true here end cleared.
	/// </summary>
	[Fact]
	public void J11_LevelLayoutKeepsOnlyTheCurrentLevelsItemsAndResetsTheTools ()
	{
		hul.hulBool = sower.sowerBool = water.watering = spray.spraying = true;
		PlayerPositionManager.currentLevel = 3;
		PlayerPositionManagerC.currentLevel = 9;
		var farm = Add<PlayerPositionManager> ();
		var cattle = Add<PlayerPositionManagerC> ();
		Layout (farm);
		Layout (cattle);
		Engine.Step ();
		Engine.Step ();
		Assert.Equal (new [] { 3 }, Enumerable.Range (0, 10).Where (i => farm.levelItems [i]));
		Assert.Equal ((true, false), (farm.nextBtn.activeSelf, farm.levelCompleteTest.activeSelf));
		Assert.False (hul.hulBool || sower.sowerBool || water.watering || spray.spraying);
		Assert.Equal (new [] { 9 }, Enumerable.Range (0, 10).Where (i => cattle.levelItems [i]));
		Assert.Equal ((false, true), (cattle.nextBtn.activeSelf, cattle.levelCompleteTest.activeSelf));
	}
}
