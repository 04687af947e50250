/*
 * Loads whichever scene a UI event names, and the three public methods differ only in name.
 */
using UnityEngine;

public class MODE_MANAGER : MonoBehaviour {

	void Start () {
	
	}

	public void farmingMode(string farming_level_selection)
	{
		Application.LoadLevel(farming_level_selection);
	}

	public void cattleMode(string cattle_level_selection)
	{
		Application.LoadLevel(cattle_level_selection);
	}

	public void backToMainMenu(string sceneName)
	{
		Application.LoadLevel(sceneName);
	}
}
