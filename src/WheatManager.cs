/*
 * Shows wheat progress on a slider: one second after Start, the static counter (raised elsewhere)
 * becomes the slider maximum, and each checkForLevelComplete call advances the slider, plays three
 * particles and ends the level once the counter reaches zero or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class WheatManager : MonoBehaviour {

    public ParticleSystem WheatParticle;
    public ParticleSystem wheatpartile2;
    public ParticleSystem wheatParticle3;

    public Slider fieldSlider;
    public Image sliderIcon;
    public Sprite icon;

    private GameManager mGameManager;

    public static int WHEAT_COUNTER = 0;

    public int testing;
    private int MaxCounter;

    void Awake () {
        // The counter is static, so it is reset here or it would carry over between scenes.
        WHEAT_COUNTER = 0;

        mGameManager = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update () {
        testing = WHEAT_COUNTER;
	}

    void Start () {
        // The delay lets other objects raise the counter before it is captured.
        Invoke("totalCounter", 1f);
    }

    void totalCounter () {
        MaxCounter = WHEAT_COUNTER;
        fieldSlider.gameObject.SetActive(true);
        fieldSlider.maxValue = MaxCounter;
        sliderIcon.sprite = icon;
    }

    public void checkForLevelComplete () {
        fieldSlider.value += 1;
        WheatParticle.Play();
        wheatpartile2.Play();
        wheatParticle3.Play();
        if (WHEAT_COUNTER <= 0) {
            mGameManager.levelComplete();
        }
    }

}
