/*
 * When a collider tagged t enters this trigger, joins the trailer to the joint, reframes the
 * camera and swaps the arrows.
 */
using UnityEngine;

public class attachTheTrailer : MonoBehaviour {
	public ConfigurableJoint TrailerJoint;
	public Rigidbody trailerBody;
	public RCC_Camera RccCamera;
	public float height;
	public float distance;
	public GameObject arrow;
	public GameObject directionalArrow;

	public bool attach;
	
	void Start () {
		
	}
	
	
	void Update () {	
	}


	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "t"){
			// Setting the joint's connected body makes the physics engine tow the trailer.
			TrailerJoint.connectedBody = trailerBody;
			RccCamera.TPSDistance = distance;
			RccCamera.TPSHeight = height;
			Destroy (arrow);
			directionalArrow.SetActive (true);
			attach = true;
			Debug.Log ("ho gya");
		}
	}
}
