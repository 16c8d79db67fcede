// Stand-in for TMPro.TextMeshProUGUI (TextMeshPro): a UI label, kept as data.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour
    {
        public string text { get; set; } = "";
    }
}
