/*
 * Starts the scene in third-person mode with the RCC canvas hidden. When a Player-tagged collider
 * enters this trigger, it disables every thirdPersonObjects entry, enables every
 * firstPersonObjects entry and deactivates its own object.
 */
using UnityEngine;

public class cylender : MonoBehaviour
{
    public GameObject rccCavas;
    public GameObject[] thirdPersonObjects;
    public GameObject[] firstPersonObjects;

    // Start is called before the first frame update
    void Start()
    {
        rccCavas.SetActive(false);
        for (int i = 0; i < thirdPersonObjects.Length; i++)
        {
            thirdPersonObjects[i].SetActive(true);
        }
        for (int i = 0; i < firstPersonObjects.Length; i++)
        {
            firstPersonObjects[i].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            for (int i = 0; i < thirdPersonObjects.Length; i++)
            {
                thirdPersonObjects[i].SetActive(false);
            }
            for (int i = 0; i < firstPersonObjects.Length; i++)
            {
                firstPersonObjects[i].SetActive(true);
            }
            // Deactivating itself makes the switch happen only once, and the RCC canvas stays
            // hidden.
            gameObject.SetActive(false);
        }
    }
}
