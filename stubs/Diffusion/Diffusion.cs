// Stand-in for the Diffusion native-sharing plugin: a component that reports the result of a share to the
// GameObject set as `eventReceiver`. The scripts only set that receiver (HiRes_Screenshot_Script); no share is made here.
using UnityEngine;

public class Diffusion : MonoBehaviour
{
    public GameObject eventReceiver;
}
