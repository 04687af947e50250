/*
 * Fills a milk slider while a collider tagged "milkMachine" stays in the trigger. During this it
 * freezes the player's body and horizontal mouse look, and it completes the level four seconds
 * after the slider reaches totalMilk.
 */
using UnityEngine;
using UnityEngine.UI;

public class milkFill : MonoBehaviour {
    public Slider milkSlider;
    public float totalMilk;
    public float incFactor;
    public GameObject actionCamera;
    public GameObject fps;
    public GameObject waitText;
    public bool complete;

    // Use this for initialization
    void Start () {
    milkSlider.maxValue = totalMilk;
	}

   // Update is called once per frame
   void Update () {
   
   }

   void OnTriggerStay (Collider col ){
   if (col.gameObject.tag == "milkMachine")
    {
        milkSlider.gameObject.SetActive(true);
        // The slider grows by incFactor per physics step spent in the trigger, not per second. For
        // example, totalMilk 100 with incFactor 0.5 needs 200 steps, and the slider clamps at
        // maxValue.
        milkSlider.value = milkSlider.value + incFactor;
        fps.GetComponent<Rigidbody>().isKinematic = true;
        fps.GetComponent<UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController>().mouseLook.XSensitivity = 0f;
        waitText .SetActive(true);

        // The complete flag schedules levelcom once, though the player stays inside.
        if (milkSlider.value >= totalMilk && complete == false)
          {
           actionCamera.SetActive(true);
                Invoke("levelcom", 4f);
                complete = true;
       }
   }
   }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "milkMachine")
        {
            // Leaving only hides the slider, while its value, the frozen player and the wait text
            // stay as they were.
            milkSlider.gameObject.SetActive(false);
    }
  }

     void levelcom(){
    GameManagerC.instance.levelComplete();
   }
}
