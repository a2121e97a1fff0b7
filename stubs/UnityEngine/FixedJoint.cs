// Stand-in for Unity (not Unity): FixedJoint, a Joint with no settings of its own.
namespace UnityEngine
{
    public partial class FixedJoint : Joint
    {
    }
}
