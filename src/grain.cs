using UnityEngine;

public class grain : MonoBehaviour
{
    public grainDropingFailed mDroping;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Ground" && this.gameObject.tag=="grain")
        {
            mDroping.grainDrops=mDroping.grainDrops+1;
            // Retagging stops this grain from counting again, because only objects still tagged
            // "grain" add a drop.
            this.gameObject.tag = "change";
            this.transform.parent = null;
            Debug.Log(mDroping.grainDrops);
        }
    }
}
