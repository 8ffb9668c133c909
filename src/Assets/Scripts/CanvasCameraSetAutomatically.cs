/*
 * Keeps a Canvas reference and switches its own component off whenever the editor validates it.
 */
using UnityEngine;

public class CanvasCameraSetAutomatically : MonoBehaviour
{
    public Canvas canvas;



    void OnValidate()
    {
        enabled = false;


    }

}
