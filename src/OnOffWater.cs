/*
 * Each water10 call flips the water object and the static waterOnOff flag together, and both start
 * off in Start.
 */
using UnityEngine;

public class OnOffWater : MonoBehaviour {
	public GameObject water;
	public static bool waterOnOff;
	void Start () {
		waterOnOff = false;
		water.SetActive(false);
	}
	
	public void water10(){
		if (waterOnOff == false) {
						water.SetActive (true); 
						waterOnOff = true;
				}else if (waterOnOff == true) {
			water.SetActive(false);
			waterOnOff = false;
		}
	}
}
