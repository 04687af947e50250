using UnityEngine;

public class PlayerPositionManagerC : MonoBehaviour 
{
	public GameManagerC mGameManager;
	public GameObject[] playerPositions, levelItems;
	public GameObject levelCompleteTest, nextBtn;

	/// <summary>
	/// Static, so the level persists across scene loads.
	/// </summary>
	public static int currentLevel;

	public int num;
	public bool testing;
	// Use this for initialization

	void Awake ()
	{	
		// Runs in Awake so the test level is set before Start reads it.
		if(testing)
		{
			currentLevel = num;
		}
	}

	void Start () 
	{
		showHideLevelItems(currentLevel);

		//change the case of level_complete screen according to the current level
		if(currentLevel == 9)
		{
			levelCompleteTest.SetActive(true);
			nextBtn.SetActive(false);
		}else
		{
			levelCompleteTest.SetActive(false);
			nextBtn.SetActive(true);
		}
	}

	void showHideLevelItems(int num)
	{
		// A level outside the array's range leaves every item destroyed.
		for(int i = 0; i < levelItems.Length; i++)
		{
			//if the level_Num == i show the level_items of this respective level else destroy others
			if(i == num){
				levelItems[i].SetActive(true);
			}else
			{
				Destroy(levelItems[i]);
			}
		}
	}
}
