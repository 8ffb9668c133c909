// Stand-in for TextMesh Pro (TMPro.TextMeshProUGUI): a UI text that holds what the scripts set on it; nothing is drawn.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.MaskableGraphic
    {
        public string text { get; set; } = "";
        public Color32 outlineColor { get; set; }
    }
}
