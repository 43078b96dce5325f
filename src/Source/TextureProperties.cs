/*
 * Reads the 18-byte header of a TGA file to describe a texture and to pick a default target format
 * and mip chain length for conversion. The constructor accepts only a .tga path and calls
 * LoadPropertiesTGA, which fills the private size, depth and alpha fields that the read-only
 * properties expose. The Category and Browsable attributes group these properties for a property
 * grid, where TargetFormat and GenerateMipMaps stay editable after loading.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace vTPLConverter
{
    public class TextureProperties
    {
        /// <summary>
        /// Pack = 1 keeps the struct at 18 bytes with no padding before the Int16 fields, so its
        /// size equals the byte count read from the file and each field lines up with the header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct TGAHeader
        {
            public byte identsize;          // size of ID field that follows 18 byte header (0 usually)
            public byte colourmaptype;      // type of colour map 0=none, 1=has palette
            public byte imagetype;          // type of image 0=none,1=indexed,2=rgb,3=grey,+8=rle packed

            public Int16 colourmapstart;    // first colour map entry in palette
            public Int16 colourmaplength;   // number of colours in palette
            public byte colourmapbits;    // number of bits per palette entry 15,16,24,32

            public Int16 xstart;            // image x origin
            public Int16 ystart;            // image y origin
            public Int16 width;             // image width in pixels
            public Int16 height;            // image height in pixels
            public byte bits;             // image bits per pixel 8,16,24,32
            public byte descriptor;         // image descriptor bits (vh flip bits)
            
            // pixel data follows header
        }

        /// <summary>
        /// The supported texture formats.
        /// </summary>
        public enum eTextureFormat
        {
            I4,
            I8,
            IA4,
            IA8,
            CI8,
            RGB565,
            RGB5A3,
            RGBA8,
            CMPR
        }

        private string _FullName;
        private eTextureFormat _TextureFormat;
        /// <summary>
        /// Mip generation is on until a caller turns it off.
        /// </summary>
        private bool _GenerateMipMaps = true;

        private int _BPP;
        private int _Height;
        private int _Width;
        /// <summary>
        /// Holds the low four bits of the header descriptor, the alpha bits per pixel; HasAlpha
        /// tests it against zero.
        /// </summary>
        private int _AlphaBits;
        private int _EndLOD;
        private int _StartLOD;

        /// <summary>
        /// Initializes the texture properties class and loads the texture file.
        /// </summary>
        /// <param name="FileName">The full path to the texture.</param>
        public TextureProperties(string FileName)
        {
            _FullName = FileName;
            // The extension is lowercased first, so .TGA is accepted too; any other extension
            // throws before a file is opened.
            string ext = System.IO.Path.GetExtension(_FullName).ToLower();

            if (ext == ".tga")
            {
                LoadPropertiesTGA();
            }
            else
            {
                throw new InvalidOperationException("Unsupported texture format!");
            }
        }

        [Browsable(false)]
        public string FullName
        {
            get
            {
                return _FullName;
            }
        }

        /// <summary>
        /// Category sets the group the property grid shows it under, while Browsable(false) keeps
        /// FullName out of the grid; FileName and Path show its parts instead.
        /// </summary>
        [Category("File Attributes")]
        public string FileName
        {
            get
            {
                return System.IO.Path.GetFileName(_FullName);
            }
        }

        [Category("File Attributes")]
        public string Path
        {
            get
            {
                return System.IO.Path.GetDirectoryName(_FullName);
            }
        }

        [Category("Texture Attributes")]
        public bool HasAlpha
        {
            get
            {
                return _AlphaBits > 0;
            }
        }

        [Category("Texture Attributes")]
        public int BPP
        {
            get
            {
                return _BPP;
            }
        }

        [Category("Texture Attributes")]
        public int Width
        {
            get
            {
                return _Width;
            }
        }

        [Category("Texture Attributes")]
        public int Height
        {
            get
            {
                return _Height;
            }
        }

        [Category("Texture Attributes")]
        public int MipLevels
        {
            get
            {
                // EndLOD is the last level index counting from zero, so the level count is one
                // more.
                return _EndLOD + 1;
            }
        }

        [Category("Texture Attributes")]
        public int EndLOD
        {
            get
            {
                return _EndLOD;
            }
        }

        [Category("Conversion Options")]
        public eTextureFormat TargetFormat
        {
            get
            {
                return _TextureFormat;
            }
            set
            {
                _TextureFormat = value;
            }
        }

        [Category("Conversion Options")]
        public bool GenerateMipMaps
        {
            get
            {
                return _GenerateMipMaps;
            }
            set
            {
                _GenerateMipMaps = value;
            }
        }

        private void LoadPropertiesTGA()
        {
            BinaryReader Reader = new BinaryReader(new FileStream(_FullName, FileMode.Open));
            // Reads at most the header size; a shorter file gives a short array, and Marshal.Copy
            // then throws.
            byte[] Header = Reader.ReadBytes(Marshal.SizeOf(typeof(TGAHeader)));
            Reader.Close();

            // The bytes pass through unmanaged memory so PtrToStructure can lay them onto the
            // struct, and the block is freed right after; fields are read in the machine's byte
            // order.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TGAHeader)));
            Marshal.Copy(Header, 0, ptr, Marshal.SizeOf(typeof(TGAHeader)));

            TGAHeader TGA = (TGAHeader)Marshal.PtrToStructure(ptr, typeof(TGAHeader));
            Marshal.FreeHGlobal(ptr);
            _BPP = TGA.bits;
            _AlphaBits = TGA.descriptor & 0xF;
            _Width = TGA.width;
            _Height = TGA.height;

            // Masking with 3 drops the RLE flag, so type 3 and type 11 (3 + 8) both count as grey:
            // 11 & 3 = 3.
            bool IsGrayscale = (TGA.imagetype & 0x3) == 3;

            // The default is chosen by depth; a non-grey image whose depth is not 16, 24 or 32
            // sets nothing, which leaves TargetFormat at the enum default I4.
            if (IsGrayscale)
            {
                if (_AlphaBits > 0)
                {
                    TargetFormat = eTextureFormat.IA8;
                }
                else
                {
                    TargetFormat = eTextureFormat.I8;
                }
            }
            else if (_BPP == 16)
            {
                if (_AlphaBits > 0)
                {
                    TargetFormat = eTextureFormat.RGB5A3;
                }
                else
                {
                    TargetFormat = eTextureFormat.RGB565;
                }
            }
            else if (_BPP == 24)
            {
                TargetFormat = eTextureFormat.RGB565;
            }
            else if (_BPP == 32)
            {
                if (_AlphaBits > 0)
                {
                    TargetFormat = eTextureFormat.CMPR;
                }
                else
                {
                    TargetFormat = eTextureFormat.CMPR;
                }
            }

            // This is the truncated base-2 log of the shorter side, minus one: for 256 by 64,
            // log2(64) = 6 gives EndLOD 5 and MipLevels 6, and a 1-pixel side gives -1 and so zero
            // levels.
            _EndLOD = (int)Math.Log(Math.Min(_Width, _Height), 2) - 1;
            _StartLOD = 0;
        }
    }
}
