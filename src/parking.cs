/*
 * Completes a parking level once the player is inside all four parkingTrigger zones at the same
 * time. It then freezes the player body, shows activeCompleteStufs, and runs levelComplete after
 * completeTime seconds.
 */
using UnityEngine;

public class parking : MonoBehaviour {
	public parkingTrigger[] allTriggers;
	public bool complete;
	public GameObject activeCompleteStufs;
    public float completeTime;
    public GameObject player;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// The check reads only the first four triggers, and complete stops it from firing again on
	// later frames.
	if(allTriggers[0].triggered && allTriggers[1].triggered && allTriggers[2].triggered && allTriggers[3].triggered && complete == false){
       Invoke ("competeLevel",completeTime);
        player.GetComponent<Rigidbody>().isKinematic = true;
        activeCompleteStufs.SetActive(true);
        complete = true;
      }
	}
	void competeLevel(){
		GameManager.instance.levelComplete();
	}
}
