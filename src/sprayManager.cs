using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class sprayManager : MonoBehaviour {
	public spray mySpray;
	// Use this for initialization
	void Start () {
		mySpray = FindObjectOfType<spray> ();
	}

	// Update is called once per frame
	void Update () {
		// Searches every frame until a spray object appears in the scene.
		if (mySpray == null) {
			mySpray = FindObjectOfType<spray> ();
		}
	}

	public void sprayOnOff(){
		
		mySpray.sprayOnOff();
	}

}
