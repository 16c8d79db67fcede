// Stand-in for UnityEngine's ScriptableObject: a data asset, read by Resources.Load.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
