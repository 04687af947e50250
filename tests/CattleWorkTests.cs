/*
 * Drives the cattle-level work scripts with faked physics messages and engine time, then checks
 * what each one shows, hides, counts and completes. The constructor builds a level at index 0
 * through CattleLevel and adds one Player-tagged collider, and each test uses them as its level
 * manager and its contact partner. Each test adds the scripts it needs, calls Engine.Step so their
 * start-up runs, and stands in for contacts with Send. Completion is checked with
 * AssertShownAfter, so the level complete menu must stay hidden until 0.1 s before the given delay
 * and be shown 0.1 s after it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class CattleWorkTests : EngineTest
{
	/// <summary>
	/// Rebuilt for every test, because xUnit creates a new instance of the class for each test
	/// method.
	/// </summary>
	readonly GameManagerC gm;
	readonly Collider player;

	/// <summary>
	/// The tuple evaluates CattleLevel (0) before Add, so the level's managers exist before the
	/// player collider that the trigger messages carry.
	/// </summary>
	public CattleWorkTests () => (gm, player) = (CattleLevel (0), Add<Collider> ("Player"));

	/// <summary>
	/// Two eggs, with totalEgg 2: a contact without a pick only reveals the egg button, a pick lets
	/// one contact count, and the second counted egg completes the level.
	/// </summary>
	[Fact]
	public void J19_EachEggCountsOnceDuringAPickAndTheLastCompletesTheLevel ()
	{
		var picker = Add<eggPicker> ();
		// The picker gets its own Animator because the test later reads its "pick" bool.
		picker.thirdPerson = picker.gameObject.AddComponent<Animator> ();
		var bag = Add<eggComplete> ();
		(bag.totalEgg, bag.cameraaa, bag.bagi) = (2, Hidden (), Hidden ());
		var eggs = new [] { Add<eggHeter> (), Add<eggHeter> () };
		foreach (var egg in eggs)
			(egg.eggBtn, egg.EggComplete) = (Hidden (), bag);
		Engine.Step ();
		// Before any pick, a contact only shows the hidden egg button, and the count stays 0.
		Send (eggs [0], "OnTriggerStay", player);
		Assert.Equal ((true, 0), (eggs [0].eggBtn.activeSelf, bag.count));
		// After pickEgg, two contacts with the same egg still leave the count at 1, hide its
		// button and set the animator's pick bool.
		picker.pickEgg ();
		Send (eggs [0], "OnTriggerStay", player);
		Send (eggs [0], "OnTriggerStay", player);
		Assert.Equal ((false, 1, true), (eggs [0].eggBtn.activeSelf, bag.count, picker.thirdPerson.GetBool ("pick")));
		// Run 1.1 s: the first egg object is inactive by then, and a contact with egg 1 without a
		// fresh pick adds nothing, so the count stays at 1.
		Engine.Run (1.1f);
		Send (eggs [1], "OnTriggerStay", player);
		Assert.Equal ((false, 1), (eggs [0].gameObject.activeSelf, bag.count));
		// A second pick lets egg 1 count, so count reaches totalEgg 2, and one step later the bag
		// camera and bag are both shown.
		picker.pickEgg ();
		Send (eggs [1], "OnTriggerStay", player);
		Engine.Step ();
		Assert.True (bag.cameraaa.activeSelf && bag.bagi.activeSelf);
		AssertShownAfter (4, gm.levelCompleteMenu);
	}

	/// <summary>
	/// Two grass items share one food object: one pick and contacts with both count only grass 0,
	/// touching the cow hides the food and target, and a second pick counts grass 1 and completes.
	/// </summary>
	[Fact]
	public void J20_OneGrassIsCarriedAtATimeToTheCowAndTheLastCompletes ()
	{
		var feed = Add<pickFeed> ();
		feed.thirdPerson = feed.gameObject.AddComponent<Animator> ();
		var done = Add<grassComplete> ();
		(done.totalGrass, done.cameraaa) = (2, Hidden ());
		// The same object is given to both pickers and the cow, so the food the pickers show is
		// the one the cow hides.
		var food = Hidden ();
		var grass = new [] { Add<grassPicker> (), Add<grassPicker> () };
		foreach (var g in grass)
			(g.grassPickBtn, g.grassComplete, g.food) = (Hidden (), done, food);
		var target = Add<ifGrassInHnad> ();
		target.targetCube = Hidden ();
		var cow = Add<ifPlayerHit> ();
		cow.food = food;
		Engine.Step ();
		// One pick, then contacts with both grass items: 1.1 s later the count is 1, the food and
		// target cube show, and grass 0 is inactive.
		feed.pickEgg ();
		Send (grass [0], "OnTriggerStay", player);
		Send (grass [1], "OnTriggerStay", player);
		Engine.Run (1.1f);
		Assert.Equal ((1, true, true, false), (done.count, food.activeSelf, target.targetCube.activeSelf, grass [0].gameObject.activeSelf));
		// A Player contact with the cow hides both the food and the target cube after a step.
		Send (cow, "OnTriggerEnter", player);
		Engine.Step ();
		Assert.False (food.activeSelf || target.targetCube.activeSelf);
		// Second pick: grass 1 counts, count 2 equals totalGrass, and cameraaa shows after one
		// step.
		feed.pickEgg ();
		Send (grass [1], "OnTriggerStay", player);
		Engine.Step ();
		Assert.Equal ((2, true), (done.count, done.cameraaa.activeSelf));
		AssertShownAfter (4, gm.levelCompleteMenu);
	}

	/// <summary>
	/// Each cow starts with totalDust 2 and washFactor 1. With the hose on, each water contact
	/// removes 1, so 2 → 1 → 0; at 0 the cow is clean, its slider is hidden and cleanMaterial is
	/// applied. Once both cows are clean, the manager shows its clean camera and hides particle.
	/// </summary>
	[Fact]
	public void J21_TheHoseWashesTheCowsCleanAndBothCleanCompleteTheLevel ()
	{
		var hose = Add<OnOffWater> ();
		hose.water = new GameObject ();
		var cows = new [] { Add<washMaterial> (), Add<washMaterial> () };
		foreach (var cow in cows)
			(cow.cleanMaterial, cow.cowBody, cow.totalDust, cow.washFactor, cow.dirtBar) = (new Material (), cow.gameObject.AddComponent<SkinnedMeshRenderer> (), 2, 1, Add<Slider> ());
		var manager = Add<levelcompleteManager> ();
		(manager.cow, manager.cameraClean, manager.particle) = (cows, Hidden (), new GameObject ());
		var spray = Add<Collider> ("water");
		Engine.Step ();
		// With the hose still off, the water contact changes nothing: the water object is inactive
		// and totalDust stays 2.
		Send (cows [0], "OnTriggerStay", spray);
		Assert.Equal ((false, 2f), (hose.water.activeSelf, cows [0].totalDust));
		// water10 toggles the water object: this call shows it, and the call at the end of the
		// test hides it again.
		hose.water10 ();
		// One contact: dust 2 − 1 = 1, the dirt bar value follows it to 1, and the cow is not yet
		// clean.
		Send (cows [0], "OnTriggerStay", spray);
		Assert.Equal ((true, 1f, 1f, false), (hose.water.activeSelf, cows [0].totalDust, cows [0].dirtBar.value, cows [0].clean));
		// cows[0] gets its second contact (1 → 0), while cows[1] gets three, and its dust ends at
		// 0 rather than −1.
		foreach (var cow in new [] { cows [0], cows [1], cows [1], cows [1] })
			Send (cow, "OnTriggerStay", spray);
		Assert.Equal ((true, 0f, false), (cows [1].clean, cows [1].totalDust, cows [1].dirtBar.gameObject.activeSelf));
		Assert.Same (cows [0].cleanMaterial, cows [0].cowBody.material);
		// After one step with both cows clean, the manager shows the clean camera and hides
		// particle, and the menu follows 5 s later.
		Engine.Step ();
		Assert.Equal ((true, false), (manager.cameraClean.activeSelf, manager.particle.activeSelf));
		AssertShownAfter (5, gm.levelCompleteMenu);
		hose.water10 ();
		Assert.False (hose.water.activeSelf);
	}

	/// <summary>
	/// Touching the cow shows firstPerson and the milk cube and hides thirdPerson and the cow. Each
	/// machine contact adds incFactor 1 to the milk slider. The first contact also makes the
	/// controller's body kinematic, sets mouse X sensitivity to 0 and shows the wait text. At
	/// totalMilk 2 the action camera shows, the menu follows after 4 s, and one "level complete" ad
	/// line is logged.
	/// </summary>
	[Fact]
	public void J22_MilkFillsInTheMachineFreezesThePlayerAndCompletes ()
	{
		var cow = Add<playerHit> ();
		(cow.firstPerson, cow.thirdPerson, cow.milkCube, cow.fpsBackBtn) = (Hidden (), new GameObject (), new GameObject (), Hidden ());
		var fps = Add<RigidbodyFirstPersonController> ();
		var milk = Add<milkFill> ();
		(milk.milkSlider, milk.totalMilk, milk.incFactor, milk.actionCamera, milk.fps, milk.waitText) = (Add<Slider> (), 2, 1, Hidden (), fps.gameObject, Hidden ());
		var view = Add<milkWaterLevel> ();
		(view.rccCamera, view.player) = (Add<RCC_Camera> ().gameObject, player.gameObject);
		var machine = Add<Collider> ("milkMachine");
		// The controller object needs a Rigidbody because the test reads isKinematic on it after
		// the first contact.
		fps.gameObject.AddComponent<Rigidbody> ();
		Add<Kaizen> ();
		Engine.Step ();
		// At start the milk cube is hidden and the RCC camera's playerCar is the player's
		// transform.
		Assert.Equal ((false, player.transform), (cow.milkCube.activeSelf, view.rccCamera.GetComponent<RCC_Camera> ().playerCar));
		Send (cow, "OnTriggerEnter", player);
		Assert.Equal ((true, false, true, false), (cow.firstPerson.activeSelf, cow.thirdPerson.activeSelf, cow.milkCube.activeSelf, cow.gameObject.activeSelf));
		Send (milk, "OnTriggerStay", machine);
		Assert.Equal ((1f, true, 0f, true), (milk.milkSlider.value, fps.GetComponent<Rigidbody> ().isKinematic, fps.mouseLook.XSensitivity, milk.waitText.activeSelf));
		// Leaving the machine hides the slider; two more contacts then bring the value to 2 and
		// show the action camera.
		Send (milk, "OnTriggerExit", machine);
		Assert.False (milk.milkSlider.gameObject.activeSelf);
		Send (milk, "OnTriggerStay", machine);
		Send (milk, "OnTriggerStay", machine);
		Assert.Equal ((2f, true), (milk.milkSlider.value, milk.actionCamera.activeSelf));
		AssertShownAfter (4, gm.levelCompleteMenu);
		Assert.Equal (1, Asked ("level complete"));
	}

	/// <summary>
	/// A player contact swaps the action camera in for the RCC camera, and the player body turns
	/// kinematic between 1.9 and 2.1 s later. The menu shows about 5 s after the contact (2.1 s
	/// already run, then 2.9). Water fails the level only for the Player tag.
	/// </summary>
	[Fact]
	public void J23_LevelThreeTriggerSwapsTheCameraFreezesAndCompletesAndWaterFails ()
	{
		var trigger = Add<level3> ();
		(trigger.actionCamera, trigger.rccCamera, trigger.player) = (Hidden (), new GameObject (), Add<Rigidbody> ().gameObject);
		var water = Add<levelfailWater> ();
		Engine.Step ();
		Send (trigger, "OnTriggerEnter", player);
		Assert.Equal ((true, false), (trigger.actionCamera.activeSelf, trigger.rccCamera.activeSelf));
		Engine.Run (1.9f);
		Assert.False (trigger.player.GetComponent<Rigidbody> ().isKinematic);
		Engine.Run (0.2f);
		Assert.True (trigger.player.GetComponent<Rigidbody> ().isKinematic);
		AssertShownAfter (2.9f, gm.levelCompleteMenu);
		// An untagged collider in the water leaves the failed menu hidden, while the player shows
		// it and sets the RCC canvas sorting order to −1.
		Send (water, "OnTriggerEnter", Add<Collider> ());
		Assert.False (gm.levelFailedMenu.activeSelf);
		Send (water, "OnTriggerEnter", player);
		Assert.Equal ((true, -1), (gm.levelFailedMenu.activeSelf, gm.RcCCanvas.sortingOrder));
	}
}
