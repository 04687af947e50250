using UnityEngine;

public class lookatt : MonoBehaviour {
    public GameObject destination;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns to face destination every frame, so destination must be assigned.
		transform.LookAt (destination.transform);
	}
}
