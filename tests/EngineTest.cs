using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts on a fresh engine stand-in, with nothing saved and the log captured.
public abstract class EngineTest
{
	protected readonly StringWriter log = new StringWriter ();

	protected EngineTest ()
	{
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
		Kaizen.PLAYER_CASH = 0;
		System.Console.SetError (log);
	}

	// How often the ad manager was asked for this ad.
	protected int Asked (string ad) => Regex.Matches (log.ToString (), "Ad asked for: " + ad).Count;

	// A new game object holding one T, as a scene would place it.
	protected static T Add<T> (string tag = "Untagged") where T : Component, new()
	{
		return new GameObject (typeof (T).Name) { tag = tag }.AddComponent<T> ();
	}

	protected static GameObject Hidden ()
	{
		var hidden = new GameObject ();
		hidden.SetActive (false);
		return hidden;
	}

	// what shows after the given seconds, not 0.1 s before.
	protected static void AssertShownAfter (float seconds, GameObject what)
	{
		Engine.Run (seconds - 0.1f);
		Assert.False (what.activeSelf);
		Engine.Run (0.2f);
		Assert.True (what.activeSelf);
	}

	protected static T Find<T> () where T : Object => Object.FindObjectOfType<T> ();

	// What the physics engine does: a contact message to every script of target.
	protected static void Send (Component target, string message, object other) => target.gameObject.SendMessage (message, other);

	// Scenes startMenu, shop, the level select (a T with its scrollbar and nine buttons,
	// each with a lock as child 1), loading and loadingC; the level select is opened and started.
	protected static T LevelSelect<T> () where T : MonoBehaviour, new()
	{
		Engine.AddScene ("startMenu", () => { });
		Engine.AddScene ("shop", () => { });
		Engine.AddScene ("select", () => {
			dynamic select = Add<T> ();
			select.moveSlider = Add<Scrollbar> ();
			select.buttons = Enumerable.Range (0, 9).Select (i => {
				var button = Add<Button> ().gameObject;
				new GameObject ("label").transform.parent = button.transform;
				new GameObject ("lock").transform.parent = button.transform;
				return button;
			}).ToArray ();
		});
		Engine.AddScene ("loading", () => { });
		Engine.AddScene ("loadingC", () => { });
		Application.LoadLevel ("select");
		Engine.Step ();
		Engine.Step ();
		return Find<T> ();
	}

	// o: an open level button (lock removed), x: a locked one (not interactable).
	protected static string Locks (GameObject [] buttons) => string.Concat (buttons.Select (b =>
		b.transform.childCount == 1 && b.GetComponent<Button> ().interactable ? "o" :
		b.transform.childCount == 2 && !b.GetComponent<Button> ().interactable ? "x" : "?"));

	// A level's layout: ten hidden item groups, the next button and the last-level screen.
	protected static void Layout (dynamic positions)
	{
		positions.levelItems = Enumerable.Range (0, 10).Select (i => Hidden ()).ToArray ();
		(positions.nextBtn, positions.levelCompleteTest) = (new GameObject (), new GameObject ());
	}

	// A farming level's managers, wired as the level scene does; seconds is every level's time.
	protected static GameManager FarmLevel (int level, int seconds = 60)
	{
		PlayerPositionManager.currentLevel = level;
		return Level (Add<GameManager> (), ScriptableObject.CreateInstance<GameSimStudio> (), Add<TimeManager> (), seconds);
	}

	protected static GameManagerC CattleLevel (int level, int seconds = 60)
	{
		PlayerPositionManagerC.currentLevel = level;
		var gm = Add<GameManagerC> ();
		gm.RcCCanvas = Add<Canvas> ();
		return Level (gm, ScriptableObject.CreateInstance<GameSimStudioC> (), Add<TimeManagerC> (), seconds);
	}

	static dynamic Level (dynamic gm, dynamic sim, dynamic timer, int seconds)
	{
		sim.levelObjectives = Enumerable.Range (1, 10).Select (n => "Objective " + n).ToArray ();
		sim.levelTimes = Enumerable.Repeat (seconds, 10).ToArray ();
		(gm.mGameSim, timer.mGameSim, timer.mGameManager, timer.timeText) = (sim, sim, gm, Add<Text> ());
		(gm.mTimeManager, gm.mAudioSource, gm.objText, gm.cashEarn, gm.speedText) = (timer, Add<AudioSource> (), Add<Text> (), Add<Text> (), 0.1f);
		(gm.pauseMenu, gm.levelFailedMenu, gm.levelCompleteMenu, gm.timesUp, gm.objectiveMenu) = (new GameObject (), new GameObject (), new GameObject (), new GameObject (), new GameObject ());
		return gm;
	}
}
