// Stand-in for Unity's UI library (UnityEngine.UI): the image and text that the game's scripts fill.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fill;
        /// <summary>Kept in 0..1.</summary>
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp(value, 0, 1); } }
    }

    public class Text : Component
    {
        public string text { get; set; }
    }
}
