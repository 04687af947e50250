/*
 * Exercises the farm work scripts: ploughing field cells, the sower, water and spray toggles,
 * wheat cutting, trailer hitching, parking, level three fireworks and dropped grain. A second
 * class covers destinations, arrows and farm animals. Each test wires components with Add, Hidden
 * and the local Button helper, calls Engine.Step so start-up reads that wiring, then sends
 * contacts with Send and advances time with Engine.Run. Tool on/off states live in static fields
 * such as hul.hulBool and spray.spraying, and tests read them through the class name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FarmingWorkTests : EngineTest
{
	/// <summary>
	/// A tool button is an object holding an Animator; the toggles disable that animator while the
	/// tool is on and enable it when it is off.
	/// </summary>
	static GameObject Button () => Add<Animator> ().gameObject;

	/// <summary>
	/// maxHits is 2 and there are four cells. A cell counts only with the plough down and a Player
	/// contact, and it counts once. The second counted cell reaches 2 without completing, the third
	/// completes the level, and the fourth adds no second "level complete" ad.
	/// </summary>
	[Fact]
	public void J12_EachFieldCellCountsOnceWithTheToolOnAndThePastMaxHitCompletes ()
	{
		Add<Kaizen> ();
		var gm = FarmLevel (0);
		var field = Add<FieldManager> ();
		field.maxHits = 2;
		field.feildSlider = Add<Slider> ();
		field.sliderIcon = Add<Image> ();
		field.iconSprite = new Sprite ();
		var plough = Add<hul> ();
		plough.hulAnimator = plough.gameObject.AddComponent<Animator> ();
		plough.hulButton = Button ();
		plough.myAllTrails = new [] { Add<TrailRenderer> () };
		var ploughButton = Add<hulManager> ();
		// Each MiniTrigger sits on its own collider object and stands for one field cell.
		var cells = Enumerable.Range (0, 4).Select (i => Add<Collider> ().gameObject.AddComponent<MiniTrigger> ()).ToArray ();
		var tractor = Add<Collider> ("Player");
		Engine.Step ();
		// The plough is still up, so the tractor's contact counts nothing: the slider is 0 of a
		// maximum of 2.
		Send (cells [0], "OnTriggerEnter", tractor);
		Assert.Equal ((0f, 2f), (field.feildSlider.value, field.feildSlider.maxValue));
		// First HulManaage lowers the plough: it sets hulBool and the hulDown bool, disables the
		// button animator and enables the trails.
		ploughButton.HulManaage ();
		Assert.Equal ((true, true, false, true), (hul.hulBool, plough.hulAnimator.GetBool ("hulDown"), plough.hulButton.GetComponent<Animator> ().enabled, plough.myAllTrails [0].enabled));
		// An untagged collider is ignored. Of two tractor contacts only one counts, and the cell's
		// collider ends disabled.
		Send (cells [0], "OnTriggerEnter", Add<Collider> ());
		Send (cells [0], "OnTriggerEnter", tractor);
		Send (cells [0], "OnTriggerEnter", tractor);
		Assert.Equal ((1f, false), (field.feildSlider.value, cells [0].GetComponent<Collider> ().enabled));
		// The second counted cell brings the count to maxHits 2, and the menu stays hidden; the
		// third passes it and completes.
		Send (cells [1], "OnTriggerEnter", tractor);
		Assert.False (gm.levelCompleteMenu.activeSelf);
		Send (cells [2], "OnTriggerEnter", tractor);
		Assert.True (gm.levelCompleteMenu.activeSelf);
		Send (cells [3], "OnTriggerEnter", tractor);
		Assert.Equal (1, Asked ("level complete"));
		// The second HulManaage raises the plough again: hulUp is set, the button animator is back
		// on and the trails are off.
		ploughButton.HulManaage ();
		Assert.Equal ((false, true, true, false), (hul.hulBool, plough.hulAnimator.GetBool ("hulUp"), plough.hulButton.GetComponent<Animator> ().enabled, plough.myAllTrails [0].enabled));
	}

	/// <summary>
	/// Each manager call flips its tool. The loop calls all three twice and expects every flag and
	/// effect on after the first pass and off after the second.
	/// </summary>
	[Fact]
	public void SowerWaterAndSprayManagersToggleTheirTools ()
	{
		var seeder = Add<sower> ();
		(seeder.soweranimator, seeder.sowerBtn, seeder.myAllTrails) = (seeder.gameObject.AddComponent<Animator> (), Button (), new [] { Add<TrailRenderer> () });
		var hose = Add<water> ();
		(hose.waterBtn, hose.waterParticles) = (Button (), new GameObject ());
		var sprayer = Add<spray> ();
		(sprayer.sprayBtn, sprayer.sprayParticles, spray.spraying) = (Button (), new GameObject (), false);
		var (sowing, watering, spraying) = (Add<sowerManager> (), Add<waterManager> (), Add<sprayManager> ());
		Engine.Step ();
		foreach (bool on in new [] { true, false }) {
			sowing.SowerManaage ();
			watering.waterOnOff ();
			spraying.sprayOnOff ();
			Assert.Equal ((on, on, on, on), (sower.sowerBool, seeder.myAllTrails [0].enabled, !seeder.sowerBtn.GetComponent<Animator> ().enabled, seeder.soweranimator.GetBool ("seedFieldDown")));
			Assert.Equal ((on, on, on), (water.watering, hose.waterParticles.activeSelf, !hose.waterBtn.GetComponent<Animator> ().enabled));
			Assert.Equal ((on, on, on), (spray.spraying, sprayer.sprayParticles.activeSelf, !sprayer.sprayBtn.GetComponent<Animator> ().enabled));
		}
	}

	/// <summary>
	/// Level index 1, with the wheat manager and two ears under item group 1. 1.1 s after start the
	/// slider maximum is 2. With the blade tagged "change" a contact cuts nothing. Once it is
	/// retagged "Cutter", a contact destroys the ear, adds 1 to the slider and plays the particle;
	/// the second ear completes.
	/// </summary>
	[Fact]
	public void J13_TheCutterCutsEachWheatOnceAndTheLastCompletesTheHarvest ()
	{
		var gm = FarmLevel (1);
		var level = Add<PlayerPositionManager> ();
		Layout (level);
		var wheat = Add<WheatManager> ();
		(wheat.WheatParticle, wheat.wheatpartile2, wheat.wheatParticle3) = (Add<ParticleSystem> (), Add<ParticleSystem> (), Add<ParticleSystem> ());
		(wheat.fieldSlider, wheat.sliderIcon, wheat.icon) = (Add<Slider> (), Add<Image> (), new Sprite ());
		var ears = new [] { Add<ImWeat> (), Add<ImWeat> () };
		// Parenting under levelItems[1] puts these into the group for level index 1, the one the
		// layout keeps active.
		foreach (var part in new Component [] { wheat, ears [0], ears [1] })
			part.transform.parent = level.levelItems [1].transform;
		var blade = Add<startBlade> ();
		blade.gameObject.AddComponent<Animator> ();
		blade.bladeBtn = new GameObject ();
		var bladeCollider = blade.gameObject.AddComponent<Collider> ();
		var bladeButton = Add<findBlade> ();
		Engine.Step ();
		Engine.Run (1.1f);
		Assert.Equal (2f, wheat.fieldSlider.maxValue);
		bladeButton.bladeOnOff ();
		Assert.Equal ("change", blade.tag);
		Send (ears [0], "OnTriggerEnter", bladeCollider);
		bladeButton.bladeOnOff ();
		Assert.Equal ("Cutter", blade.tag);
		Send (ears [0], "OnTriggerEnter", bladeCollider);
		Engine.Step ();
		// A destroyed Unity object converts to false, so (bool) ears [0] checks that the cut ear
		// was destroyed.
		Assert.Equal ((1f, false, true, false), (wheat.fieldSlider.value, (bool)ears [0], wheat.WheatParticle.isPlaying, gm.levelCompleteMenu.activeSelf));
		Send (ears [1], "OnTriggerEnter", bladeCollider);
		Assert.True (gm.levelCompleteMenu.activeSelf);
	}

	/// <summary>
	/// A Player-tagged contact does not hitch. A contact tagged "t" connects trailerBody to the
	/// joint, sets the RCC camera to distance 8 and height 3, destroys the arrow and shows the
	/// directional arrow. It also tags playerCollider and playerRoot "Player" after a step.
	/// </summary>
	[Fact]
	public void J14_TouchingTheTrailerHitchesItAndTagsThePlayer ()
	{
		var hitch = Add<attachTheTrailer> ();
		hitch.TrailerJoint = hitch.gameObject.AddComponent<ConfigurableJoint> ();
		hitch.trailerBody = Add<Rigidbody> ();
		hitch.RccCamera = Add<RCC_Camera> ();
		(hitch.distance, hitch.height) = (8, 3);
		hitch.arrow = new GameObject ();
		hitch.directionalArrow = new GameObject ();
		hitch.directionalArrow.SetActive (false);
		var tags = Add<ifAttach> ();
		tags.attach = hitch;
		tags.playerCollider = new GameObject ();
		tags.playerRoot = new GameObject ();
		Engine.Step ();
		Send (hitch, "OnTriggerEnter", Add<Collider> ("Player"));
		Engine.Step ();
		// Still unhitched after the Player contact: the joint has no connected body and playerRoot
		// keeps "Untagged".
		Assert.Equal ((null, "Untagged"), (hitch.TrailerJoint.connectedBody, tags.playerRoot.tag));
		Send (hitch, "OnTriggerEnter", Add<Collider> ("t"));
		Engine.Step ();
		Assert.Same (hitch.trailerBody, hitch.TrailerJoint.connectedBody);
		Assert.Equal ((8f, 3f), (hitch.RccCamera.TPSDistance, hitch.RccCamera.TPSHeight));
		Assert.Equal ((false, true), ((bool)hitch.arrow, hitch.directionalArrow.activeSelf));
		Assert.Equal (("Player", "Player"), (tags.playerCollider.tag, tags.playerRoot.tag));
	}

	/// <summary>
	/// The freeze needs all four spots in contact at once. An exit from spot 3 holds it back until
	/// spot 3 is touched again. Then both bodies turn kinematic, the complete objects and cameraa
	/// show, particles play, the pile animator is enabled, the checkpoint shows and the arrow
	/// hides. After 5 s only the second body and camera are released, and the menu shows by 6 s,
	/// matching completeTime 6.
	/// </summary>
	[Fact]
	public void J15_AllFourParkingTriggersFreezeThePlayerAndCompleteTheParking ()
	{
		var gm = FarmLevel (0);
		var player = Add<Rigidbody> ("Player");
		var contact = player.gameObject.AddComponent<Collider> ();
		var spots = Enumerable.Range (0, 4).Select (i => Add<parkingTrigger> ()).ToArray ();
		var lot = Add<parking> ();
		(lot.allTriggers, lot.player, lot.activeCompleteStufs, lot.completeTime) = (spots, player.gameObject, Hidden (), 6);
		var second = Add<secondLevelParking> ();
		var parked = Add<Rigidbody> ();
		(second.allTriggers, second.player, second.cameraa) = (spots, parked.gameObject, Hidden ());
		var stops = Add<ifPlayerStops> ();
		(stops.parking, stops.pile, stops.checkPoint, stops.arrowHide) = (second, Add<Animator> ().gameObject, Hidden (), new GameObject ());
		stops.particles = Add<ParticleSystem> ().gameObject;
		stops.pile.GetComponent<Animator> ().enabled = false;
		Engine.Step ();
		foreach (var spot in spots)
			Send (spot, "OnTriggerStay", contact);
		// Spot 3 exits after all four have touched, so after a step neither body is kinematic.
		Send (spots [3], "OnTriggerExit", contact);
		Engine.Step ();
		Assert.False (player.isKinematic || parked.isKinematic);
		Send (spots [3], "OnTriggerStay", contact);
		Engine.Step ();
		Assert.Equal ((true, true, true, true), (player.isKinematic, parked.isKinematic, lot.activeCompleteStufs.activeSelf, second.cameraa.activeSelf));
		Assert.Equal ((true, true, true, false), (stops.particles.GetComponent<ParticleSystem> ().isPlaying, stops.pile.GetComponent<Animator> ().enabled, stops.checkPoint.activeSelf, stops.arrowHide.activeSelf));
		Engine.Run (5);
		Assert.Equal ((true, false, false, false), (player.isKinematic, parked.isKinematic, second.cameraa.activeSelf, gm.levelCompleteMenu.activeSelf));
		Engine.Run (1);
		Assert.True (gm.levelCompleteMenu.activeSelf);
	}

	/// <summary>
	/// completeLevel3 shows the fireworks one step after its parking's playerStops turns true, and
	/// the menu follows 3 s later.
	/// </summary>
	[Fact]
	public void LevelThreeShowsFireworksWhenThePlayerStopsAndCompletesThreeSecondsLater ()
	{
		var gm = FarmLevel (2);
		var done = Add<completeLevel3> ();
		(done.myParking, done.fireWork) = (Add<secondLevelParking> (), Hidden ());
		Engine.Step ();
		done.myParking.playerStops = true;
		Engine.Step ();
		Assert.True (done.fireWork.activeSelf);
		AssertShownAfter (3, gm.levelCompleteMenu);
	}

	/// <summary>
	/// Each grain gets one hit with an untagged object, which is ignored, and two Ground hits that
	/// count once. 20 Ground hits leave grainDrops at 10. The level stays open through nine grains
	/// and fails on the tenth.
	/// </summary>
	[Fact]
	public void J16_TheTenthGrainOnTheGroundFailsTheLevel ()
	{
		var gm = FarmLevel (0);
		var loss = Add<grainDropingFailed> ();
		var grains = Enumerable.Range (0, 10).Select (i => Add<grain> ("grain")).ToArray ();
		var ground = new Collision { gameObject = new GameObject { tag = "Ground" } };
		Engine.Step ();
		foreach (var g in grains) {
			g.mDroping = loss;
			Send (g, "OnCollisionEnter", new Collision { gameObject = new GameObject () });
			Send (g, "OnCollisionEnter", ground);
			Send (g, "OnCollisionEnter", ground);
			Engine.Step ();
			Assert.Equal (g != grains [9], !gm.levelFailedMenu.activeSelf);
		}
		Assert.Equal ((10, true), (loss.grainDrops, loss.failed));
	}
}

/// <summary>
/// Destination, arrow and farm animal scripts, each test again on a fresh engine reset by
/// EngineTest.
/// </summary>
public class DestinationAndAnimalTests : EngineTest
{
	/// <summary>
	/// A destination that reacts to the Player tag, with its fireworks and both cameras starting
	/// active.
	/// </summary>
	DestinationManager Destination ()
	{
		var destination = Add<DestinationManager> ();
		(destination.Tag, destination.fireWorks, destination.carCamra, destination.DestinationCamra) = ("Player", new GameObject (), new GameObject (), new GameObject ());
		return destination;
	}

	/// <summary>
	/// A Player truck entering shows the fireworks and destination camera, hides the car camera and
	/// puts levelCompleteSound on the audio source. The truck turns kinematic between 0.9 and 1.1
	/// s. The menu shows about 7 s after entry (1.1 s, then 5.9).
	/// </summary>
	[Fact]
	public void J17_ReachingTheDestinationShowsFireworksFreezesTheTruckAndCompletes ()
	{
		var gm = FarmLevel (0);
		gm.levelCompleteSound = new AudioClip ();
		var destination = Destination ();
		var truck = Add<Rigidbody> ("Player");
		Engine.Step ();
		Assert.False (destination.fireWorks.activeSelf);
		Send (destination, "OnTriggerEnter", truck.gameObject.AddComponent<Collider> ());
		Assert.Equal ((true, true, false), (destination.fireWorks.activeSelf, destination.DestinationCamra.activeSelf, destination.carCamra.activeSelf));
		Assert.Same (gm.levelCompleteSound, gm.mAudioSource.clip);
		Engine.Run (0.9f);
		Assert.False (truck.isKinematic);
		Engine.Run (0.2f);
		Assert.True (truck.isKinematic);
		AssertShownAfter (5.9f, gm.levelCompleteMenu);
	}

	/// <summary>
	/// An untagged trigger or collision leaves everything off even after 8 s. A collision with a
	/// Player body completes at once, with the fireworks still off.
	/// </summary>
	[Fact]
	public void ACollisionWithTheDestinationCompletesAtOnceAndOtherTagsDoNothing ()
	{
		var gm = FarmLevel (0);
		var destination = Destination ();
		Engine.Step ();
		Send (destination, "OnTriggerEnter", Add<Collider> ());
		Send (destination, "OnCollisionEnter", new Collision { gameObject = new GameObject () });
		Engine.Run (8);
		Assert.False (gm.levelCompleteMenu.activeSelf || destination.fireWorks.activeSelf);
		Send (destination, "OnCollisionEnter", new Collision { gameObject = Add<Rigidbody> ("Player").gameObject });
		Assert.Equal ((true, false), (gm.levelCompleteMenu.activeSelf, destination.fireWorks.activeSelf));
	}

	/// <summary>
	/// Compares forward vectors within 0.001, so a rotation passes if it points the right way.
	/// </summary>
	static void AssertFacing (Component who, Vector3 direction) =>
		Assert.InRange ((who.transform.forward - direction).magnitude, 0f, 0.001f);

	/// <summary>
	/// All three arrows face the target at x = 5 after two steps; ArrowManger is given no target,
	/// only the "Destination"-tagged object. After changeTransformTime 1 s the parking arrow faces
	/// the second target at y = −2 and sets the spline speed to secondSpeed 4. FieldGlowManager
	/// hides the arrow while a Player is inside and shows it on exit.
	/// </summary>
	[Fact]
	public void ArrowsTurnToTheirTargetsAndHideInsideAField ()
	{
		var arrow = Add<ArrowManger> ();
		var target = new GameObject { tag = "Destination" };
		target.transform.position = new Vector3 (5, 0, 0);
		var look = Add<lookatt> ();
		look.destination = target;
		var parkingArrow = Add<lookatParkingPlace> ();
		(parkingArrow.looked, parkingArrow.mySpline, parkingArrow.secondSpeed, parkingArrow.changeTransformTime) = (new [] { target, new GameObject () }, Add<SWS.splineMove> (), 4, 1);
		parkingArrow.looked [1].transform.position = new Vector3 (0, -2, 0);
		var glow = Add<FieldGlowManager> ();
		glow.arrow = arrow.gameObject;
		Engine.Step ();
		Engine.Step ();
		AssertFacing (arrow, new Vector3 (1, 0, 0));
		AssertFacing (look, new Vector3 (1, 0, 0));
		AssertFacing (parkingArrow, new Vector3 (1, 0, 0));
		Engine.Run (1);
		AssertFacing (parkingArrow, new Vector3 (0, -1, 0));
		Assert.Equal (4f, parkingArrow.mySpline.speed);
		var player = Add<Collider> ("Player");
		Send (glow, "OnTriggerEnter", player);
		Assert.False (arrow.gameObject.activeSelf);
		Send (glow, "OnTriggerExit", player);
		Assert.True (arrow.gameObject.activeSelf);
	}

	/// <summary>
	/// Four distinct clips, so each index an animal plays can be told apart.
	/// </summary>
	readonly AnimationClip [] clips = { new AnimationClip (), new AnimationClip (), new AnimationClip (), new AnimationClip () };

	/// <summary>
	/// An animal object with the Animation, splineMove and Collider components the tests read,
	/// sharing the four clips.
	/// </summary>
	FarmAnimalManager Animal (FarmAnimalManager.AnimalType type)
	{
		var animal = Add<FarmAnimalManager> ();
		animal.gameObject.AddComponent<Animation> ();
		animal.gameObject.AddComponent<SWS.splineMove> ();
		animal.gameObject.AddComponent<Collider> ();
		(animal.clips, animal.animalType) = (clips, type);
		return animal;
	}

	/// <summary>
	/// The current clip and spline speed, the pair the animal tests compare.
	/// </summary>
	static (AnimationClip, float) Motion (FarmAnimalManager animal) =>
		(animal.GetComponent<Animation> ().clip, animal.GetComponent<SWS.splineMove> ().speed);

	/// <summary>
	/// A sheep plays clip 0 at speed 0 at start, clip 1 at speed 2 after 5 s and clip 0 again by 13
	/// s. An untagged contact changes nothing, and a Player contact plays clip 3. The sheep is
	/// destroyed between 1.9 and 2.1 s after that.
	/// </summary>
	[Fact]
	public void J18_FarmAnimalsIdleAndWalkAndThePlayerKillsASheep ()
	{
		var sheep = Animal (FarmAnimalManager.AnimalType.Sheep);
		Engine.Step ();
		Assert.Equal ((clips [0], 0f), Motion (sheep));
		Engine.Run (5);
		Assert.Equal ((clips [1], 2f), Motion (sheep));
		Engine.Run (8);
		Assert.Equal ((clips [0], 0f), Motion (sheep));
		Send (sheep, "OnTriggerEnter", Add<Collider> ());
		Assert.Equal (clips [0], Motion (sheep).Item1);
		Send (sheep, "OnTriggerEnter", Add<Collider> ("Player"));
		Assert.Equal (clips [3], Motion (sheep).Item1);
		Engine.Run (1.9f);
		// Unity's bool conversion is true while the object still exists and false once it is
		// destroyed.
		Assert.True (sheep);
		Engine.Run (0.2f);
		Assert.False (sheep);
	}

	/// <summary>
	/// The first Player hit plays clip 2 at speed 5, and by 3.1 s it is back to clip 1 at speed 2.
	/// The second hit plays clip 3 with speed 0 and a disabled collider. It stays so at 9.8 s and
	/// is destroyed by 10 s.
	/// </summary>
	[Fact]
	public void ARoosterRunsOnTheFirstHitAndDiesForGoodOnTheSecond ()
	{
		var rooster = Animal (FarmAnimalManager.AnimalType.Roster);
		var player = Add<Collider> ("Player");
		Engine.Step ();
		Send (rooster, "OnTriggerEnter", player);
		Assert.Equal ((clips [2], 5f), Motion (rooster));
		Engine.Run (3.1f);
		Assert.Equal ((clips [1], 2f), Motion (rooster));
		Send (rooster, "OnTriggerEnter", player);
		Assert.Equal ((clips [3], 0f, false), (Motion (rooster).Item1, Motion (rooster).Item2, rooster.GetComponent<Collider> ().enabled));
		Engine.Run (9.8f);
		Assert.Equal ((clips [3], 0f), Motion (rooster));
		Engine.Run (0.2f);
		Assert.False (rooster);
	}
}
