using UnityEngine;

public class dest : MonoBehaviour
{
    public float timeOfDestroy;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Destruction waits timeOfDestroy seconds; zero removes it at frame end.
    /// </summary>
    public void destro()
    {
        Destroy(gameObject, timeOfDestroy);
    }
}
