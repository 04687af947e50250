using UnityEngine;

public class milkWaterLevel : MonoBehaviour {
    public GameObject rccCamera;
    public GameObject player;
	// Use this for initialization
	void Start () {

        // The camera target is set before the camera object is enabled.
        rccCamera.GetComponent<RCC_Camera>().playerCar = player.transform;
        rccCamera.SetActive(true);

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
