/*
 * Toggles a water effect: waterOnOff flips the static watering flag, shows or hides the particles,
 * and stops the button's Animator while water runs, restarting it when water stops. Start resets
 * the flag.
 */
using UnityEngine;

public class water : MonoBehaviour {
 public GameObject waterBtn;
 public static bool watering;
    public GameObject waterParticles;
	// Use this for initialization
	void Start () {

        watering = false;

	}
	
	// Update is called once per frame
	void Update () {
	}

    public void waterOnOff() {

        if (watering == false)
        {
            waterParticles.SetActive(true);
            watering = true;
            waterBtn.GetComponent<Animator>().enabled = false;

        }
        else if (watering == true) {
            waterParticles.SetActive(false);
            watering = false;
            waterBtn.GetComponent<Animator>().enabled = true;


        }
    }
}
