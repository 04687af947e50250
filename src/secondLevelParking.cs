/*
 * Once four parking triggers all report triggered, freezes the player's rigidbody and shows a
 * camera, then restores both five seconds later.
 */
using UnityEngine;

public class secondLevelParking : MonoBehaviour {	
	public parkingTrigger[] allTriggers;	
	public bool complete;
	public GameObject player;
	public GameObject cameraa;
	public bool playerStops;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Only the first four array entries are checked, so the array needs at least four.
		if (allTriggers[0].triggered && allTriggers[1].triggered && allTriggers[2].triggered && allTriggers[3].triggered && complete == false) {
			player.GetComponent<Rigidbody> ().isKinematic = true;
			cameraa.SetActive (true);
			playerStops = true;
			Invoke ("okFill",5.0f);
			// Set after scheduling so later frames skip this block while complete stays true.
			complete = true;
		
		}
	}
	void okFill(){		
		cameraa.SetActive (false);
		player.GetComponent<Rigidbody> ().isKinematic = false;
	}
}
