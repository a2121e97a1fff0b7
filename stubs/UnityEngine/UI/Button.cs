// Stand-in for Unity (not Unity): Button, a Selectable that is clicked.
namespace UnityEngine.UI
{
    public partial class Button : Selectable
    {
    }
}
