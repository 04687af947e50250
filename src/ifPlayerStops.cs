using UnityEngine;

public class ifPlayerStops : MonoBehaviour
{
    public GameObject particles;
    public secondLevelParking parking;
    public GameObject pile;
    public bool ok;
    public GameObject checkPoint, arrowHide;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Runs once when parking reports the stop. The particle object is activated before Play,
        // and then the pile animation starts.
        if(parking.playerStops==true && ok == false)
        {
            particles.SetActive(true);
            particles.transform.GetComponent<ParticleSystem>().Play();
            pile.GetComponent<Animator>().enabled = true;
            checkPoint.SetActive(true);
            arrowHide.SetActive(false);
            ok = true;
        }
    }
}
