/*
 * Drives the cattle level-select screen. Awake reads nine saved unlock flags, Start copies them
 * into levelLocks in button order, and lockUnlock disables locked buttons while counting unlocked
 * ones. A fully watched rewarded video saves the next flag by that count and reloads the scene so
 * the flags are read again. The other handlers start a level, leave the screen, show ads or scroll
 * the list.
 */
using UnityEngine;
using UnityEngine.UI;


public class LevelLockManagerCattle : MonoBehaviour {

	private int levelTwo;
	private int levelThere;
	private int levelFour;
	private int levelFive;
	private int levelSix;
	private int levelSeven;
	private int levelEight;
	private int levelNine;
	private int levelTen;
	public Scrollbar moveSlider;
	public GameObject[] buttons;

	public float moveValue =0.01f;

	/// <summary>
	/// Counts the nonzero flags, and unlockLevels uses the count as the index of the next level to
	/// unlock.
	/// </summary>
	private int howManyUnlockedlevels = 0;

	/// <summary>
	/// Index i holds the flag for buttons[i], and index 0 is the second level, so the first level
	/// has no entry.
	/// </summary>
	int[] levelLocks = new int[9];

	void Awake () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so a level never saved reads as locked.
		levelTwo = PlayerPrefs.GetInt("levelTwoC");
		levelThere = PlayerPrefs.GetInt("levelThereC");
		levelFour = PlayerPrefs.GetInt("levelFourC");
		levelFive = PlayerPrefs.GetInt("levelFiveC");
		levelSix = PlayerPrefs.GetInt("levelSixC");
		levelSeven = PlayerPrefs.GetInt("levelSevenC");
		levelEight = PlayerPrefs.GetInt("levelEightC");
		levelNine = PlayerPrefs.GetInt("levelNineC");
		levelTen = PlayerPrefs.GetInt("levelTenC");
	}

	// Use this for initialization
	void Start () {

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

		if (Zalrevio.Ads)
		{
			// Initializes Unity Ads only if it is not yet initialized, before the level-complete
			// ad is shown.
			if (!UnityEngine.Advertisements.Advertisement.isInitialized)
				UnityEngine.Advertisements.Advertisement.Initialize(Zalrevio.Ads.UnityID);
			Zalrevio.Ads.ShowLevelCompleteAd();
		}

	}


	void lockUnlock(){
		// buttons needs at least nine entries, matched by index to levelLocks.
		for (int i = 0; i < levelLocks.Length; i++) {
			int num = levelLocks [i];
			if (num == 0) {
				Debug.Log("value of num is now  " + num);
				buttons [i].transform.GetComponent<Button> ().interactable = false;
			} else {
				// An unlocked button loses its child at index 1, so each such button needs at
				// least two children.
				Destroy(buttons [i].transform.GetChild(1).gameObject);
				howManyUnlockedlevels++;
			}
		}
	}
	public void startLevel(int levelNumber){
		// The level number is kept in a static field, which outlives the scene change to
		// "loadingC".
		PlayerPositionManagerC.currentLevel = levelNumber;
		Application.LoadLevel ("loadingC");
	}

	public void backToMain(){
		// Scenes are chosen relative to this one's build index: two back here, one back in
		// backToShop.
		Application.LoadLevel (Application.loadedLevel - 2);
	}
	public void backToShop(){
		Application.LoadLevel (Application.loadedLevel - 1);
		
		if (Zalrevio.Ads)
		{
			Zalrevio.Ads.ShowBackToMainAd();
		}
	}

	void unlockLevels(int number){
		// The count picks the key, not a chosen level. With two flags set, number is 2 and
		// levelFourC is written. A count of 9 matches no case, so the scene only reloads.
		switch(number){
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


		// Reloading runs Awake again, so the new flag is read and the buttons are rebuilt.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void ShowRewardedVideo()
	{
		if (UnityEngine.Advertisements.Advertisement.IsReady("rewardedVideo"))
		{
			var options = new UnityEngine.Advertisements.ShowOptions { resultCallback = HandleShowResult };
			UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
		}
	}
	
	private void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
	{
		Debug.Log ("Reward");
		switch (result)
		{
		case UnityEngine.Advertisements.ShowResult.Finished:
			Debug.Log("The ad was successfully shown.");
			// Only a fully watched ad unlocks a level, while skipped or failed results only log.
			unlockLevels(howManyUnlockedlevels);
			break;
		case UnityEngine.Advertisements.ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case UnityEngine.Advertisements.ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}

	public void showRewaredVideoCoins(){
		if (Zalrevio.Ads)
		{
			Zalrevio.Ads.ShowRewardBasedVideo();
		}
	}

	public void moveLeft(){
		// moveLeft raises the scrollbar value and moveRight lowers it, each by moveValue.
		moveSlider.value += moveValue;
	}

	public void moveRight(){
		moveSlider.value -= moveValue;
	}
}
