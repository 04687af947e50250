/*
 * Counts the current level's time down: Awake reads its limit from mGameSim.levelTimes by
 * PlayerPositionManager.currentLevel, so mGameSim must be set before it runs, and each unpaused
 * Update subtracts the scaled frame time, shows it as hours:minutes:seconds and, at zero or below,
 * calls mGameManager.timesUpNow.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TimeManager : MonoBehaviour
{

    public static bool isTimerPaused = true;
    public static float maxTime = 120f;
    public GameSimStudio mGameSim;
    public GameManager mGameManager;
    public Text timeText;
    string str;

    void Awake()
    {
        // maxTime counts down the seconds remaining in the current farming level.
        maxTime = mGameSim.levelTimes[PlayerPositionManager.currentLevel];
    }

    public void setPlayerCash()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!isTimerPaused)
        {
            maxTime -= Time.deltaTime;
            timeText.text = timeFormater(maxTime);

            if (maxTime <= 0)
            {
                mGameManager.timesUpNow();
                timeText.text = "Time's UP";
            }
        }
    }

    string timeFormater(float time)
    {
        // For example, 125.4 s gives 00:02:05, because Seconds drops the fraction.
        TimeSpan t = TimeSpan.FromSeconds(time);
        str = string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
        return str;
    }
}
