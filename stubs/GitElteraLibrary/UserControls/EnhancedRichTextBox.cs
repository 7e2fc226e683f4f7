// Stand-in for the maker's log box: a RichTextBox that appends the log messages of one workspace.
using ElteraBase.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GitElteraLibrary.UserControls
{
    public class EnhancedRichTextBox : RichTextBox
    {
        public string Category { get; set; }

        /// <summary>
        /// Appends the message when it belongs to the given workspace or to none. Safe to call
        /// from any thread.
        /// </summary>
        public void LogOutput(LogMessageToOutputEventArgs e, string workspaceFolder)
        {
            if (!string.IsNullOrEmpty(e.WorkspaceFolder) && !string.Equals(e.WorkspaceFolder, workspaceFolder, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => LogOutput(e, workspaceFolder)));
                return;
            }
            SelectionStart = TextLength;
            SelectionColor = e.Type == LogMessageType.Error ? Color.Red : e.Type == LogMessageType.Complete ? Color.Green : ForeColor;
            AppendText(e.Message + Environment.NewLine);
            ScrollToCaret();
        }
    }
}
