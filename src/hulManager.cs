using UnityEngine;

public class hulManager : MonoBehaviour
{
    public hul myHul;
    // Start is called before the first frame update
    void Start()
    {
        myHul = FindObjectOfType<hul>();
    }

    // Update is called once per frame
    void Update()
    {
        // Searches again every frame while none is found, so a hul that appears after Start is
        // still picked up.
        if (!myHul)
        {
            myHul = FindObjectOfType<hul>();
        }
    }
    public void HulManaage()
    {
        myHul.hulOnOff();
    }
}
