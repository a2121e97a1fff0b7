// Stand-in for Unity (not Unity): Selectable, the base of interactive UI elements. Its settings
// hold what is written; image is the target graphic seen as an Image, animator the Animator beside it.
namespace UnityEngine.UI
{
    public partial class Selectable : MonoBehaviour
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }

        public AnimationTriggers animationTriggers { get; set; } = new AnimationTriggers();
        public ColorBlock colors { get; set; } = new ColorBlock
        {
            normalColor = new Color(1, 1, 1, 1), highlightedColor = new Color(0.96f, 0.96f, 0.96f, 1),
            pressedColor = new Color(0.78f, 0.78f, 0.78f, 1), disabledColor = new Color(0.78f, 0.78f, 0.78f, 0.5f),
            colorMultiplier = 1, fadeDuration = 0.1f
        };
        public Navigation navigation { get; set; } = new Navigation { mode = Navigation.Mode.Automatic };
        public SpriteState spriteState { get; set; }
        public Graphic targetGraphic { get; set; }
        public Transition transition { get; set; } = Transition.ColorTint;
        public bool interactable { get; set; } = true;
        public Animator animator { get { return GetComponent<Animator>(); } }

        public Image image
        {
            get { return targetGraphic as Image; }
            set { targetGraphic = value; }
        }
    }
}
