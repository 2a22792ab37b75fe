// Stand-in for the TextMeshPro package (TMPro.TextMeshProUGUI): a text label with its colour.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }
}
