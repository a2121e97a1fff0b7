// Stand-in for Unity (not Unity): when an AudioSource updates its velocity for the Doppler effect.
namespace UnityEngine
{
    public enum AudioVelocityUpdateMode { Auto, Fixed, Dynamic }
}
