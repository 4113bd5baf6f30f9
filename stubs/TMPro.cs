// Stand-in for TextMesh Pro: only the text that kontrolaEfekata sets. Nothing is drawn.
namespace TMPro
{
    public class TextMeshPro : UnityEngine.Component
    {
        public string text;
    }
}
