/*
 * pickEgg sets the Animator's pick flag and the shared static pickBool that eggHeter checks, then
 * clears both after 1 second.
 */
using UnityEngine;

public class eggPicker : MonoBehaviour
{
    public Animator thirdPerson;
    public static bool pickBool;
    public bool pick;
    // Start is called before the first frame update
    void Start()
    {
        pickBool = false;
        pick = pickBool;
    }

    public void pickEgg()
    {
        thirdPerson.SetBool("pick", true);
        pickBool = true;
        Invoke("reset", 1f);
    }

    void reset()
    {
        thirdPerson.SetBool("pick", false);
        pickBool = false;
    }
}
