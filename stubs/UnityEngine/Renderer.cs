// Stand-in for Unity (not Unity): a renderer holds its materials; there is nothing to draw on.
// Reading material gives the renderer its own copy of the shared material first, as in Unity.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        public Material sharedMaterial { get; set; }

        public Material material
        {
            get
            {
                if (!_instanced && sharedMaterial != null)
                {
                    sharedMaterial = new Material(sharedMaterial);
                    _instanced = true;
                }
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                _instanced = true;
            }
        }

        bool _instanced;
    }
}
