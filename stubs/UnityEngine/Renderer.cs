// Stand-in for Unity (not Unity): a renderer holds its materials; there is nothing to draw on.
// Reading material gives the renderer its own copy of the shared material first, as in Unity.
// The lighting, probe and sorting settings only hold what is written.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public partial class Renderer : Behaviour
    {
        public Bounds bounds { get; internal set; }
        public bool isPartOfStaticBatch { get; internal set; }
        public bool isVisible { get; internal set; }
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1, 1, 0, 0);
        public int realtimeLightmapIndex { get; internal set; } = -1;
        public Vector4 realtimeLightmapScaleOffset { get; set; } = new Vector4(1, 1, 0, 0);
        public Transform probeAnchor { get; set; }
        public bool receiveShadows { get; set; } = true;
        public ReflectionProbeUsage reflectionProbeUsage { get; set; } = ReflectionProbeUsage.BlendProbes;
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public LightProbeUsage lightProbeUsage { get; set; } = LightProbeUsage.BlendProbes;
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }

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
