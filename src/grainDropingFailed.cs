using UnityEngine;

public class grainDropingFailed : MonoBehaviour
{
    public int grainDrops;
    public bool failed;

    GameManager mGameManager;
    // Start is called before the first frame update
    void Start()
    {
        grainDrops = 0;
        failed = false;
        mGameManager = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Fails on the tenth drop, and the failed flag keeps levelFailed from firing every frame
        // after that.
        if (grainDrops>9 && failed==false)
        {
            mGameManager.levelFailed();
            failed = true;
        }
    }
}
