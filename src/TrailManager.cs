/*
 * Holds an inspector-assigned array of trail renderers and defines no behavior.
 */
using UnityEngine;

public class TrailManager : MonoBehaviour
{
    public TrailRenderer[] renderer;


}
