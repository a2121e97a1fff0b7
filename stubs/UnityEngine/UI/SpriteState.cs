// Stand-in for Unity (not Unity): SpriteState, the sprites of a Selectable's states (a struct).
namespace UnityEngine.UI
{
    public partial struct SpriteState
    {
        public Sprite highlightedSprite { get; set; }
        public Sprite pressedSprite { get; set; }
        public Sprite disabledSprite { get; set; }
    }
}
