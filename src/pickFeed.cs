/*
 * Plays a one-second pick animation and raises a shared static flag meanwhile; each instance's
 * Start copies that flag into pick, then clears it.
 */
using UnityEngine;

public class pickFeed : MonoBehaviour {

	public Animator thirdPerson;

	public static bool pickBool;

	public bool pick;

	// Use this for initialization
	void Start () {
	
		pick = pickBool;

		pickBool = false;

	}
	
	//picking egg
	public void pickEgg () {
	
		thirdPerson.SetBool("pick", true);

		pickBool = true ;

		Invoke ("reset", 1.0f);

	}

	void reset () {
	
		thirdPerson.SetBool ("pick", false);

		pickBool = false ;
	}
}
