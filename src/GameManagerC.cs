/*
 * Runs one level's flow for the C scenes in the same order as GameManager. Awake hides menus and
 * picks the objective, Start shows and types it and plays music, and each end state freezes play
 * with Time.timeScale 0 and may show an ad. Every menu state also lowers RcCCanvas's sorting
 * order, and resumeGame raises it back to 1. Completion writes only the unlock key; unlike
 * GameManager, no cash is added here.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Variant for the "C" scenes. It reads PlayerPositionManagerC, saves keys with a "C" suffix and
/// pauses the cattle timer through TimeManagerC.isTimerPaused.
/// </summary>
public class GameManagerC : MonoBehaviour
{
	public Canvas RcCCanvas;
	public static GameManagerC instance;
	public GameSimStudioC mGameSim;
	public AudioSource mAudioSource;
	public AudioClip bgMusic;

	public AudioClip levelCompleteSound;
	public TimeManagerC mTimeManager ;
	public PlayerPositionManagerC mPlayerPosManager ;
	public Text cashEarn;
	public GameObject pauseMenu, levelFailedMenu, levelCompleteMenu, timesUp, objectiveMenu;
	public Text objText;
	public string objective;
	public float speedText;

	void Awake ()
	{
		// Set in Awake so other scripts can use GameManagerC.instance from their Start.
		instance = this;
		Time.timeScale = 1;	
		pauseMenu.SetActive (false);
		levelFailedMenu.SetActive (false);
		levelCompleteMenu.SetActive (false);
		objectiveMenu.SetActive (false);
		timesUp.SetActive (false);

		// Reads the C variant's static level, not PlayerPositionManager.currentLevel.
		objectiveSetter (PlayerPositionManagerC.currentLevel);
	}

	void Start ()
	{		
		showObjectives ();
		StartCoroutine (AutoType ());
		mAudioSource.clip = bgMusic;
		mAudioSource.Play ();
	}

	IEnumerator AutoType ()
	{
		foreach (char letter in objective) {
			objText.text += letter;
	        
			yield return new WaitForSeconds (speedText);
		}
	}

	public void showObjectives ()
	{
		objectiveMenu.SetActive (true);
		TimeManagerC.isTimerPaused = true;
		// Uses scaled time; three seconds later hideObjective resumes the timer.
		Invoke ("hideObjective", 3f);
	}

	public void readForGame ()
	{
		Time.timeScale = 1f;
		hideObjective ();	
		Debug.Log ("end");
	}

	public void hideObjective ()
	{      
		Time.timeScale = 1f;        
		TimeManagerC.isTimerPaused = false;     
	}

	public void pauseGame ()
	{
		pauseMenu.SetActive (true);
		// Sorting order -1 draws this canvas behind canvases with a higher order, so the menu is
		// not covered by it; resumeGame restores 1.
		RcCCanvas.sortingOrder = -1;
		Time.timeScale = 0;
		TimeManagerC.isTimerPaused = true;
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowGamePauseAd ();
		}
	}

	public void resumeGame ()
	{
		pauseMenu.SetActive (false);
		RcCCanvas.sortingOrder = 1;
		Time.timeScale = 1;	
		TimeManagerC.isTimerPaused = false;
	}

	public void restartGame ()
	{		
		// Reloads through loadingC with currentLevel unchanged, so the same level starts again.
		Application.LoadLevel ("loadingC");
	}

	public void timesUpNow ()
	{
		RcCCanvas.sortingOrder = -1;
		timesUp.SetActive (true);
		TimeManagerC.isTimerPaused = true;
		Time.timeScale = 0;
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowLevelFailedAd ();
		}
	}

	public void levelFailed ()
	{
		RcCCanvas.sortingOrder = -1;
		levelFailedMenu.SetActive (true);
		TimeManagerC.isTimerPaused = true;
		Time.timeScale = 0;
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowLevelFailedAd ();
		}
	}

	public void levelComplete ()
	{
		RcCCanvas.sortingOrder = -1;
		levelCompleteMenu.SetActive (true);
		unlockLevels (PlayerPositionManagerC.currentLevel);
		Time.timeScale = 0;
		TimeManagerC.isTimerPaused = true;
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowLevelCompleteAd ();
		}
	}

	public void playLevelCompleteSounds ()
	{
		mAudioSource.clip = levelCompleteSound;
		mAudioSource.Play ();
	}

	void objectiveSetter (int number)
	{
		// Levels 0 to 9 index levelObjectives directly; other values keep the inspector text.
		switch (number) {
		case 0:
			objective = mGameSim.levelObjectives [0].ToString ();
			break;
		case 1:
			objective = mGameSim.levelObjectives [1].ToString ();
			break;
		case 2:
			objective = mGameSim.levelObjectives [2].ToString ();
			break;
		case 3:
			objective = mGameSim.levelObjectives [3].ToString ();
			break;
		case 4:
			objective = mGameSim.levelObjectives [4].ToString ();
			break;
		case 5:
			objective = mGameSim.levelObjectives [5].ToString ();
			break;
		case 6:
			objective = mGameSim.levelObjectives [6].ToString ();
			break;
		case 7:
			objective = mGameSim.levelObjectives [7].ToString ();
			break;
		case 8:
			objective = mGameSim.levelObjectives [8].ToString ();
			break;
		case 9:
			objective = mGameSim.levelObjectives [9].ToString ();
			break;
		}
	}

	void unlockLevels (int number)
	{
		// Same mapping as GameManager but with a C suffix, so both modes keep separate progress:
		// level 0 unlocks levelTwoC, and level 9 writes nothing.
		switch (number) {
		case 0:
			PlayerPrefs.SetInt ("levelTwoC", 1);
			break;
		case 1:
			PlayerPrefs.SetInt ("levelThereC", 1);
			break;
		case 2:
			PlayerPrefs.SetInt ("levelFourC", 1);
			break;
		case 3:
			PlayerPrefs.SetInt ("levelFiveC", 1);
			break;
		case 4:
			PlayerPrefs.SetInt ("levelSixC", 1);
			break;
		case 5:
			PlayerPrefs.SetInt ("levelSevenC", 1);
			break;
		case 6:
			PlayerPrefs.SetInt ("levelEightC", 1);
			break;
		case 7:
			PlayerPrefs.SetInt ("levelNineC", 1);
			break;
		case 8:
			PlayerPrefs.SetInt ("levelTenC", 1);
			break;

		}
	}

	public void nextLevel ()
	{
		mTimeManager.setPlayerCash ();
		levelCompleteMenu.SetActive (false); 
		Time.timeScale = 1;
		unlockLevels (PlayerPositionManagerC.currentLevel);

		// The static index survives the scene load, so the next C scene reads the advanced level.
		PlayerPositionManagerC.currentLevel = PlayerPositionManagerC.currentLevel + 1;
		Application.LoadLevel ("loadingC");
	}

	public void backToMain ()
	{
		RcCCanvas.sortingOrder = -1;
		// Loads build index 1, the same target as GameManager.backToMain.
		Application.LoadLevel (1);
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowBackToMainAd ();
		}
	} 
}
