/*
 * Lets the player collect this egg. While a Player-tagged collider stays in the trigger, the egg
 * button is shown. If eggPicker.pickBool is set, the egg adds one to EggComplete.count and hides
 * itself after 1 second.
 */
using UnityEngine;

public class eggHeter : MonoBehaviour
{
    public GameObject eggBtn;
    public bool playerHit;
    public eggComplete EggComplete;
    public bool ok;
	// Start is called before the first frame update
	void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerStay(Collider col)
    {
        // ok latches after the first pickup, so staying in the trigger cannot count the same egg
        // twice.
        if (ok == false)
        {
            if (col.gameObject.tag == "Player")
            {
                eggBtn.SetActive(true);
                playerHit = true;
                if (playerHit == true && eggPicker.pickBool == true)
                {
                    Invoke("hideEgg", 1f);
                    eggBtn.SetActive(false);
                    EggComplete.count = EggComplete.count + 1;
                    playerHit = false;
                    ok = true;
                }
            }
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            eggBtn.SetActive(false);
        }
    }

    void hideEgg()
    {
        gameObject.SetActive(false);
    }
}
