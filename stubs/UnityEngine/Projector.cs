// Stand-in for Unity (not Unity): Projector. Its settings hold what is written; nothing is projected.
namespace UnityEngine
{
    public partial class Projector : Behaviour
    {
        public float aspectRatio { get; set; } = 1f;
        public float farClipPlane { get; set; } = 100f;
        public float fieldOfView { get; set; } = 60f;
        public int ignoreLayers { get; set; }
        public Material material { get; set; }
        public float nearClipPlane { get; set; } = 0.1f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 2f;
    }
}
