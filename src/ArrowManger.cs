/*
 * Turns this object toward the object tagged Destination, looking it up until found.
 */
using UnityEngine;

public class ArrowManger : MonoBehaviour {
	private Transform checkPoint;
	void Start () {
	    
	}

	void Update () {
		if(checkPoint){
			transform.LookAt (checkPoint);
		} else {
			checkPoint = GameObject.FindGameObjectWithTag ("Destination").transform;
		}
	}
}
