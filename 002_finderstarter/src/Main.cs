/*
 * Updates the program and then launches it. Once the window is first shown, VersionDownloader.Init
 * is awaited, and VersionDownloader.Start runs only if Init returns true. Either way, the main
 * program is then started and this window closes. The window itself is handed to Init.
 * ProgressInit and ProgressStep do their control updates inside Utils.InvokeAction.
 */
using CommonControlLibrary;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace finder_starter
{
    /// <summary>
    /// The starter's window: it updates the program's files from the update server, shows the
    /// progress, then starts the program.
    /// </summary>
    public class Main : Form
    {
        private readonly ProgressBar progressBar;
        private readonly Label labelFile;

        public Main()
        {
            Text = Defs.Brand_Name;
            ClientSize = new Size(420, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            labelFile = new Label { Location = new Point(12, 12), Size = new Size(396, 20), Text = "업데이트 확인중..." };
            progressBar = new ProgressBar { Location = new Point(12, 40), Size = new Size(396, 24) };
            Controls.Add(labelFile);
            Controls.Add(progressBar);
        }

        /// <summary>
        /// Runs after the window is on screen, so the label and bar are visible during the update.
        /// A false Init skips Start but still launches the program and closes the window.
        /// </summary>
        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (await VersionDownloader.Init(this))
                await VersionDownloader.Start();
            StartMainProgram();
            Close();
        }

        public void ProgressInit(int total)
        {
            Utils.InvokeAction(this, () =>
            {
                // Math.Max keeps Maximum at least 1, so a total of zero or below still gives the
                // bar a valid range.
                progressBar.Maximum = Math.Max(total, 1);
                progressBar.Value = 0;
            });
        }

        public void ProgressStep(string filePath)
        {
            Utils.InvokeAction(this, () =>
            {
                labelFile.Text = filePath;
                // Steps beyond the total leave the bar full instead of pushing Value past Maximum,
                // which ProgressBar rejects.
                if (progressBar.Value < progressBar.Maximum)
                    progressBar.Value++;
            });
        }

        private void StartMainProgram()
        {
            try
            {
                // Starts the program's exe from the starter's own folder with the argument
                // APIUPDATED. A start failure is only reported in a message box, and the caller
                // closes the window afterwards anyway.
                Process.Start(new ProcessStartInfo
                {
                    FileName = Path.Combine(Application.StartupPath, Defs.Main_Name + ".exe"),
                    Arguments = "APIUPDATED",
                    WorkingDirectory = Application.StartupPath,
                    UseShellExecute = false
                });
            }
            catch (Exception ex)
            {
                Utils.MessageBoxShow(ex.Message);
            }
        }
    }
}
