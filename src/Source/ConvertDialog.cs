using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace vTPLConverter
{
    public partial class ConvertDialog : Form
    {
        private ListView _ListView;
        private bool _DoConvert = true;
        private string _TexConvPath = string.Empty;
        private bool _ConvertSuccess;
        private bool _ConvertBusy = true;

        private List<TextureProperties> _FailedFiles = new List<TextureProperties>();

        public ConvertDialog(ListView ListView, string TexConvPath)
        {
            InitializeComponent();
            _ListView = ListView;
            _TexConvPath = TexConvPath;
        }

        /// <summary>
        /// Conversion runs from OnShown rather than the constructor so the dialog is already
        /// visible when progress and status updates start.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ConvertFiles();
        }

        private void ConvertFiles()
        {
            if (_ListView.Items.Count == 0)
                return;

            int CurrentFile = 0;
            int TotalFiles = 0;

            // count number of files that will be convered
            foreach(ListViewItem item in _ListView.Items)
            {
                if (item.Tag is TextureProperties)
                {
                    TotalFiles++;
                }
            }

            // init progress bar stuff
            progressBarStatus.Minimum = 0;
            // Each file is worth 10 units of progress, so 3 textures give Maximum 30 and every
            // PerformStep adds 10.
            progressBarStatus.Maximum = TotalFiles * 10;
            progressBarStatus.Step = 10;

            // The loop runs on the UI thread; the DoEvents call at its end lets a Cancel click
            // clear _DoConvert, and the loop stops before the next item.
            foreach (ListViewItem item in _ListView.Items)
            {
                if (!_DoConvert) break;

                if (item.Tag is TextureProperties)
                {
                    TextureProperties Properties = item.Tag as TextureProperties;
                    ConvertFile(Properties);

                    CurrentFile++;
                    labelStatus.Text = CurrentFile.ToString() + "/" + TotalFiles.ToString() + " - " + Properties.FileName;
                    progressBarStatus.PerformStep();
                }

                Application.DoEvents();
            }

            if (!_DoConvert)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void ConvertFile(TextureProperties Properties)
        {
            // Textures wider or taller than 1024 are skipped without running the tool and are not
            // listed in FailedFiles.
            if (Math.Max(Properties.Width, Properties.Height) > 1024)
            {
                return;
            }

            List<string> TCSLines = new List<string>(4);
            TCSLines.Add("path = ./");
            TCSLines.Add("file 0 = " + Properties.FileName);
            string UsesAlpha = (Properties.HasAlpha) ? "0" : "x";
            TCSLines.Add("image 0 = 0, " + 
                UsesAlpha + ", " +
                Properties.TargetFormat.ToString() + ", 0, " + (Properties.GenerateMipMaps ? Properties.EndLOD.ToString() : "0") + ", 0");
            TCSLines.Add("texture 0 = 0, x");

            // Script and output sit beside the source with the extension swapped, so "a.tga" gives
            // "a.tcs" and "a.tpl".
            string TCS = Properties.Path + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(Properties.FileName) + ".tcs";
            string TPL = Properties.Path + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(Properties.FileName) + ".tpl";

            // A .tcs that existed before is overwritten but kept; only a script this call created
            // is deleted afterwards.
            bool Existed = File.Exists(TCS);

            File.WriteAllLines(TCS, TCSLines.ToArray());

            // Both paths are quoted so directories containing spaces reach the tool as single
            // arguments.
            ProcessStartInfo TexConv = new ProcessStartInfo(_TexConvPath, "\"" + TCS + "\" \"" + TPL + "\"");
            TexConv.RedirectStandardOutput = true;
            TexConv.WorkingDirectory = Properties.Path;
            TexConv.UseShellExecute = false;
            TexConv.CreateNoWindow = true;

            // Reset for every file; the output handler clears it from another thread when a line
            // contains "error:".
            _ConvertSuccess = true;
            _ConvertBusy = true;

            Process Conv = Process.Start(TexConv);
            Conv.OutputDataReceived += new DataReceivedEventHandler(ConvertProcess_OutputDataReceived);
            Conv.BeginOutputReadLine();

            while (!Conv.HasExited)
            {
                Thread.Sleep(0);
            }
            // WaitForExit without a timeout also waits for the asynchronous output to drain, so a
            // late "error:" line is seen before the check below.
            Conv.WaitForExit();

            if (!_ConvertSuccess)
            {
                _FailedFiles.Add(Properties);
            }

            if (!Existed)
            {
                File.Delete(TCS);
            }
        }

        private void ConvertProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Null data marks the end of the output stream.
            if (e.Data != null)
            {
                if (e.Data.Contains("error:"))
                {
                    _ConvertSuccess = false;
                }
                    
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _DoConvert = false;
            this.DialogResult = DialogResult.Cancel;
        }

        public List<TextureProperties> FailedFiles
        {
            get
            {
                return _FailedFiles;
            }
        }
    }
}
