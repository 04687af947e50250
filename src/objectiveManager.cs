/*
 * Slides an objective panel in and out through two Animator bools and turns arrowRect to match.
 * Four seconds after Start, the panel goes out, the arrow turns to -90 degrees and TimeManagerC's
 * timer is unpaused. From then on, InOut flips between the two states.
 */
using UnityEngine;

public class objectiveManager : MonoBehaviour {
	public GameObject arrowRect;
    public Animator objectiveAnimator;
	// Use this for initialization
	void Start () {
         Invoke("boolSetter", 4f);
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void boolSetter(){
    objectiveAnimator.SetBool("in", false);
    objectiveAnimator.SetBool("out", true);
	
	arrowRect.transform.rotation = Quaternion.AngleAxis(-90f, new Vector3(0,0,1));
    TimeManagerC.isTimerPaused = false;
    }

    public void InOut()
    {
        // InOut toggles only when one bool is set and the other is not, and if both are equal it
        // changes nothing.
        if (!objectiveAnimator.GetBool("in") && objectiveAnimator.GetBool("out"))
        {
           	arrowRect.transform.rotation = Quaternion.AngleAxis(90f, new Vector3(0, 0, 1));
            objectiveAnimator.SetBool("in", true);
            objectiveAnimator.SetBool("out", false);
        }
        else if (!objectiveAnimator.GetBool("out") && objectiveAnimator.GetBool("in"))
        {		   
    	    arrowRect.transform.rotation = Quaternion.AngleAxis(-90f, new Vector3(0, 0, 1));
            objectiveAnimator.SetBool("out", true); 
            objectiveAnimator.SetBool("in", false);
        }
    }
}
