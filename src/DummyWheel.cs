using UnityEngine;

public class DummyWheel : MonoBehaviour
{
    public Transform carWheel;

    // Update is called once per frame
    void Update()
    {
        // Rotates one degree per frame on local x, so spin follows frame rate.
        transform.Rotate(new Vector3(1, 0, 0) * 1);
    }
}
