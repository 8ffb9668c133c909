// Stand-in for Unity's Standard Assets image effects (UnityStandardAssets.ImageEffects): Blur and Bloom are
// camera components that the scripts switch on and off through `enabled`; nothing is drawn here.
namespace UnityStandardAssets.ImageEffects
{
    public class Blur : UnityEngine.MonoBehaviour { }

    public class Bloom : UnityEngine.MonoBehaviour { }
}
