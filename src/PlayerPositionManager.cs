/*
 * Prepares a level scene from the static currentLevel. Awake may override that level for testing
 * and clears four static flags. Start keeps only that level's item object, and on level 9 shows
 * levelCompleteTest in place of the next button.
 */
using UnityEngine;


public class PlayerPositionManager : MonoBehaviour
{

	public GameManager mGameManager;
	public GameObject nextBtn;
	public GameObject[] playerPositions;
	public GameObject[] levelItems;
	public static int currentLevel;
	public GameObject levelCompleteTest;
	public int num;
	public bool testing;

	void Awake ()
	{	
		if (testing) {
			// currentLevel is static and shared with GameManager and LevelLockManager, so this
			// override reaches them too.
			currentLevel = num;
		}
		hul.hulBool = false;
		sower.sowerBool = false;
		water.watering = false;
		spray.spraying = false;
	}

	void Start ()
	{
		showHideLevelItems (currentLevel);
		if (currentLevel == 9) {
			levelCompleteTest.SetActive (true);
			nextBtn.SetActive (false);
		} else {
			levelCompleteTest.SetActive (false);
			nextBtn.SetActive (true);
		}
	}
	
	void showHideLevelItems (int num)
	{		
		for (int i = 0; i < levelItems.Length; i++) {

			if (i == num) {
				levelItems [i].SetActive (true);	
			} else {
				Destroy (levelItems [i]);
			}
		}
	}
}
