using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class sowerManager : MonoBehaviour {
	public sower mySower;
	// Use this for initialization
	void Start () {
		mySower = FindObjectOfType<sower> ();
	}

	// Update is called once per frame
	void Update () {
		// Searches every frame until a sower exists, e.g. one spawned after Start.
		if (mySower == null) {
			mySower = FindObjectOfType<sower> ();
		}
	}

	public void SowerManaage(){
		
		mySower.sowerOnOff();
	}

}
