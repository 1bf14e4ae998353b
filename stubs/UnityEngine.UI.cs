// Stand-in for Unity's UI (UnityEngine.UI) and TextMesh Pro (TMPro): components that only hold what the scripts set.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool fillClockwise = true;
        public float fillAmount = 1f;
    }

    public class RawImage : Component
    {
        public Texture texture;
    }

    public class Slider : Component
    {
        public float value;
    }

    public class GraphicRaycaster : Behaviour
    {
    }
}

namespace TMPro
{
    using UnityEngine;

    public class TextMeshProUGUI : Component
    {
        public string text = "";
        public Color color = Color.white;
    }
}
