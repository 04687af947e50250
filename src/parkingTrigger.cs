using UnityEngine;

public class parkingTrigger : MonoBehaviour {
	public bool triggered;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// True only while a Player collider is inside, and cleared on exit.
	/// </summary>
	void OnTriggerStay(Collider col){
		if (col.gameObject.tag == "Player") {
			triggered = true;
			}
	}

	void OnTriggerExit(Collider col){
		if (col.gameObject.tag == "Player") {
			triggered = false;
		}
	}
}
