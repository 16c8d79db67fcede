// Stand-in for Sirenix.OdinInspector.ReadOnlyAttribute (Odin Inspector): editor only.
using System;

namespace Sirenix.OdinInspector
{
    public class ReadOnlyAttribute : Attribute
    {
    }
}
