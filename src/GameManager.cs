/*
 * Runs one level's flow for the main scenes and exposes itself through the static instance. Awake
 * resets time, hides every menu and picks the objective by PlayerPositionManager.currentLevel, and
 * Start shows the objective panel, types it out and starts the music. Pause, time-up, failure and
 * completion each freeze play through Time.timeScale 0 and TimeManager.isTimerPaused, and may show
 * an ad. Completion also adds cash and writes the next level's unlock key to PlayerPrefs.
 * nextLevel advances the static level index and reloads through the loading scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
	public static GameManager instance;
	public GameSimStudio mGameSim;
	public AudioSource mAudioSource;
	public AudioClip bgMusic;

	public AudioClip levelCompleteSound;
	public TimeManager mTimeManager ;
	public PlayerPositionManager mPlayerPosManager ;
	public Text cashEarn;
	public GameObject pauseMenu, levelFailedMenu, levelCompleteMenu, timesUp, objectiveMenu;
	public Text objText;
	public string objective;
	public float speedText;

	void Awake ()
	{
		// Set in Awake so DestinationManager and others can reach GameManager.instance.
		instance = this;
		// Time.timeScale carries across scene loads, so a restart from a paused or failed state
		// would otherwise begin frozen.
		Time.timeScale = 1;	
		pauseMenu.SetActive (false);
		levelFailedMenu.SetActive (false);
		levelCompleteMenu.SetActive (false);
		objectiveMenu.SetActive (false);
		timesUp.SetActive (false);

		// Runs in Awake so objective is filled before AutoType reads it in Start.
		objectiveSetter (PlayerPositionManager.currentLevel);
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
		// Appends one character every speedText seconds; WaitForSeconds uses scaled time, so
		// typing stops while the game is paused.
		foreach (char letter in objective) {
			objText.text += letter;
	        
			yield return new WaitForSeconds (speedText);
		}
	}

	public void showObjectives ()
	{
		objectiveMenu.SetActive (true);
		TimeManager.isTimerPaused = true;
		// After three seconds hideObjective restarts the level timer; readForGame can do this
		// sooner.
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
		TimeManager.isTimerPaused = false;     
	}

	public void pauseGame ()
	{
		pauseMenu.SetActive (true);
		Time.timeScale = 0;
		TimeManager.isTimerPaused = true;
		// The ad call is skipped when Kaizen.Ads is not set.
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowGamePauseAd ();
		}
	}

	public void resumeGame ()
	{
		pauseMenu.SetActive (false);
		Time.timeScale = 1;	
		TimeManager.isTimerPaused = false;
	}

	public void restartGame ()
	{		
		Application.LoadLevel ("loading");
	}

	public void timesUpNow ()
	{		
		timesUp.SetActive (true);
		TimeManager.isTimerPaused = true;
		Time.timeScale = 0;
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowLevelFailedAd ();
		}
	}

	public void levelFailed ()
	{
		levelFailedMenu.SetActive (true);
		TimeManager.isTimerPaused = true;
		Time.timeScale = 0;
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowLevelFailedAd ();
		}
	}

	public void levelComplete ()
	{
		levelCompleteMenu.SetActive (true);
		cashEarned (PlayerPositionManager.currentLevel);
		unlockLevels (PlayerPositionManager.currentLevel);
		TimeManager.isTimerPaused = true;
		Time.timeScale = 0;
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
		// Levels 0 to 9 map straight to levelObjectives indices, so the array needs an entry at
		// the played index; any other level leaves objective at its inspector value.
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
		// Finishing level n writes the key named for level n + 2 counted from one, e.g. 0 sets
		// levelTwo. Level 9 has no case and writes nothing. LevelLockManager reads these same
		// keys, spelling included.
		switch (number) {
		case 0:
			PlayerPrefs.SetInt ("levelTwo", 1);
			break;
		case 1:
			PlayerPrefs.SetInt ("levelThere", 1);
			break;
		case 2:
			PlayerPrefs.SetInt ("levelFour", 1);
			break;
		case 3:
			PlayerPrefs.SetInt ("levelFive", 1);
			break;
		case 4:
			PlayerPrefs.SetInt ("levelSix", 1);
			break;
		case 5:
			PlayerPrefs.SetInt ("levelSeven", 1);
			break;
		case 6:
			PlayerPrefs.SetInt ("levelEight", 1);
			break;
		case 7:
			PlayerPrefs.SetInt ("levelNine", 1);
			break;
		case 8:
			PlayerPrefs.SetInt ("levelTen", 1);
			break;

		}
	}

	void cashEarned (int number)
	{
		// Adds a fixed reward to Kaizen.PLAYER_CASH, shows it and saves it: levels 0 to 6 pay 1000
		// times (level + 1), 7 pays 8000, 8 pays 10000 and 9 pays 12000. For example, with 500
		// cash, finishing level 2 gives 3500 and the text "Cash Earned 3500"; levels 7 to 9
		// instead show "Total Cash" followed directly by the number.
		switch (number) {
		case 0:
			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 1000);
			PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;
		case 1:
			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 2000);
			PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;
		case 2:
			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 3000);
			PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;
		case 3:
			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 4000);
			PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;
		case 4:
			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 5000);
			PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;
		case 5:
			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 6000);
			PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;
		case 6:
			cashEarn.text = "Cash Earned " + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 7000);
			PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;
		case 7:
			cashEarn.text = "Total Cash" + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 8000);
			PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;
		case 8:
			cashEarn.text = "Total Cash" + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 10000);
			PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;
		case 9:
			cashEarn.text = "Total Cash" + (Kaizen.PLAYER_CASH = Kaizen.PLAYER_CASH + 12000);
			PlayerPrefs.SetInt ("PLAYER_CASH", Kaizen.PLAYER_CASH);
			break;
		}

	}

	public void nextLevel ()
	{
		mTimeManager.setPlayerCash ();
		levelCompleteMenu.SetActive (false); 
		Time.timeScale = 1;
		unlockLevels (PlayerPositionManager.currentLevel);

		// currentLevel is static, so the incremented value survives the load and is read by the
		// next scene's objectiveSetter and PlayerPositionManager.
		PlayerPositionManager.currentLevel = PlayerPositionManager.currentLevel + 1;
		Application.LoadLevel ("loading");
	}

	public void backToMain ()
	{
		// Loads by build index 1, not by name, so it depends on build order.
		Application.LoadLevel (1);
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowBackToMainAd ();
		}
	} 
}
