/*
 * Drives the level select screen. Awake reads the nine unlock keys that GameManager writes, and
 * Start copies them into levelLocks, disables or opens the matching buttons, then may show an ad.
 * A rewarded video watched to the end unlocks the next level and reloads the scene so the buttons
 * refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class LevelLockManager : MonoBehaviour
{
	private int levelTwo, levelThere, levelFour, levelFive, levelSix, levelSeven, levelEight, levelNine, levelTen;
	public Scrollbar moveSlider;
	public GameObject[] buttons;
	int howManyUnlockedlevels;
	/// <summary>
	/// Index i holds the flag for buttons[i], which is the level named i + 2 in the keys; buttons
	/// needs at least nine entries.
	/// </summary>
	int[] levelLocks = new int[9];
	public float moveValue = 0.01f;
	void Awake ()
	{
		levelTwo = PlayerPrefs.GetInt ("levelTwo");
		levelThere = PlayerPrefs.GetInt ("levelThere");
		levelFour = PlayerPrefs.GetInt ("levelFour");
		levelFive = PlayerPrefs.GetInt ("levelFive");
		levelSix = PlayerPrefs.GetInt ("levelSix");
		levelSeven = PlayerPrefs.GetInt ("levelSeven");
		levelEight = PlayerPrefs.GetInt ("levelEight");
		levelNine = PlayerPrefs.GetInt ("levelNine");
		levelTen = PlayerPrefs.GetInt ("levelTen");
	}

	void Start ()
	{
		levelLocks [0] = levelTwo;
		levelLocks [1] = levelThere;
		levelLocks [2] = levelFour;
		levelLocks [3] = levelFive;
		levelLocks [4] = levelSix;
		levelLocks [5] = levelSeven;
		levelLocks [6] = levelEight;
		levelLocks [7] = levelNine;
		levelLocks [8] = levelTen;
		lockUnlock ();

		if (Kaizen.Ads) {
			if (!Advertisement.isInitialized) {
				Advertisement.Initialize (Kaizen.Ads.UnityID);
			}
			Kaizen.Ads.ShowLevelCompleteAd ();
		}
	}

	void lockUnlock ()
	{	
		for (int i = 0; i < levelLocks.Length; i++) {
			int num = levelLocks [i];
			// A key never written reads as 0, so that level stays locked.
			if (num == 0) {
				Debug.Log ("value of num is now  " + num);
				buttons [i].transform.GetComponent <Button> ().interactable = false;
			} else { 
				// Unlocked buttons stay interactable and lose their second child; the count feeds
				// the rewarded-video unlock.
				Destroy (buttons [i].transform.GetChild (1).gameObject);		
				howManyUnlockedlevels++;
			}
		}
	}

	public void startLevel (int levelNumber)
	{
		// Sets the static index that the level scene reads, then goes through the loading scene.
		PlayerPositionManager.currentLevel = levelNumber;
		Application.LoadLevel ("loading");
	}

	public void backToMain ()
	{
		Application.LoadLevel ("startMenu");
	}

	public void backToShop ()
	{		
		Application.LoadLevel (Application.loadedLevel - 1);
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowBackToMainAd ();
		}
	}

	void unlockLevels (int number)
	{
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
		// Reloading reruns Awake and Start, so the buttons reflect the new key.
		Application.LoadLevel (Application.loadedLevel);
		
	}

	public void ShowRewardedVideo ()
	{
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		}

	}

	private void HandleShowResult (ShowResult result)
	{
		Debug.Log ("Reward");
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			// The count of unlocked levels is used as the next key's index. With levelTwo and
			// levelThere set, the count is 2 and case 2 sets levelFour. With all nine set, nothing
			// is written but the scene still reloads.
			unlockLevels (howManyUnlockedlevels);
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}

	public void showRewaredVideoCoins ()
	{
		if (Kaizen.Ads) {
			Kaizen.Ads.ShowRewardBasedVideo ();
		}
	}

	public void moveLeft ()
	{
		// Each press moves the scrollbar by moveValue, 0.01 by default, within the Scrollbar's 0
		// to 1 range.
		moveSlider.value += moveValue;
	}

	public void moveRight ()
	{
		moveSlider.value -= moveValue;

	}
}
