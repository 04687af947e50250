/*
 * Two xUnit tests use the EngineTest harness to add and wire components, advance simulated time
 * with Engine.Step and Engine.Run, and assert on the resulting state. Time adds up across calls,
 * so each assertion depends on the steps that run before it.
 */
using UnityEngine;
using Xunit;

public class ViewTests : EngineTest
{
	[Fact]
	public void J24_ViewSwitchesShowHideAndRemoveTheirObjectsOnTime ()
	{
		var swap = Add<cylender> ();
		(swap.rccCavas, swap.thirdPersonObjects, swap.firstPersonObjects) = (new GameObject (), new [] { Hidden () }, new [] { new GameObject () });
		var shown = Add<showHideObjects> ();
		(shown.hideObjects, shown.showOjbects) = (new [] { new GameObject () }, new [] { Hidden () });
		var tags = Add<TagManager> ();
		tags.mainCar = new GameObject { tag = "Player" };
		var camera = Add<setCamera> ();
		(camera.mRCC_Camera, camera.lookToplayer) = (Add<RCC_Camera> (), new GameObject ());
		var filling = Add<WaterFillingAnimation> ();
		(filling.carCam, filling.UI, filling.waterParticles, filling.time) = (new GameObject (), new GameObject (), Hidden (), 2);
		var (gone, cube, mud) = (Add<dest> (), Add<fieldAnimatorcube> (), Add<ImMUD> ());
		gone.timeOfDestroy = 1;
		mud.gameObject.AddComponent<SpriteRenderer> ();
		mud.gameObject.AddComponent<Animator> ();
		// One step must run before these assertions, which check the state each component sets up
		// on its own.
		Engine.Step ();
		Assert.Equal ((false, true, false), (swap.rccCavas.activeSelf, swap.thirdPersonObjects [0].activeSelf, swap.firstPersonObjects [0].activeSelf));
		Assert.Equal ((false, true), (shown.hideObjects [0].activeSelf, shown.showOjbects [0].activeSelf));
		Assert.Equal (("Player", "null", camera.lookToplayer.transform), (tags.tag, tags.mainCar.tag, camera.mRCC_Camera.playerCar));
		Assert.Equal ((false, false, true, false), (filling.carCam.activeSelf, filling.UI.activeSelf, filling.waterParticles.activeSelf, mud.GetComponent<SpriteRenderer> ().enabled));
		// A Player-tagged collider entering the trigger is expected to swap the view objects and
		// deactivate the swap object itself.
		Send (swap, "OnTriggerEnter", Add<Collider> ("Player"));
		Assert.Equal ((false, true, false), (swap.thirdPersonObjects [0].activeSelf, swap.firstPersonObjects [0].activeSelf, swap.gameObject.activeSelf));
		gone.destro ();
		cube.dest ();
		// At 1.1 s the object with timeOfDestroy 1 is gone, while the cube still exists.
		Engine.Run (1.1f);
		Assert.Equal ((false, true, true, true), ((bool)gone, (bool)cube, mud.GetComponent<SpriteRenderer> ().enabled, mud.GetComponent<Animator> ().enabled));
		// About 2.1 s in total passes the filling time of 2, so the camera and UI return and the
		// filling object is destroyed.
		Engine.Run (1);
		Assert.Equal ((true, true, false, false), (filling.carCam.activeSelf, filling.UI.activeSelf, filling.waterParticles.activeSelf, (bool)filling));
		Engine.Run (3);
		Assert.False (cube);
	}

	[Fact]
	public void J25_WheelSpinsCowStepsAnimatorPausesAndSkidsAreLaidWhileMoving ()
	{
		var wheel = Add<DummyWheel> ();
		var cow = Add<cowController> ();
		cow.speed = 2;
		var offset = Add<animOffSEt> ();
		offset.gameObject.AddComponent<Animator> ();
		offset.offSet_play_time = 1;
		var skids = Add<ShowSkids> ();
		(skids.skidmarks, skids.wheelCollider, skids.rigid, skids.startDraw) = (Add<RCC_Skidmarks> (), Add<WheelCollider> (), Add<Rigidbody> (), true);
		Add<one> ();
		Add<two> ();
		Engine.Step ();
		Assert.Equal (-0.017452f, wheel.transform.forward.y, 4);
		// The log must show one's output before two's.
		Assert.Matches ("one(.|\n)*two", log.ToString ());
		Input.PressKey (KeyCode.W);
		Engine.Step ();
		Engine.Step ();
		// Two steps with W held move the cow, at speed 2, to z 2; no marks are laid while the body
		// is at rest.
		Assert.Equal ((2f, 0), (cow.transform.position.z, skids.skidmarks.marks.Count));
		skids.rigid.velocity = new Vector3 (0, 0, 10);
		Engine.Step ();
		Assert.Single (skids.skidmarks.marks);
		Assert.Equal (0.4f, skids.skidmarks.marks [0].z, 3);
		// The animator is paused by now and running again within one more second.
		Engine.Run (6.5f);
		Assert.False (offset.myAnimator.enabled);
		Engine.Run (1);
		Assert.True (offset.myAnimator.enabled);
	}
}
