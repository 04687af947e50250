using UnityEngine;
using Xunit;

public class CattleSessionTests : EngineTest
{
	[Fact]
	public void J09_CattleLevelSessionPausesItsTimerAndSavesTheCattleUnlock ()
	{
		// Registered so that the scene nextLevel loads is in the build; the last assertion expects
		// build index 1, loadingC.
		Engine.AddScene ("cattle", () => { });
		Engine.AddScene ("loadingC", () => { });
		var gm = CattleLevel (1);
		Engine.Step ();
		Assert.True (gm.objectiveMenu.activeSelf);
		Assert.True (TimeManagerC.isTimerPaused);
		Engine.Run (3.1f);
		Assert.Equal ("Objective 2", gm.objText.text);
		Assert.False (TimeManagerC.isTimerPaused);
		gm.pauseGame ();
		Assert.Equal ((-1, 0f, true), (gm.RcCCanvas.sortingOrder, Time.timeScale, TimeManagerC.isTimerPaused));
		gm.resumeGame ();
		Assert.Equal ((1, false), (gm.RcCCanvas.sortingOrder, TimeManagerC.isTimerPaused));
		gm.levelComplete ();
		Assert.True (gm.levelCompleteMenu.activeSelf);
		Assert.Equal ((1, 0, ""), (PlayerPrefs.GetInt ("levelThereC"), PlayerPrefs.GetInt ("levelThere"), gm.cashEarn.text));
		gm.nextLevel ();
		Engine.Step ();
		Assert.Equal ((2, 1), (PlayerPositionManagerC.currentLevel, Application.loadedLevel));
	}

	[Fact]
	public void J10_CattleTimerCountsDownStopsWhilePausedAndCallsTimesUpOnce ()
	{
		Add<Kaizen> ();
		var gm = CattleLevel (0, seconds: 5);
		Engine.Step ();
		gm.readForGame ();
		// 125 frames of 0.02 s leave 2.5 of the 5 seconds, shown truncated as 00:00:02.
		Engine.Run (2.5f);
		Assert.Equal ("00:00:02", gm.mTimeManager.timeText.text);
		gm.pauseGame ();
		float left = TimeManagerC.maxTime;
		Engine.Run (1);
		Assert.Equal (left, TimeManagerC.maxTime);
		gm.resumeGame ();
		// Three more seconds outrun the 2.5 s left, so time is up.
		Engine.Run (3);
		Assert.True (gm.timesUp.activeSelf);
		Assert.Equal ("Time's UP", gm.mTimeManager.timeText.text);
		Engine.Run (1);
		Assert.Equal (1, Asked ("level failed"));
	}
}

public class CattleTimerRuleTests : EngineTest
{
	[Fact]
	public void CattleTimerGivesStarsByTheTimeLeftAndAddsCash ()
	{
		var timer = CattleLevel (0, seconds: 100).mTimeManager;
		Engine.Step ();
		Assert.Equal (3, timer.givingStars ());
		TimeManagerC.maxTime = 50;
		Assert.Equal (2, timer.givingStars ());
		TimeManagerC.maxTime = 20;
		Assert.Equal (1, timer.givingStars ());
		Kaizen.PLAYER_CASH = 100;
		timer.updatePlayerCash (50);
		Assert.Equal ((150, 150), (Kaizen.PLAYER_CASH, PlayerPrefs.GetInt ("PLAYER_CASH")));
	}

	[Fact]
	public void ObjectivePanelStartsTheCattleTimerAfterFourSecondsAndSlidesInAndOut ()
	{
		// isTimerPaused is static and outlives each test, so it is reset here first.
		TimeManagerC.isTimerPaused = true;
		var panel = Add<objectiveManager> ();
		(panel.arrowRect, panel.objectiveAnimator) = (new GameObject (), panel.gameObject.AddComponent<Animator> ());
		(bool, bool) Slide () => (panel.objectiveAnimator.GetBool ("in"), panel.objectiveAnimator.GetBool ("out"));
		Engine.Step ();
		// 3.9 s after the first frame the timer is still paused; by 4.1 s it has started.
		Engine.Run (3.9f);
		Assert.True (TimeManagerC.isTimerPaused);
		Engine.Run (0.2f);
		Assert.False (TimeManagerC.isTimerPaused);
		Assert.Equal ((false, true), Slide ());
		var arrow = panel.arrowRect.transform.rotation;
		panel.InOut ();
		Assert.Equal ((true, false), Slide ());
		Assert.NotEqual (arrow, panel.arrowRect.transform.rotation);
		panel.InOut ();
		Assert.Equal ((false, true), Slide ());
		Assert.Equal (arrow, panel.arrowRect.transform.rotation);
	}
}
