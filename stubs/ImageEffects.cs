// Stands in for Unity Standard Assets' BlurOptimized image effect (a camera renderer effect).
// Plain stand-in: nothing is rendered; LevelUI only turns it on and off.
namespace UnityStandardAssets.ImageEffects
{
    public class BlurOptimized : UnityEngine.MonoBehaviour
    {
    }
}
