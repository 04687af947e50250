using UnityEngine;

public class level3 : MonoBehaviour
{
    public GameObject  actionCamera, player, rccCamera;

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
        if(col.gameObject.tag == "Player")
        {
            // Swaps to the action camera on entry.
            actionCamera.SetActive(true);
            rccCamera.SetActive(false);
            // Both delays count from entry: the player turns kinematic at two seconds and the
            // level completes at five.
            Invoke("kenimeticc", 2);
            Invoke("compelte", 5);
        }
    }
    void kenimeticc()
    {
        player.GetComponent<Rigidbody>().isKinematic = true;
    }
    void compelte()
    {
        GameManagerC.instance.levelComplete();
    }
}
