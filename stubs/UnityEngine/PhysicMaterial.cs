// Stand-in for Unity (not Unity): PhysicMaterial, a 3D collider's surface asset.
namespace UnityEngine
{
    public partial class PhysicMaterial : Object
    {
    }
}
