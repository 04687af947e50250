using UnityEngine;

public class levelfailWater : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any collider tagged Player entering this trigger fails the level at once.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			GameManagerC.instance.levelFailed ();
		}
	}
}
