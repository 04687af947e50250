/*
 * Loads the scene at levelIndex in the background, shows its progress on a slider, and lets it
 * activate once progress passes 0.8.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingManager : MonoBehaviour
{
	public Text loadingText;
	public int levelIndex;
	public Slider loadingSlider ;
	AsyncOperation asyncOper;
	float num;

	void Start ()
	{			
		startLoading ();
	}

	public void startLoading ()
	{		
		StartCoroutine (load ());	
	}

	IEnumerator load ()
	{		
		asyncOper = SceneManager.LoadSceneAsync (levelIndex);
		// While activation is held, Unity stops progress at 0.9, so the 0.8 check in Update can be
		// reached.
		asyncOper.allowSceneActivation = false;				
		yield return asyncOper;	
	}

	void AlmostReady ()
	{
		loadingText.text = "Almost Ready";
	}

	public void ActivateScene ()
	{
		asyncOper.allowSceneActivation = true;
	}

	void Update ()
	{
		loadingSlider.value = asyncOper.progress;
		Debug.Log (asyncOper.progress);
		if (asyncOper.progress > 0.8f) {
			AlmostReady ();				
			ActivateScene ();
		}
	}
}
