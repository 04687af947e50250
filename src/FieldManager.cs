/*
 * Counts field hits on a slider that runs from 0 to maxHits, and completes the level through the
 * scene's GameManager once the count is full.
 */
using UnityEngine;
using UnityEngine.UI;

public class FieldManager : MonoBehaviour
{
    private int TOTAL_HITS;
    public int maxHits;
    public Slider feildSlider;
    public Image sliderIcon;
    public Sprite iconSprite;
    private bool isCalledOnce;
    private GameManager mGameManager;

    private void Awake()
    {
        TOTAL_HITS = 0;
        feildSlider.maxValue = maxHits;
        feildSlider.value = TOTAL_HITS;

        mGameManager = FindObjectOfType<GameManager>();

        isCalledOnce = false;
        sliderIcon.sprite = iconSprite;
        feildSlider.gameObject.SetActive(true);
    }

    public void updateFeildManager()
    {
        // The count stops at maxHits, and the call after that triggers completion. With maxHits 3,
        // the fourth call completes the level, and isCalledOnce stops later calls from repeating
        // it.
        if (TOTAL_HITS >= maxHits)
        {
            if (!isCalledOnce)
            {
                isCalledOnce = true;
                mGameManager.levelComplete();
            }
        }
        else
        {
            TOTAL_HITS++;
            feildSlider.value = TOTAL_HITS;
        }
    }
}
