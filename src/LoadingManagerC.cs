/*
 * Loads the scene at build index levelIndex asynchronously and shows its progress on
 * loadingSlider. load holds activation back, but Update calls ActivateScene every frame, so the
 * scene switches as soon as loading ends. Past 0.8 progress, the text reads "Almost Ready".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LoadingManagerC : MonoBehaviour {
	public Text loadingText;
	public int levelIndex;
	public Slider loadingSlider;
	
	AsyncOperation asyncOper;
	// Use this for initialization
	void Start () {
		startLoading ();
	}
	public void startLoading(){
		StartCoroutine (load ());
	}
	IEnumerator load(){
		asyncOper = SceneManager.LoadSceneAsync (levelIndex);
		asyncOper.allowSceneActivation = false;
		
		yield return asyncOper;
	}
	void AlmostReady () {
		loadingText.text = "Almost Ready";
		
	}
	public void ActivateScene () {
		asyncOper.allowSceneActivation = true;
	}
	float num;
	// Update is called once per frame
	void Update () {
		loadingSlider.value = asyncOper.progress;
		if (asyncOper.progress > 0.8f) {
			AlmostReady ();
		}
		ActivateScene ();
	}
}
