// Stand-in for Unity (not Unity): there is no renderer, so a screenshot is a blank (black) PNG image
// of the screen's size times superSize, written to the path.
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public static partial class ScreenCapture
    {
        public static void CaptureScreenshot(string filename, int superSize)
        {
            int width = Screen.width * superSize;
            int height = Screen.height * superSize;
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
            {
                // Each row: filter type 0, then one bit a pixel (grayscale, bit depth 1), all black.
                byte[] row = new byte[1 + (width + 7) / 8];
                for (int y = 0; y < height; ++y) z.Write(row, 0, row.Length);
            }
            MemoryStream header = new MemoryStream();
            BinaryWriter h = new BinaryWriter(header);
            WriteBigEndian(h, width);
            WriteBigEndian(h, height);
            h.Write(new byte[] { 1, 0, 0, 0, 0 });
            using (BinaryWriter png = new BinaryWriter(File.Create(filename)))
            {
                png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A });
                WriteChunk(png, "IHDR", header.ToArray());
                WriteChunk(png, "IDAT", pixels.ToArray());
                WriteChunk(png, "IEND", new byte[0]);
            }
        }

        static void WriteChunk(BinaryWriter png, string type, byte[] data)
        {
            byte[] chunk = new byte[4 + data.Length];
            for (int i = 0; i < 4; ++i) chunk[i] = (byte)type[i];
            data.CopyTo(chunk, 4);
            WriteBigEndian(png, data.Length);
            png.Write(chunk);
            WriteBigEndian(png, (int)Crc32(chunk));
        }

        static void WriteBigEndian(BinaryWriter w, int value)
        {
            w.Write(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
        }

        // The CRC-32 that PNG chunks end with.
        static uint Crc32(byte[] bytes)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int k = 0; k < 8; ++k) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            return ~crc;
        }
    }
}
