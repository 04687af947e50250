using UnityEngine;

public class waterManager : MonoBehaviour {
    public water myWater;

	// Use this for initialization
	void Start () {

        myWater = FindObjectOfType<water>();

	}
	
	// Update is called once per frame
	void Update () {
        // Repeats the lookup each frame until a water object exists.
        if (!myWater) {
            myWater = FindObjectOfType<water>();

        }
		
	}
    public void waterOnOff() {

        myWater.waterOnOff();
    }
}
