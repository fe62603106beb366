// Part of the stand-in for the Unity engine: UI controls (Selectable, Button, Slider).
namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
    }

    public class Slider : Selectable
    {
        float current;

        public float minValue { get; set; } = 0f;
        public float maxValue { get; set; } = 1f;
        public float value { get => current; set => current = Mathf.Clamp(value, minValue, maxValue); }
    }
}
