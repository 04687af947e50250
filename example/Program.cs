// The host's part of the farming flow, which the engine does in the game: it registers the scenes in
// build order, each as a build action that creates the game objects with the project's scripts and
// wires their fields as the inspector would, then loads the first scene, taps and drives.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Build order: a scene's index here equals its build index, so Scene can name the loaded level
	/// by index, and farmLevel is index 4; AddScene in Main must register the scenes in this same
	/// order.
	/// </summary>
	static readonly string [] scenes = { "splash", "startMenu", "levelSelection", "loading", "farmLevel" };
	static readonly string [] objectives = {
		"Plough the field", "Sow the seeds", "Water the field", "Spray the crop", "Harvest the wheat",
		"Hitch the trailer", "Park the tractor", "Deliver the grain", "Park at the barn", "Deliver the harvest"
	};
	/// <summary>
	/// These hold what the build actions create and are set again each time a scene is built, so
	/// Main can tap buttons and read texts once that scene is loaded.
	/// </summary>
	static MODE_MANAGER modeMenu;
	static LevelLockManager levelSelect;
	static LoadingManager loading;
	static GameManager game;
	static FieldManager field;
	static hulManager ploughButton;
	static MiniTrigger [] cells;
	static Collider tractor;

	static string Scene => scenes [Application.loadedLevel];

	/// <summary>
	/// Creates a game object named name with one component T; the GameObject constructor also adds
	/// it to the engine's object list, so it takes part in the following frames.
	/// </summary>
	static T Add<T> (string name) where T : Component, new() => new GameObject (name).AddComponent<T> ();

	/// <summary>
	/// Gives count bare objects named by index, so Objects ("level", 9) gives level0 to level8.
	/// </summary>
	static GameObject [] Objects (string name, int count) => Enumerable.Range (0, count).Select (i => new GameObject (name + i)).ToArray ();

	static void RunUntil (Func<bool> done)
	{
		while (!done ())
			Engine.Step ();
	}

	static void Main ()
	{
		Engine.AddScene ("splash", () => {
			Add<SplashManager> ("splash");
			// Kaizen's Awake stores it in Kaizen.Ads and keeps its object across scene loads,
			// which the splash line printed below reports.
			Add<Kaizen> ("adManager").UnityID = "farming";
		});
		Engine.AddScene ("startMenu", () => modeMenu = Add<MODE_MANAGER> ("modeMenu"));
		Engine.AddScene ("levelSelection", BuildLevelSelection);
		Engine.AddScene ("loading", () => {
			loading = Add<LoadingManager> ("loading");
			loading.levelIndex = Array.IndexOf (scenes, "farmLevel");
			loading.loadingSlider = Add<Slider> ("loadingSlider");
			loading.loadingText = Add<Text> ("loadingText");
		});
		Engine.AddScene ("farmLevel", BuildFarmLevel);

		// LoadLevel only marks the scene as pending; the engine builds it at the end of the next
		// Step, so one Step follows.
		Application.LoadLevel (0);
		Engine.Step ();
		RunUntil (() => Scene != "splash");
		Console.WriteLine ($"1. splash: {Scene} opened at {Time.time:0.00} s of game time; ad manager kept: {(bool)Kaizen.Ads}");

		// Taps the farming mode button by calling its handler; the next scene opens at the end of
		// the following Step.
		modeMenu.farmingMode ("levelSelection");
		Engine.Step ();
		Console.WriteLine ($"2. startMenu: farmingMode tapped, {Scene} opened");

		// The level selection objects were woken when the scene was built but get Start only in
		// this frame, so the buttons are counted after it.
		Engine.Step ();
		int open = levelSelect.buttons.Count (b => b.GetComponent<Button> ().interactable);
		levelSelect.startLevel (0);
		Engine.Step ();
		Console.WriteLine ($"3. levelSelection: levels two to ten, {open} unlocked; startLevel(0) tapped, level {PlayerPositionManager.currentLevel}, {Scene} opened");

		PlayLoading (4);
		// 3.5 s at 0.02 s a frame is 175 frames of game time.
		Engine.Run (3.5f);
		Console.WriteLine ($"5. {Scene}: objective \"{game.objText.text}\", timer {game.mTimeManager.timeText.text}");
		// Drives over one cell while the plough is still up, so the slider can be compared with
		// the run made after ploughButton is tapped.
		Send (cells [0]);
		Console.WriteLine ($"   plough up ({hul.hulBool}): one cell driven over, field slider {field.feildSlider.value}/{field.feildSlider.maxValue}");
		ploughButton.HulManaage ();
		// Six cells (maxHits + 1), each entered once, with a frame between them.
		foreach (var cell in cells) {
			Send (cell);
			Engine.Step ();
		}
		Console.WriteLine ($"   plough down ({hul.hulBool}): {cells.Length} cells driven over, field slider {field.feildSlider.value}/{field.feildSlider.maxValue}");

		Console.WriteLine ($"6. level complete shown: {game.levelCompleteMenu.activeSelf}; \"{game.cashEarn.text}\", PLAYER_CASH {Kaizen.PLAYER_CASH}, levelTwo {PlayerPrefs.GetInt ("levelTwo")}");
		game.nextLevel ();
		Engine.Step ();
		PlayLoading (7);
		Engine.Run (3.5f);
		// currentLevel counts from 0, as levelTimes is indexed by it, so 1 is added for display.
		Console.WriteLine ($"8. {Scene}: level {PlayerPositionManager.currentLevel + 1}, objective \"{game.objText.text}\"");
	}

	/// <summary>
	/// Steps frames while the loading scene is up, appends the slider value and text seen after
	/// each frame, and prints them once another scene has loaded.
	/// </summary>
	static void PlayLoading (int step)
	{
		string seen = $"{step}. {Scene}:";
		while (Scene == "loading") {
			Engine.Step ();
			seen += $" slider {loading.loadingSlider.value:0.0} \"{loading.loadingText.text}\";";
		}
		Console.WriteLine ($"{seen} {Scene} opened");
	}

	/// <summary>
	/// Stands in for physics: SendMessage calls OnTriggerEnter on every script of the cell, with
	/// the tractor collider as its argument, and does nothing if the cell is inactive.
	/// </summary>
	static void Send (MiniTrigger cell) => cell.gameObject.SendMessage ("OnTriggerEnter", tractor);

	static void BuildLevelSelection ()
	{
		levelSelect = Add<LevelLockManager> ("levelSelection");
		levelSelect.moveSlider = Add<Scrollbar> ("levelScroll");
		levelSelect.buttons = Objects ("level", 9);
		foreach (var button in levelSelect.buttons) {
			button.AddComponent<Button> ();
			// label is added first, so it is child 0 and lock is child 1 of each button.
			new GameObject ("label").transform.parent = button.transform;
			new GameObject ("lock").transform.parent = button.transform;
		}
	}

	static void BuildFarmLevel ()
	{
		var sim = ScriptableObject.CreateInstance<GameSimStudio> ();
		sim.levelObjectives = objectives;
		// Level n gets 120 + 30·n seconds: 120 for level 0 and 390 for level 9.
		sim.levelTimes = Enumerable.Range (0, 10).Select (level => 120 + 30 * level).ToArray ();

		game = Add<GameManager> ("gameManager");
		game.mGameSim = sim;
		game.mAudioSource = game.gameObject.AddComponent<AudioSource> ();
		game.bgMusic = new AudioClip ();
		game.levelCompleteSound = new AudioClip ();
		game.pauseMenu = new GameObject ("pauseMenu");
		game.levelFailedMenu = new GameObject ("levelFailedMenu");
		game.levelCompleteMenu = new GameObject ("levelCompleteMenu");
		game.timesUp = new GameObject ("timesUp");
		game.objectiveMenu = new GameObject ("objectiveMenu");
		game.objText = Add<Text> ("objectiveText");
		game.cashEarn = Add<Text> ("cashText");
		game.speedText = 0.05f;

		game.mTimeManager = Add<TimeManager> ("timeManager");
		game.mTimeManager.mGameSim = sim;
		game.mTimeManager.mGameManager = game;
		game.mTimeManager.timeText = Add<Text> ("timeText");

		game.mPlayerPosManager = Add<PlayerPositionManager> ("playerPositions");
		game.mPlayerPosManager.mGameManager = game;
		game.mPlayerPosManager.levelItems = Objects ("levelItems", 10);
		game.mPlayerPosManager.nextBtn = new GameObject ("nextButton");
		game.mPlayerPosManager.levelCompleteTest = new GameObject ("lastLevelScreen");

		field = Add<FieldManager> ("field");
		field.maxHits = 5;
		field.feildSlider = Add<Slider> ("fieldSlider");
		field.sliderIcon = Add<Image> ("fieldIcon");
		field.iconSprite = new Sprite ();

		tractor = Add<Collider> ("tractor");
		tractor.tag = "Player";
		tractor.gameObject.AddComponent<Rigidbody> ();
		var plough = tractor.gameObject.AddComponent<hul> ();
		plough.hulAnimator = tractor.gameObject.AddComponent<Animator> ();
		plough.hulButton = Add<Animator> ("ploughButton").gameObject;
		plough.myAllTrails = new [] { Add<TrailRenderer> ("trailLeft"), Add<TrailRenderer> ("trailRight") };
		ploughButton = Add<hulManager> ("ploughButtonManager");

		// maxHits + 1 = 6 cells, one more than maxHits; each is a collider with a MiniTrigger
		// script.
		cells = Objects ("cell", field.maxHits + 1).Select (cell => {
			cell.AddComponent<Collider> ();
			return cell.AddComponent<MiniTrigger> ();
		}).ToArray ();
	}
}
