// Stand-in for Unity (not Unity): SpringJoint. Its settings hold what is written.
namespace UnityEngine
{
    public partial class SpringJoint : Joint
    {
        public float damper { get; set; }
        public float maxDistance { get; set; }
        public float minDistance { get; set; }
        public float spring { get; set; }
        public float tolerance { get; set; }
    }
}
