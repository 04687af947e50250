using UnityEngine;

public class ShowSkids : MonoBehaviour {

	// Script Usage
	public RCC_Skidmarks skidmarks;
	public bool startDraw;
	public WheelCollider wheelCollider;
	private int lastSkidmark = -1;

	public Rigidbody rigid;
	private float wheelSlipAmountSideways;
	private float wheelSlipAmountForward;
	private float totalSlip;

	void Awake() {}

	// Use this for initialization
	void Start () {
	
	}

	void FixedUpdate() {
		if (startDraw) {
			SkidMarks ();
		}
	}

	void SkidMarks(){
		WheelHit GroundHit;
		bool grounded = wheelCollider.GetGroundHit(out GroundHit);

		wheelSlipAmountSideways = 0.01f;
		wheelSlipAmountForward = 0.01f;

		totalSlip = wheelSlipAmountSideways + (wheelSlipAmountForward / 2f);

		// Off the ground there is no hit, so no mark is laid and the next one starts fresh.
		if (skidmarks && grounded) {

			// Places the mark ahead by two frames of travel, e.g. 10 m/s at 0.02 s gives 0.4 m.
			Vector3 skidPoint = GroundHit.point + (2f * rigid.velocity) * Time.deltaTime;
			// Below 0.1 m/s, -1 makes the next mark start fresh instead of joining the last one.
			if (rigid.velocity.magnitude > 0.1f)
				lastSkidmark = skidmarks.AddSkidMark (skidPoint, GroundHit.normal, (wheelSlipAmountSideways / 2f) + (wheelSlipAmountForward / 2f), lastSkidmark);
			else
				lastSkidmark = -1;
		} else {
			lastSkidmark = -1;
		}

	}
}
