/*
 * On contact with the Player-tagged object, swaps the third-person object for the first-person one
 * and reveals the milk cube and back button.
 */
using UnityEngine;

public class playerHit : MonoBehaviour {

	public GameObject firstPerson;

	public GameObject thirdPerson;

	public GameObject milkCube;

	public GameObject fpsBackBtn;

	// Use this for initialization
	void Start () {
	
	milkCube.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider col){
	
		if (col.gameObject.tag == "Player") {
						fpsBackBtn.SetActive(true);

			firstPerson.SetActive (true);

			thirdPerson.SetActive (false);

			milkCube.SetActive(true);

			// Deactivating itself stops further triggers.
			gameObject.SetActive (false);
				}
	}
}
