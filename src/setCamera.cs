using UnityEngine;

public class setCamera : MonoBehaviour {

	public GameObject lookToplayer;
	public RCC_Camera mRCC_Camera;
	// Use this for initialization
	void Start () {
		// Set once at start; RCC_Camera then follows this object's transform.
		mRCC_Camera.playerCar = lookToplayer.transform;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
