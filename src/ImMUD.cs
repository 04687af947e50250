using UnityEngine;

public class ImMUD : MonoBehaviour
{
    private SpriteRenderer mSpriteRederer;
    private Animator mAnimtor;
    private void Awake()
    {
        mSpriteRederer = transform.GetComponent<SpriteRenderer>();
        mAnimtor = transform.GetComponent<Animator>();
        mAnimtor.enabled = false;
        mSpriteRederer.enabled = false;
        // The sprite stays hidden for one second, and the Animator stays disabled even after it
        // shows.
        Invoke("showSpriteNow", 1f);
    }
    void showSpriteNow()
    {
        mSpriteRederer.enabled = true;
        mAnimtor.enabled = false;
    }
}
