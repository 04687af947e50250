// Stand-ins for the outside script packages the scripts use, not those packages: the waypoint mover
// (SWS.splineMove), the car kit (RCC_Camera, RCC_Skidmarks, RCC_UIController) and the first-person
// controller (UnityStandardAssets). They hold what the scripts set; nothing moves or is drawn.
using System.Collections.Generic;
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public float speed;

		public void ChangeSpeed (float value) => speed = value;
	}
}

public class RCC_Camera : MonoBehaviour
{
	public Transform playerCar;
	public float TPSDistance, TPSHeight;
}

public class RCC_Skidmarks : MonoBehaviour
{
	public readonly List<Vector3> marks = new List<Vector3> ();

	/// <summary>Stores the mark and returns its index; lastIndex joins it to an earlier one.</summary>
	public int AddSkidMark (Vector3 pos, Vector3 normal, float intensity, int lastIndex)
	{
		marks.Add (pos);
		return marks.Count - 1;
	}
}

public class RCC_UIController : MonoBehaviour { }

namespace UnityStandardAssets.Characters.FirstPerson
{
	public class RigidbodyFirstPersonController : MonoBehaviour
	{
		public MouseLook mouseLook = new MouseLook ();
	}

	public class MouseLook
	{
		public float XSensitivity = 2f;
	}
}
