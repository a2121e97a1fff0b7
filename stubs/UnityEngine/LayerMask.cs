// Stand-in for Unity (not Unity): LayerMask, a bitmask of layers that converts to and from int.
namespace UnityEngine
{
    public partial struct LayerMask
    {
        public int value { get; set; }

        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { LayerMask m = new LayerMask(); m.value = value; return m; }
    }
}
