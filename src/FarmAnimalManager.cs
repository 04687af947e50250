/*
 * Runs a spline-following animal through a timed loop: idle for 5 seconds at speed 0, then walk
 * for 8 seconds at walkSpeed, then idle again. Each step plays a clip from clips and sets the SWS
 * splineMove speed. Player contact breaks the loop. Most animal types play clips[3] and are
 * destroyed after 2 seconds. A Roster instead runs for 3 seconds on its first contact, and on a
 * later contact it stops, loses its collider and is destroyed after 10 seconds.
 */
using UnityEngine;

public class FarmAnimalManager : MonoBehaviour
{
    private Animation mAnimation;
    public AnimationClip[] clips;
    private SWS.splineMove mSplineMove;
    public AnimalType animalType;

    public enum AnimalType
    {
        Sheep,
        cow,
        Roster
    }

    public float walkSpeed = 2;
    public float runSpeed = 5;

    /// <summary>
    /// Set on a Roster's first Player contact, so that its next contact takes the death path
    /// instead of running again.
    /// </summary>
    public bool nowDeath;

    private void Awake()
    {
        mAnimation = transform.GetComponent<Animation>();
        mSplineMove = transform.GetComponent<SWS.splineMove>();
    }

    void Start()
    {
        idel();
    }

    void idel()
    {
        // clips must hold at least four entries, because indices 0 to 3 are used by idle, walk,
        // run and death.
        mAnimation.clip = clips[0];
        mAnimation.Play();
        mSplineMove.ChangeSpeed(0);
        Invoke("startWalking", 5f);
    }

    void startWalking()
    {
        mAnimation.clip = clips[1];
        mAnimation.Play();
        mSplineMove.ChangeSpeed(walkSpeed);
        Invoke("idel", 8f);
    }

    void startRuning()
    {
        mAnimation.clip = clips[2];
        mAnimation.Play();
        mSplineMove.ChangeSpeed(runSpeed);
        Invoke("startWalking", 3f);
    }

    void death()
    {
        mAnimation.clip = clips[3];
        mAnimation.Play();
        mSplineMove.ChangeSpeed(0);
        gameObject.GetComponent<Collider>().enabled = false;
        Invoke("hiden", 10f);
    }

    void hiden()
    {
        Destroy(gameObject);
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            if (animalType != AnimalType.Roster)
            {
                CancelInvoke("startWalking");
                CancelInvoke("idel");
                mAnimation.clip = clips[3];
                mAnimation.Play();
                Destroy(transform.gameObject, 2f);
            }
            else
            {
                if (!nowDeath)
                {
                    CancelInvoke("startWalking");
                    CancelInvoke("idel");
                    startRuning();
                    nowDeath = true;
                }
                else
                {
                    // death schedules hiden first. The cancels that follow remove only the walk
                    // and idle calls, including the walk queued by running, so the pending destroy
                    // still happens.
                    death();
                    CancelInvoke("startWalking");
                    CancelInvoke("idel");
                }
            }
        }
    }
}
