// Stand-in for Unity (not Unity): the handle of a scene load; loads finish at once here.
namespace UnityEngine
{
    public partial class AsyncOperation
    {
    }
}
