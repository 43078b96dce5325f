/*
 * Checks that TextureProperties reads width, height, bit depth and alpha from a TGA header, picks
 * a default target format from them, and refuses a file that is not TGA.
 */
using System;
using Xunit;
using static vTPLConverter.TextureProperties;

namespace vTPLConverter.Tests
{
    public class TexturePropertiesTests : TextureFolder
    {
        /// <summary>
        /// Image type 3 is greyscale and 2 true colour; alpha follows the descriptor's alpha bits,
        /// so 16 bits with one alpha bit gives RGB5A3.
        /// </summary>
        [Theory]
        [InlineData(3, 8, 0, false, eTextureFormat.I8)]
        [InlineData(3, 16, 8, true, eTextureFormat.IA8)]
        [InlineData(2, 16, 0, false, eTextureFormat.RGB565)]
        [InlineData(2, 16, 1, true, eTextureFormat.RGB5A3)]
        [InlineData(2, 24, 0, false, eTextureFormat.RGB565)]
        [InlineData(2, 32, 8, true, eTextureFormat.CMPR)]
        public void LoadsTGAHeaderAndDefaultFormat(byte ImageType, byte Bits, byte Descriptor, bool HasAlpha, eTextureFormat Format)
        {
            TextureProperties Properties = new TextureProperties(WriteTGA("texture.tga", ImageType, 128, 64, Bits, Descriptor));

            Assert.Equal(128, Properties.Width);
            Assert.Equal(64, Properties.Height);
            Assert.Equal(Bits, Properties.BPP);
            Assert.Equal(HasAlpha, Properties.HasAlpha);
            // Every case expects 5 for this 128 by 64 image.
            Assert.Equal(5, Properties.EndLOD);
            Assert.Equal(Format, Properties.TargetFormat);
        }

        [Fact]
        public void RefusesFileThatIsNotTGA()
        {
            // The header is a valid TGA one, so only the .png name sets this file apart.
            Assert.Throws<InvalidOperationException>(() => new TextureProperties(WriteTGA("texture.png", 2, 64, 64, 24, 0)));
        }
    }
}
