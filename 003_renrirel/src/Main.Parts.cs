using CommonControlLibrary;
using renrirel.Connect;
using renrirel.Page;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renrirel
{
    /// <summary>
    /// The objects Main creates and holds, in the order their constructors need them.
    /// </summary>
    public partial class Main
    {
        PageSub_Notice _PageSub_Notice;
        Form noticeWindow;

        void CreateParts()
        {
            // Keeps the machine awake while the program runs. The call exists only on Windows;
            // elsewhere it throws, and the program goes on without it.
            try { SleepModeHelper.Prevent(); }
            catch (Exception e) { Utils.WriteSystemLogToLocal("SleepModeHelper : " + e.Message); }
            CreateWorkspaceParts();
        }

        void OnClosingParts()
        {
            // The screens' places as the user left them, loaded at the next start.
            if (screenManager?.onLoad == false)
                try { screenManager.SaveScreen(); }
                catch (Exception e) { Utils.WriteSystemLogToLocal(e.Message); }
            try { SleepModeHelper.Allow(); }
            catch (Exception) { }
        }

        /// <summary>Shows the notice in its own window; an empty text closes it.</summary>
        void ShowNotice(string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                noticeWindow?.Hide();
                return;
            }
            if (noticeWindow == null || noticeWindow.IsDisposed)
            {
                _PageSub_Notice = new PageSub_Notice(this) { Dock = DockStyle.Fill };
                noticeWindow = new Form { Text = "공지사항", Size = new Size(480, 360), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false };
                noticeWindow.Controls.Add(_PageSub_Notice);
                noticeWindow.FormClosing += (s, e) =>
                {
                    if (e.CloseReason != CloseReason.UserClosing) return;
                    e.Cancel = true;
                    noticeWindow.Hide();
                };
            }
            _PageSub_Notice.SetNotice(message);
            noticeWindow.Show(this);
            noticeWindow.BringToFront();
        }
    }
}
