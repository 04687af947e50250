/*
 * Ends a level when an object with the configured tag reaches this destination. Entering the
 * trigger switches cameras, shows fireworks and plays the win sound at once, then freezes that
 * object's Rigidbody after one second and calls GameManager.levelComplete after seven. A solid
 * collision with the tag calls levelComplete immediately.
 */
using UnityEngine;

public class DestinationManager : MonoBehaviour
{

	Rigidbody playerRigidbody;
	public GameObject fireWorks;
	public GameObject carCamra, DestinationCamra;
	public string Tag;
    
	void Awake ()
	{
		fireWorks.SetActive (false);	
		DestinationCamra.SetActive (false);
	}

	// Use this for initialization
	void Start ()
	{

	}

	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.CompareTag (Tag)) {
			Debug.Log ("inside the CollsionEnter" + col.gameObject.name);
			GameManager.instance.levelComplete ();
		
		} else {
			return;
		}
	}

	void gameComplete ()
	{
		GameManager.instance.levelComplete ();
	}

	void showFireWorks ()
	{		
		DestinationCamra.SetActive (true);	
		carCamra.SetActive (false);
		fireWorks.SetActive (true);
		GameManager.instance.playLevelCompleteSounds ();
	}

	void stopTheTruck ()
	{
		playerRigidbody.isKinematic = true;
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.CompareTag (Tag)) {
			Debug.Log ("inside the triggerEnter" + col.gameObject.name);
			playerRigidbody = col.gameObject.transform.GetComponent <Rigidbody> ();
			// Invoke delays use scaled time, so these calls wait while Time.timeScale is 0.
			Invoke ("stopTheTruck", 1f);
			Invoke ("gameComplete", 7f);
			showFireWorks ();		
			
		} else {
			return;
		}
	}
}
