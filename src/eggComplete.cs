using UnityEngine;

public class eggComplete : MonoBehaviour
{
    public int totalEgg;
    public int count;

    public bool complete;

    public GameObject cameraaa;
    public GameObject bagi;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Each egg trigger raises count; once it equals totalEgg, the camera and bag show and
        // completion follows 4 seconds later.
        if (complete == false&&totalEgg==count)
        {
            Invoke("completee", 4f);
            cameraaa.SetActive(true);
            bagi.SetActive(true);
            // Unparented so the bag stays put when its parent moves.
            bagi.transform.parent = null;
            complete = true;
        }
    }

    void completee()
    {
        GameManagerC.instance.levelComplete();
    }
}
