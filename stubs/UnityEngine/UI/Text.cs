// Stand-in for UnityEngine.UI.Text: a UI label, kept as data.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}
