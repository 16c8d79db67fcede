// Stand-in for Sirenix.OdinInspector.ReadOnlyAttribute (Odin Inspector): marks a field read-only in
// the editor; it changes nothing at run time.
using System;

namespace Sirenix.OdinInspector
{
    public class ReadOnlyAttribute : Attribute
    {
    }
}
