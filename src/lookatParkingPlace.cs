using UnityEngine;
using SWS;
public class lookatParkingPlace : MonoBehaviour {
	public GameObject[] looked;
	public splineMove mySpline;
	public float secondSpeed;
	public float changeTransformTime;
	int i = 0;
	// Use this for initialization
	void Start () {
		// After changeTransformTime seconds it looks at looked[1] instead of looked[0] and changes
		// the spline speed, so looked needs two entries.
		Invoke ("secondTransform",changeTransformTime);
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (looked[i].transform);
	}

	void secondTransform(){
		i = 1;
		mySpline.speed = secondSpeed;
	}
}
