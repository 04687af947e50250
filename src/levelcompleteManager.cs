using UnityEngine;

public class levelcompleteManager : MonoBehaviour
{
    public washMaterial[] cow;
    public GameObject cameraClean;
    public GameObject particle;
    private bool completeScheduled;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Expects at least two cows and checks only the first two. The flag schedules completion
        // once, five seconds later.
        if(completeScheduled == false && cow[0].clean == true && cow[1].clean == true)
        {
            cameraClean.SetActive(true);
            particle.SetActive(false);
            Invoke("levelComplete", 5);
            completeScheduled = true;
        }
    }
    void levelComplete()
    {
        GameManagerC.instance.levelComplete();
    }
}
