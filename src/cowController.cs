using UnityEngine;

public class cowController : MonoBehaviour
{
    public float speed;
    public float turnAngle;

    new public Animation animation;

    public RCC_UIController forForward;
    public RCC_UIController forBackword;

    // Start is called before the first frame update
    void Start()
    {
        animation = GetComponent<Animation>();
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown moves once per press, stepping speed units along local z.
        if (Input.GetKeyDown(KeyCode.W))
        {
            transform.Translate(0, 0, 1 * speed);
        }
    }
}
