// A plain stand-in for Nintendo's TexConv, a Wii SDK tool that can't be had here.
// It reads the .tcs script that ConvertDialog writes and the TGA's header, and writes a .tpl
// holding the TPL header and one image header, but no pixel data: encoding the GX formats is
// the real tool's work. On an unreadable texture or an unknown format it prints "error:".
using System;
using System.Collections.Generic;
using System.IO;

namespace TexConv
{
    static class Program
    {
        static readonly Dictionary<string, uint> Formats = new Dictionary<string, uint>
        {
            { "I4", 0 }, { "I8", 1 }, { "IA4", 2 }, { "IA8", 3 }, { "RGB565", 4 },
            { "RGB5A3", 5 }, { "RGBA8", 6 }, { "CI8", 9 }, { "CMPR", 14 }
        };

        static int Main(string[] args)
        {
            try
            {
                Dictionary<string, string> Script = new Dictionary<string, string>();
                foreach (string Line in File.ReadAllLines(args[0]))
                {
                    int Separator = Line.IndexOf('=');
                    if (Separator > 0)
                        Script[Line.Substring(0, Separator).Trim()] = Line.Substring(Separator + 1).Trim();
                }

                // image 0 = color, alpha, format, min LOD, max LOD, remap
                string[] Image = Script["image 0"].Split(',');
                string FormatName = Image[2].Trim();
                if (!Formats.ContainsKey(FormatName))
                    throw new InvalidDataException("unknown texture format " + FormatName);
                byte MinLOD = byte.Parse(Image[3].Trim());
                byte MaxLOD = byte.Parse(Image[4].Trim());

                string TGA = Path.Combine(Environment.CurrentDirectory, Script["path"], Script["file 0"]);
                byte[] Header = new byte[18];
                using (FileStream Stream = File.OpenRead(TGA))
                {
                    if (Stream.Read(Header, 0, Header.Length) != Header.Length)
                        throw new InvalidDataException("no TGA header in " + TGA);
                }

                using (BinaryWriter Writer = new BinaryWriter(File.Create(args[1])))
                {
                    // TPL header: magic, image count, image table offset; then the table: image header, palette header (none)
                    WriteBigEndian(Writer, 0x0020AF30, 4);
                    WriteBigEndian(Writer, 1, 4);
                    WriteBigEndian(Writer, 12, 4);
                    WriteBigEndian(Writer, 20, 4);
                    WriteBigEndian(Writer, 0, 4);

                    // image header: height, width, format, data offset, wrap S/T, min/mag filter, LOD bias, edge LOD, min LOD, max LOD, unpacked
                    WriteBigEndian(Writer, BitConverter.ToUInt16(Header, 14), 2);
                    WriteBigEndian(Writer, BitConverter.ToUInt16(Header, 12), 2);
                    WriteBigEndian(Writer, Formats[FormatName], 4);
                    Writer.Write(new byte[24]);
                    Writer.Write((byte)0);
                    Writer.Write(MinLOD);
                    Writer.Write(MaxLOD);
                    Writer.Write((byte)0);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("error: " + ex.Message);
                return 1;
            }
        }

        static void WriteBigEndian(BinaryWriter Writer, uint Value, int Size)
        {
            for (int Shift = (Size - 1) * 8; Shift >= 0; Shift -= 8)
            {
                Writer.Write((byte)(Value >> Shift));
            }
        }
    }
}
