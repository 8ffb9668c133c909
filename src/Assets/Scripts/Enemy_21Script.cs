/*
 * Lets callers freeze this object's Animator by disabling it through StopAnimator.
 */
using UnityEngine;

public class Enemy_21Script : MonoBehaviour
{
    void Start()
    {
    }

    public void StopAnimator()
    {
        GetComponent<Animator>().enabled = false;
    }
}
