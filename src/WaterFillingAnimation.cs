/*
 * Plays a one-shot water effect: Start hides the car camera and UI and shows particles, then after
 * time seconds endAnimation restores them and destroys this object.
 */
using UnityEngine;

public class WaterFillingAnimation : MonoBehaviour {
    public GameObject carCam;
    public GameObject UI;
    public GameObject waterParticles;
    public float time;
    // Use this for initialization
    void Start () {

        carCam.SetActive(false);
        UI.SetActive(false);
        waterParticles.SetActive(true);
        Invoke("endAnimation", time);

	}
    void endAnimation() {
        
        carCam.SetActive(true);
        UI.SetActive(true);
        waterParticles.SetActive(false);
        Destroy(transform.gameObject);
    }
}
