// Stand-in for Unity (not Unity): Animator, the component that plays animations; nothing animates here.
namespace UnityEngine
{
    public partial class Animator : Behaviour
    {
    }
}
