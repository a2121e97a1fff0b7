// Stand-in for Unity (not Unity): Texture2D. No pixels are decoded: LoadImage keeps the bytes and
// takes the size from a PNG's header (other formats are refused).
namespace UnityEngine
{
    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public bool LoadImage(byte[] data)
        {
            byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A };
            if (data == null || data.Length < 24) return false;
            for (int i = 0; i < png.Length; ++i)
            {
                if (data[i] != png[i]) return false;
            }
            // The IHDR chunk comes first: its width and height are big-endian at bytes 16 and 20.
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }
    }
}
