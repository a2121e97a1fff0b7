// Stand-in for Unity (not Unity): a MeshFilter holds its mesh. Reading mesh gives the filter its
// own copy of the shared mesh first, as in Unity.
namespace UnityEngine
{
    public partial class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }

        public Mesh mesh
        {
            get
            {
                if (!_instanced && sharedMesh != null)
                {
                    sharedMesh = new Mesh { name = sharedMesh.name + " Instance" };
                    _instanced = true;
                }
                return sharedMesh;
            }
        }

        bool _instanced;
    }
}
