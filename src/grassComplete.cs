using UnityEngine;

public class grassComplete : MonoBehaviour
{
    public int totalGrass;
    public int count;
    public bool complete;

    public GameObject cameraaa;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Uses equality, so count must land exactly on totalGrass, and complete schedules the
        // delayed call only once.
        if (complete==false && totalGrass == count)
        {
            Invoke("completee", 4f);
            cameraaa.SetActive(true);
            complete = true;
        }
    }
    void completee()
    {
        GameManagerC.instance.levelComplete();
    }
}
