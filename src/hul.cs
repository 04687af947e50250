/*
 * Toggles the hul through hulOnOff, keeping the static hulBool in step. The Animator bools, the
 * button's Animator and every trail renderer switch together.
 */
using UnityEngine;

public class hul : MonoBehaviour
{
    public Animator hulAnimator;
    public static bool hulBool;
    public GameObject hulButton;

    public TrailRenderer[] myAllTrails;
  
    // Start is called before the first frame update
    void Start()
    {
        hulAnimator.SetBool("hulUp", false);
        hulAnimator.SetBool("hulDown", true);
        hulBool = false;
        hulButton.GetComponent<Animator>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void hulOnOff()
    {
        // The first call after Start sets hulBool true and turns the trails on, but the animator
        // stays in hulDown, where Start already left it.
        if (hulBool == false)
        {
            hulBool = true;
            hulAnimator.SetBool("hulUp", false);
            hulAnimator.SetBool("hulDown", true);
            // The button's Animator runs only while hulBool is false.
            hulButton.GetComponent<Animator>().enabled = false;
            for (int i = 0; i < myAllTrails.Length; i++)
            {
                myAllTrails[i].enabled = true;
            }
        }
        else if(hulBool==true){
            hulBool = false;
            hulAnimator.SetBool("hulDown", false);
            hulAnimator.SetBool("hulUp", true);
            hulButton.GetComponent<Animator>().enabled = true;
            for (int i = 0; i < myAllTrails.Length; i++)
            {
                myAllTrails[i].enabled = false;
            }
        }
    }
}
