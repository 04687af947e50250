/*
 * Hides the arrow object while a Player-tagged collider is inside this trigger and shows it again
 * when that collider leaves.
 */
using UnityEngine;

public class FieldGlowManager : MonoBehaviour
{
    private MeshRenderer mRenderer;
    public GameObject arrow;

    private void Awake()
    {
        mRenderer = transform.GetComponent<MeshRenderer>();
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            arrow.SetActive(false);
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            arrow.SetActive(true);
        }
    }
}
