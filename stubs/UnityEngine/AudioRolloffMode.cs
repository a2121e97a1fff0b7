// Stand-in for Unity (not Unity): how an AudioSource fades with distance.
namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic, Linear, Custom }
}
