/*
 * Checks the referenced parking every frame. The first time playerStops is true, it shows the
 * fireworks and completes the level through GameManager.instance 3 seconds later, and complete
 * stops it from scheduling again.
 */
using UnityEngine;

public class completeLevel3 : MonoBehaviour
{
    public secondLevelParking myParking;
    public GameObject fireWork;
    public bool complete;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(myParking.playerStops == true && complete == false)
        {
            Invoke("levelComplete", 3.0f);
            fireWork.SetActive(true);
            complete = true;
        }
    }

    void levelComplete()
    {
        GameManager.instance.levelComplete();
    }
}
