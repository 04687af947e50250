using UnityEngine;

public class findBlade : MonoBehaviour
{
    public startBlade blade;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Keeps searching each frame while no startBlade is assigned or it was destroyed.
        if (!blade)
        {
            blade = FindObjectOfType<startBlade>();
        }
    }

    public void bladeOnOff()
    {
        blade.onOff();
    }
}
