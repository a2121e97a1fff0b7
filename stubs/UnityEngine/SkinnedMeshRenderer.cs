// Stand-in for Unity (not Unity): SkinnedMeshRenderer holds its skinning settings; no mesh is
// deformed.
namespace UnityEngine
{
    public enum SkinQuality { Auto, Bone1, Bone2, Bone4 }

    public partial class SkinnedMeshRenderer : Renderer
    {
        public Bounds localBounds { get; set; }
        public SkinQuality quality { get; set; }
        public Transform rootBone { get; set; }
        public Mesh sharedMesh { get; set; }
        public bool updateWhenOffscreen { get; set; }
    }
}
