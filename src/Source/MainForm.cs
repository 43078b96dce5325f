/*
 * Lets the user pick TGA files, loads each into a TextureProperties kept in its list item's Tag,
 * and shows the selected one in the property grid for editing. Convert hands the whole list to
 * ConvertDialog with TexConv.exe from the program's own folder, then lists any textures that
 * failed.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace vTPLConverter
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (openFileDialogTextures.ShowDialog(this) != DialogResult.OK)
                return;

            // Files are loaded one by one, so an InvalidOperationException from a bad file only
            // skips that file after an error box; the rest are still added.
            foreach (string FileName in openFileDialogTextures.FileNames)
            {
                try
                {
                    TextureProperties Properties = new TextureProperties(FileName);
                    listViewFiles.Items.Add(Properties.FileName).Tag = Properties;
                }
                catch (InvalidOperationException ex)
                {
                    MessageBox.Show(this, FileName + ": " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonConvert_Click(object sender, EventArgs e)
        {
            // TexConv.exe must sit beside the executable, since the path comes from
            // Application.StartupPath.
            ConvertDialog Dialog = new ConvertDialog(listViewFiles, Path.Combine(Application.StartupPath, "TexConv.exe"));
            Dialog.ShowDialog(this);

            // The modal dialog has closed by now, so FailedFiles is final; each failed name goes
            // on its own line.
            if (Dialog.FailedFiles.Count > 0)
            {
                string Message = "The following files failed to convert:";
                foreach (TextureProperties Properties in Dialog.FailedFiles)
                {
                    Message += Environment.NewLine + Properties.FileName;
                }
                MessageBox.Show(this, Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void listViewFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewFiles.SelectedItems.Count > 0)
            {
                // The grid edits the very object stored in the Tag, so changes made here stay with
                // that list item; MultiSelect is off, so at most one item is selected.
                propertyGridTexture.SelectedObject = listViewFiles.SelectedItems[0].Tag;
            }
            else
            {
                propertyGridTexture.SelectedObject = null;
            }
        }
    }
}
