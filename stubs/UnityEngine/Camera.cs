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

        public float pixelWidth { get { return Screen.width; } }
        public float pixelHeight { get { return Screen.height; } }

        // Half the height of the view at distance 1.
        float halfHeight { get { return (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }
        float aspect { get { return pixelWidth / pixelHeight; } }

        // Pixels from the bottom-left corner; z is the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = halfHeight * v.z;
            return new Vector3((v.x / (h * aspect) * 0.5f + 0.5f) * pixelWidth,
                               (v.y / h * 0.5f + 0.5f) * pixelHeight, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = halfHeight * position.z;
            Vector3 v = new Vector3((position.x / pixelWidth - 0.5f) * 2f * h * aspect,
                                    (position.y / pixelHeight - 0.5f) * 2f * h, position.z);
            return transform.position + transform.rotation * v;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 p = ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
            return new Ray(transform.position, p - transform.position);
        }
    }
}
