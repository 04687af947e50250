using UnityEngine;

public class showHideObjects : MonoBehaviour {
	public GameObject[] hideObjects;
	public GameObject[] showOjbects;
	// Use this for initialization
	void Start () {
		// Hiding runs before showing, so an object in both lists ends up active.
		for (int i = 0; i <hideObjects.Length;i++){
			hideObjects [i].SetActive (false);
		}
		for (int x = 0; x <showOjbects.Length;x++){
			showOjbects [x].SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
