using UnityEngine;

public class ifPlayerHit : MonoBehaviour
{
    public GameObject food;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Clearing the shared flag lets the player pick up another grass.
            grassPicker.grassInHand = false;
            food.SetActive(false);
        }
    }
}
