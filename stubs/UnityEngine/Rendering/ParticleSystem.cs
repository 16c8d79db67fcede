// Stand-in for UnityEngine.ParticleSystem: the component exists, nothing is emitted.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
    }
}
