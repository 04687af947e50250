using UnityEngine;

public class one : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Logs once when this component starts and does nothing else.
		Debug.Log ("one");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
