// Stand-in for Unity (not Unity): Camera, a perspective view from its Transform (looking along
// its forward axis) onto a screen of Screen.width x Screen.height pixels. Camera.main is the first
// enabled camera tagged "MainCamera". Nothing is rendered.
namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                {
                    if (c.gameObject.tag == "MainCamera") return c;
                }
                return null;
            }
        }

        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }

        // Half the height of the view at distance 1.
        float halfHeight { get { return (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }
        public float aspect { get { return pixelRect.width / pixelRect.height; } }

        // Settings that hold what is written; nothing is rendered.
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public RenderingPath actualRenderingPath { get { return renderingPath == RenderingPath.UsePlayerSettings ? RenderingPath.Forward : renderingPath; } }
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }
        public int eventMask { get; set; } = -1;
        public float farClipPlane { get; set; } = 1000f;
        public float nearClipPlane { get; set; } = 0.3f;
        public bool hdr { get; set; }
        public bool layerCullSpherical { get; set; }
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        // The normalized rect scaled to the screen's pixels.
        public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
        public float stereoConvergence { get; set; } = 10f;
        public bool stereoEnabled { get; set; }
        public float stereoSeparation { get; set; } = 0.022f;
        public RenderTexture targetTexture { get; set; }
        public TransparencySortMode transparencySortMode { get; set; }
        public bool useOcclusionCulling { get; set; } = true;
        public Vector3 velocity { get; set; }

        // Pixels from the screen's bottom-left corner; z is the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = halfHeight * v.z;
            return new Vector3((v.x / (h * aspect) * 0.5f + 0.5f) * pixelWidth + pixelRect.x,
                               (v.y / h * 0.5f + 0.5f) * pixelHeight + pixelRect.y, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = halfHeight * position.z;
            Vector3 v = new Vector3(((position.x - pixelRect.x) / pixelWidth - 0.5f) * 2f * h * aspect,
                                    ((position.y - pixelRect.y) / pixelHeight - 0.5f) * 2f * h, position.z);
            return transform.position + transform.rotation * v;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 p = ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
            return new Ray(transform.position, p - transform.position);
        }
    }
}
