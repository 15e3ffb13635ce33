using System;
using System.Windows.Forms;
using SybeTia.Core;

namespace SybeTia.WinForms
{
    /// <summary>
    /// Shows an error to the user.
    /// </summary>
    public static class SendErrorDialog
    {
        /// <summary>
        /// With showDetails the whole exception (type, message, stack) is shown, else its message.
        /// The caption names ErrorDispatcher.Project when set.
        /// </summary>
        public static DialogResult ShowForm(string title, Exception ex, bool showDetails)
        {
            string caption = string.IsNullOrEmpty(ErrorDispatcher.Project) ? title : ErrorDispatcher.Project + " - " + title;
            return MessageBox.Show(showDetails ? ex.ToString() : ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
