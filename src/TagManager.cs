using UnityEngine;

public class TagManager : MonoBehaviour {

    public GameObject mainCar;

    // Use this for initialization
    void Start () {
        // Both tags must exist in the project's tag list; "null" is a literal tag name.
        transform.tag = "Player";
        mainCar.transform.tag = "null";

	}
	
	// Update is called once per frame
	void Update () {
		
        
	}
}
