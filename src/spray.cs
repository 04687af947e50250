/*
 * Toggles spraying on each sprayOnOff call: flips the static spraying flag, activating particles
 * and stopping the button animator, or the reverse.
 */
using UnityEngine;

public class spray : MonoBehaviour {
	public GameObject sprayBtn;
	/// <summary>
	/// Static, shared by every spray instance and never reset here.
	/// </summary>
	public static bool spraying;
	public GameObject sprayParticles;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void sprayOnOff(){
		if (spraying == false) {
			sprayParticles.SetActive (true);
			spraying = true;
			sprayBtn.GetComponent<Animator> ().enabled = false;
		
		}
		else if (spraying == true) {
			sprayParticles.SetActive (false);
			spraying = false;
			sprayBtn.GetComponent<Animator> ().enabled = true;
		}
	}
}
