/*
 * Gives each test its own folder under a fresh GUID, made in the constructor and deleted with
 * everything in it on Dispose, which xUnit calls after each test.
 */
using System;
using System.IO;

namespace vTPLConverter.Tests
{
    // A temporary folder of TGA files that hold only the 18-byte header.
    public class TextureFolder : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public TextureFolder()
        {
            Directory.CreateDirectory(Dir);
        }

        public string WriteTGA(string Name, byte ImageType, short Width, short Height, byte Bits, byte Descriptor)
        {
            string FileName = Path.Combine(Dir, Name);
            using (BinaryWriter Writer = new BinaryWriter(File.Create(FileName)))
            {
                // ID length, colour map type, image type, then colour map fields and origin left
                // at zero.
                Writer.Write(new byte[] { 0, 0, ImageType, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
                // BinaryWriter writes shorts little-endian, as TGA needs, putting width at offset
                // 12 and height at 14.
                Writer.Write(Width);
                Writer.Write(Height);
                Writer.Write(Bits);
                Writer.Write(Descriptor);
            }
            return FileName;
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }
    }
}
