/*
 * Stand-in for TextMeshPro, which can't be had here: a text component that holds its settings and
 * draws nothing.
 */
using UnityEngine;

namespace TMPro
{
    public enum TextAlignmentOptions
    {
        BottomLeft
    }

    public class TMP_FontAsset : Object
    {
    }

    public class TextMeshPro : MonoBehaviour
    {
        private Material material;

        public string text { get; set; }

        public TextAlignmentOptions alignment { get; set; }

        public TMP_FontAsset font { get; set; }

        public float fontSize { get; set; }

        // As in TextMeshPro, a text that was given no material makes its own the first time the
        // material is read, so colours can always be set on it.
        public Material fontMaterial
        {
            get => material ?? (material = new Material(Shader.Find("TextMeshPro/Distance Field")));
            set => material = value;
        }
    }
}
