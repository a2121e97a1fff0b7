// Stand-in for Unity (not Unity): AnimationTriggers, the animator trigger names of a Selectable's states.
namespace UnityEngine.UI
{
    public partial class AnimationTriggers
    {
        public string normalTrigger { get; set; } = "Normal";
        public string highlightedTrigger { get; set; } = "Highlighted";
        public string pressedTrigger { get; set; } = "Pressed";
        public string disabledTrigger { get; set; } = "Disabled";
    }
}
