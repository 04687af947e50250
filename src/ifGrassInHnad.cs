using UnityEngine;

public class ifGrassInHnad : MonoBehaviour
{
    public GameObject targetCube;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Mirrors the shared flag every frame, so the target shows only while grass is carried.
        if (grassPicker.grassInHand==true)
        {
            targetCube.SetActive(true);
        }
        else
        {
            targetCube.SetActive(false);
        }
    }
}
