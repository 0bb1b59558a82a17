// Stand-in for TextMeshPro (TMPro), not its code: a UI graphic that holds its text; nothing is drawn.
using UnityEngine.UI;

namespace TMPro
{
    public class TextMeshProUGUI : Graphic
    {
        public string text { get; set; }
    }
}
