/*
 * Toggles seeding on each sowerOnOff call: flips the static sowerBool, sets the seedFieldUp and
 * seedFieldDown animator bools, and switches the trails and button animator in opposite
 * directions.
 */
using UnityEngine;

public class sower :MonoBehaviour {

	public Animator soweranimator;

	/// <summary>
	/// Static, so every sower shares one value; Start resets it to false.
	/// </summary>
	public static bool sowerBool = false;

	public GameObject sowerBtn;

	public TrailRenderer[] myAllTrails;

	// Use this for initialization
	void Start(){
		soweranimator.SetBool ("seedFieldUp",false);
		soweranimator.SetBool ("seedFieldDown",true);

		sowerBool=false;

		sowerBtn.GetComponent<Animator> ().enabled = true;

	}
	// Update is called once per frame
	void Update () {

	}


	public void sowerOnOff(){
		if (sowerBool == false) {
			sowerBool = true;
			soweranimator.SetBool ("seedFieldUp",false);
			soweranimator.SetBool ("seedFieldDown",true);
			// The button's animator stops while sowing and restarts when it ends.
			sowerBtn.GetComponent<Animator> ().enabled = false;

			for (int x = 0; x < myAllTrails.Length; x++) {
				myAllTrails[x].enabled = true;
			}

		}

		else if (sowerBool == true) {
			sowerBool = false;
			soweranimator.SetBool ("seedFieldDown",false);
			soweranimator.SetBool ("seedFieldUp",true);
			sowerBtn.GetComponent<Animator> ().enabled = true;

			for (int x = 0; x < myAllTrails.Length; x++) {
				myAllTrails[x].enabled = false;
			}
		}
	}
}
