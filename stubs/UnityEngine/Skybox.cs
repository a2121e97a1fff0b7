// Stand-in for Unity (not Unity): a camera's Skybox component holds its material.
namespace UnityEngine
{
    public partial class Skybox : Component
    {
        public Material material { get; set; }
    }
}
