/*
 * Periodically switches this object's Animator off for offSet_play_time seconds, then back on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class animOffSEt : MonoBehaviour {

	public float offSet_play_time;

	public Animator myAnimator;
	// Use this for initialization
	void Start () {
		myAnimator = gameObject.GetComponent<Animator> ();
		// The first call comes after 3 seconds, then one every 3; each coroutine waits 3 more
		// before pausing.
		InvokeRepeating ("myInvoke", 3, 3);
	}

	private void myInvoke(){
		StartCoroutine (pauseAnimator ());
	}


	private IEnumerator pauseAnimator(){
		yield return new WaitForSeconds (3);
		myAnimator.enabled = false;
		yield return new WaitForSeconds (offSet_play_time);
		myAnimator.enabled = true;
	}
}
