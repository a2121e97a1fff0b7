// Stand-in for Unity (not Unity): CameraClearFlags, DepthTextureMode and TransparencySortMode, the camera's enums.
namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    [System.Flags]
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }

    public enum TransparencySortMode { Default = 0, Perspective = 1, Orthographic = 2 }
}
