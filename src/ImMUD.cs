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
        // The sprite stays hidden and the Animator disabled for one second, then both turn on.
        Invoke("showSpriteNow", 1f);
    }
    void showSpriteNow()
    {
        mSpriteRederer.enabled = true;
        mAnimtor.enabled = true;
    }
}
