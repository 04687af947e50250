using UnityEngine;

public class two : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Logs once on start, showing this object became active.
        Debug.Log("two");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
