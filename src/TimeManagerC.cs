/*
 * Counts a level down: Awake loads the current level's limit into static maxTime and keeps a copy,
 * and Update subtracts frame time while static isTimerPaused is false, shows hours:minutes:seconds
 * and reports zero to the game manager. updatePlayerCash adds to the shared cash total and saves
 * it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TimeManagerC : MonoBehaviour
{

    public static bool isTimerPaused = true;
    public static float maxTime = 120f;
    public GameSimStudioC mGameSim;
    public GameManagerC mGameManager;
    public Text timeText;
    string str;
    float levelTime;

    void Awake()
    {
        maxTime = mGameSim.levelTimes[PlayerPositionManagerC.currentLevel];
        levelTime = maxTime;
    }
    // Use this for initialization
    void Start()
    {

    }

    public void updatePlayerCash(int cashEarnd)
    {
        Kaizen.PLAYER_CASH += cashEarnd;
        PlayerPrefs.SetInt("PLAYER_CASH", Kaizen.PLAYER_CASH);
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

    public int givingStars()
    {
        int numberOfStars = 0;
        // Stars come from time left against the starting limit: with 120 seconds, over 60 left
        // gives 3, over 20 gives 2, and anything else gives 1.
        if (maxTime > (levelTime / 2))
        {
            numberOfStars = 3;
        }
        else if (maxTime <= (levelTime / 2) && maxTime > 20f)
        {
            numberOfStars = 2;
        }
        else
        {
            numberOfStars = 1;
        }

        return numberOfStars;
    }

    string timeFormater(float time)
    {
        TimeSpan t = TimeSpan.FromSeconds(time);
        str = string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
        return str;
    }
}
