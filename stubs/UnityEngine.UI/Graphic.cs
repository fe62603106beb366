// Part of the stand-in for the Unity engine: UI graphics (Graphic, MaskableGraphic, Text, Image).
namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        string value = "";

        public string text { get => value; set => this.value = value ?? ""; }
    }

    public class Image : MaskableGraphic
    {
        float fill = 1f;

        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }
}
