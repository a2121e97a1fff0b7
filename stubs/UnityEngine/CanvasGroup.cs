// Stand-in for Unity (not Unity): CanvasGroup, the shared alpha and input flags of a UI subtree.
namespace UnityEngine
{
    public partial class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
        public bool interactable { get; set; } = true;
    }
}
