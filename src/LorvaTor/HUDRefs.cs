using UnityEngine;

namespace LorvaTor
{
    /// <summary>
    /// The HUD's objects that HUDManagerBase shows and hides.
    /// </summary>
    public class HUDRefs : MonoBehaviour
    {
        public Transform HUDParent = null;
    }
}
