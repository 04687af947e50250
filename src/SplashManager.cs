using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashManager : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		// Invoke runs on scaled time and would never fire at a timeScale of 0.
		Time.timeScale = 1f;
		// The menu loads after 4 s of scaled time.
		Invoke ("startGame", 4.0f);
	}

	void startGame ()
	{
		SceneManager.LoadScene ("startMenu");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
