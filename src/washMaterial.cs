/*
 * While a water-tagged collider stays in this trigger and the shared water switch is on, each
 * physics step lowers the dust shown on the slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class washMaterial : MonoBehaviour {
    public Material cleanMaterial;
    public SkinnedMeshRenderer cowBody;
    public float totalDust;
    public float washFactor;
    public bool clean;
    public Slider dirtBar;
	void Start () {
        dirtBar.maxValue = totalDust;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerStay(Collider col) {
        if (!clean && col.gameObject.tag == "water" && OnOffWater.waterOnOff == true)
        {
            totalDust = totalDust - washFactor;
            dirtBar.value = totalDust;
            Debug.Log(totalDust);
            // At zero or below, the clean material replaces the body's, and clean stops further
            // washing.
            if (totalDust <= 0)
            {
                cowBody.material = cleanMaterial;
                clean = true;
                dirtBar.gameObject.SetActive(false);
            }
        }

    }
}
