/*
 * Runs ConvertDialog on header-only TGA files in a temporary folder, using the TexConv.exe in the
 * test output folder, and checks which .tpl and .tcs files result, what the scripts hold and which
 * textures are reported failed.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace vTPLConverter.Tests
{
    public class ConvertDialogTests : TextureFolder
    {
        /// <summary>
        /// Builds the list the same way MainForm does, with each item's Tag holding its properties.
        /// </summary>
        private ConvertDialog Convert(params TextureProperties[] Textures)
        {
            ListView ListView = new ListView();
            foreach (TextureProperties Properties in Textures)
            {
                ListView.Items.Add(Properties.FileName).Tag = Properties;
            }

            string TexConvPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TexConv.exe");
            ConvertDialog Dialog = new ConvertDialog(ListView, TexConvPath);
            // The dialog must close with OK even when a texture fails.
            Assert.Equal(DialogResult.OK, Dialog.ShowDialog());
            return Dialog;
        }

        private string InDir(string Name)
        {
            return Path.Combine(Dir, Name);
        }

        [Fact]
        public void ConvertsEachTextureBesideIt()
        {
            ConvertDialog Dialog = Convert(
                new TextureProperties(WriteTGA("wood.tga", 2, 128, 64, 24, 0)),
                new TextureProperties(WriteTGA("leaf.tga", 2, 64, 64, 32, 8)));

            Assert.Empty(Dialog.FailedFiles);
            Assert.True(File.Exists(InDir("wood.tpl")));
            Assert.True(File.Exists(InDir("leaf.tpl")));
            // No .tcs files existed beforehand, so none may be left over.
            Assert.Empty(Directory.GetFiles(Dir, "*.tcs"));
        }

        [Fact]
        public void KeepsExistingScriptWithWhatItWrote()
        {
            TextureProperties Wood = new TextureProperties(WriteTGA("wood.tga", 2, 128, 64, 24, 0));
            TextureProperties Leaf = new TextureProperties(WriteTGA("leaf.tga", 2, 64, 64, 32, 8));
            Leaf.TargetFormat = TextureProperties.eTextureFormat.RGBA8;
            Leaf.GenerateMipMaps = false;
            // Empty scripts already there stand for files the user made; afterwards they must hold
            // the generated script.
            File.WriteAllText(InDir("wood.tcs"), "");
            File.WriteAllText(InDir("leaf.tcs"), "");

            Convert(Wood, Leaf);

            // Wood keeps its defaults: RGB565 for 24 bits without alpha, x for no alpha and LOD 0
            // to 5; Leaf's alpha gives 0, and turning mipmaps off gives a max LOD of 0.
            Assert.Equal(new[] { "path = ./", "file 0 = wood.tga", "image 0 = 0, x, RGB565, 0, 5, 0", "texture 0 = 0, x" }, File.ReadAllLines(InDir("wood.tcs")));
            Assert.Equal("image 0 = 0, 0, RGBA8, 0, 0, 0", File.ReadAllLines(InDir("leaf.tcs"))[2]);
        }

        [Fact]
        public void SkipsTextureLargerThan1024()
        {
            // A width of 2048 is over the limit, so no .tpl is written.
            Convert(new TextureProperties(WriteTGA("sky.tga", 2, 2048, 16, 24, 0)));

            Assert.False(File.Exists(InDir("sky.tpl")));
        }

        [Fact]
        public void ReportsTextureThatTexConvFailsOn()
        {
            TextureProperties Gone = new TextureProperties(WriteTGA("gone.tga", 2, 64, 64, 24, 0));
            // The header was already read, so only TexConv finds the file gone and fails on it.
            File.Delete(Gone.FullName);

            ConvertDialog Dialog = Convert(Gone);

            Assert.Equal(new[] { Gone }, Dialog.FailedFiles);
            Assert.False(File.Exists(InDir("gone.tpl")));
        }
    }
}
