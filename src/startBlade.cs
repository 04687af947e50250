/*
 * Toggles the blade by enabling its own animator and retagging the object "Cutter" while running
 * or "change" while stopped.
 */
using UnityEngine;

public class startBlade : MonoBehaviour {
	public Animator bladeAnimator;
	public GameObject bladeBtn;
	// Use this for initialization
	void Start () {
		// Overwrites any Inspector-assigned animator with the one on this object.
		bladeAnimator = transform.GetComponent<Animator> ();
		bladeBtn.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void onOff(){
		if (bladeAnimator.enabled ==false) {
			bladeAnimator.enabled = true;
			this.gameObject.tag = "Cutter";
		}
		else if (bladeAnimator.enabled == true) {
			bladeAnimator.enabled = false;
			this.gameObject.tag = "change";
		}
	}
}
