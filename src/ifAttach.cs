using UnityEngine;

public class ifAttach : MonoBehaviour
{
    public attachTheTrailer attach;
    public GameObject playerCollider, playerRoot;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Once attached, both objects get the Player tag, so triggers that check for Player react
        // to them.
        if (attach.attach==true)
        {
            playerCollider.gameObject.tag = "Player";
            playerRoot.gameObject.tag ="Player";
        }
    }
}
