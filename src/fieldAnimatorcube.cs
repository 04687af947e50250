using UnityEngine;

public class fieldAnimatorcube : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Removal happens 5 seconds after this call.
    /// </summary>
    public void dest()
    {
        Invoke("destroyDemo", 5.0f);
    }

    public void destroyDemo()
    {
        Destroy(gameObject);
    }
}
