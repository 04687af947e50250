/*
 * Counts each wheat stalk into the static WHEAT_COUNTER at start; a hit from a Cutter-tagged
 * trigger takes it back off the count, runs the manager's completion check, then destroys the
 * stalk.
 */
using UnityEngine;

public class ImWeat : MonoBehaviour
{
    private WheatManager mWheatManager;
    private void Start()
    {
        WheatManager.WHEAT_COUNTER = WheatManager.WHEAT_COUNTER + 1;
        mWheatManager = FindObjectOfType<WheatManager>();
      }
    private void OnTriggerEnter(Collider col)
    {
        Debug.Log("cutinggng");
        if (col.gameObject.CompareTag("Cutter"))
        {
            WheatManager.WHEAT_COUNTER = WheatManager.WHEAT_COUNTER - 1;
            mWheatManager.checkForLevelComplete();
            Destroy(transform.gameObject);
        }
    }
}
