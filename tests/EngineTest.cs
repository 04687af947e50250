using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh engine stand-in, with nothing saved and the log captured.</summary>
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

	/// <summary>How often the ad manager was asked for this ad.</summary>
	protected int Asked (string ad) => Regex.Matches (log.ToString (), "Ad asked for: " + ad).Count;

	/// <summary>A new game object holding one T, as a scene would place it.</summary>
	protected static T Add<T> (string tag = "Untagged") where T : Component, new()
	{
		return new GameObject (typeof (T).Name) { tag = tag }.AddComponent<T> ();
	}

	protected static void Send (Component target, string message, Component other) => target.gameObject.SendMessage (message, other);

	static string [] Objectives => Enumerable.Range (1, 10).Select (n => "Objective " + n).ToArray ();

	/// <summary>A farming level's managers, wired as the level scene does; seconds is every level's time.</summary>
	protected static GameManager FarmLevel (int level, int seconds = 60)
	{
		PlayerPositionManager.currentLevel = level;
		var sim = ScriptableObject.CreateInstance<GameSimStudio> ();
		sim.levelObjectives = Objectives;
		sim.levelTimes = Enumerable.Repeat (seconds, 10).ToArray ();
		var gm = Add<GameManager> ();
		gm.mGameSim = sim;
		Menus (gm);
		gm.mTimeManager = Add<TimeManager> ();
		gm.mTimeManager.mGameSim = sim;
		gm.mTimeManager.mGameManager = gm;
		gm.mTimeManager.timeText = Add<Text> ();
		return gm;
	}

	/// <summary>A cattle level's managers, wired as the level scene does.</summary>
	protected static GameManagerC CattleLevel (int level, int seconds = 60)
	{
		PlayerPositionManagerC.currentLevel = level;
		var sim = ScriptableObject.CreateInstance<GameSimStudioC> ();
		sim.levelObjectives = Objectives;
		sim.levelTimes = Enumerable.Repeat (seconds, 10).ToArray ();
		var gm = Add<GameManagerC> ();
		gm.mGameSim = sim;
		gm.RcCCanvas = Add<Canvas> ();
		Menus (gm);
		gm.mTimeManager = Add<TimeManagerC> ();
		gm.mTimeManager.mGameSim = sim;
		gm.mTimeManager.mGameManager = gm;
		gm.mTimeManager.timeText = Add<Text> ();
		return gm;
	}

	static void Menus (dynamic gm)
	{
		gm.mAudioSource = Add<AudioSource> ();
		gm.pauseMenu = new GameObject ("pause");
		gm.levelFailedMenu = new GameObject ("failed");
		gm.levelCompleteMenu = new GameObject ("complete");
		gm.timesUp = new GameObject ("timesUp");
		gm.objectiveMenu = new GameObject ("objective");
		gm.objText = Add<Text> ();
		gm.cashEarn = Add<Text> ();
		gm.speedText = 0.1f;
	}
}
