/*
 * Lets the player pick up this grass patch. While a Player-tagged collider stays in the trigger,
 * the pick button shows. Once pickFeed.pickBool is true, the patch adds to grassComplete.count,
 * marks grass as held and hides itself a second later.
 */
using UnityEngine;

public class grassPicker : MonoBehaviour
{
    public GameObject grassPickBtn;
    public bool playerHit;
    public grassComplete grassComplete;
    public bool ok;
    public static bool grassInHand;
    public GameObject  food;


    // Start is called before the first frame update
    void Start()
    {
        grassInHand = false;
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(grassInHand);
    }
    private void OnTriggerStay(Collider col)
    {
        // ok stops this patch from counting twice, and the static grassInHand blocks every patch
        // while grass is carried.
        if (ok==false && grassInHand==false && col.gameObject.tag == "Player")
        {
            grassPickBtn.SetActive(true);
            playerHit = true;
            if (playerHit == true && pickFeed.pickBool)
            {
                Invoke("hideGrass", 1);
                grassPickBtn.SetActive(false);
                grassComplete.count++;
                playerHit = false;
                grassInHand = true;
                ok = true;
            }
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            grassPickBtn.SetActive(false);
        }
    }
    void hideGrass()
    {
        this.gameObject.SetActive(false);
        // The food appears only if the grass is still held when the delay ends.
        if (grassInHand)
        {
            food.SetActive(true);
        }
    }

}
