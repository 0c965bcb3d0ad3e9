/*
 * Shows a modal message with an info label, a read-only text area and up to two buttons, and
 * returns which button closed it. The extra button is hidden when its text is null. Show grows the
 * window to fit the content before displaying it. Each button click stores its Result in the
 * public field and closes the form, and Show reads that field after ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Zenletia.VBUMShell.ViewModel
{
    public partial class MessageBoxExtra : LocalizedUI.LocalizedUserForm
    {
        public enum Result
        {
            ExtraButton,
            Accept
        }

        /// <summary>
        /// Button chosen by the user to close the dialog
        /// </summary>
        public Result DialogResult = Result.Accept;

        private MessageBoxExtra(string info, string caption, string content, string question, string extraButtonText)
        {
            InitializeComponent();
            lblInfo.Text = info;
            this.Text = caption;
            txtContent.Text = content;
            btnExtraButton.Visible = (extraButtonText != null);
            if (extraButtonText != null)
            {
                btnExtraButton.Text = extraButtonText;
            }
        }

        public static Result Show(string info, string caption,string content, string question,string showExtraButtonText)
        {
            var msgBoxExtra = new MessageBoxExtra(info, caption, content, question, showExtraButtonText);
            // Needs one line height per content line plus one spare line. Example: 5 lines at a
            // font height of 13 need 78 pixels; with a box height of 59 the window grows by 19.
            if ((msgBoxExtra.txtContent.Lines.Length + 1) * msgBoxExtra.txtContent.Font.Height > msgBoxExtra.txtContent.Height)
            {
                msgBoxExtra.Height += (msgBoxExtra.txtContent.Lines.Length + 1) * msgBoxExtra.txtContent.Font.Height - msgBoxExtra.txtContent.Height;
            }
            //show the messagebox
            msgBoxExtra.ShowDialog();
            // Read before Dispose, because the form is not used after that.
            var result = msgBoxExtra.DialogResult;
            msgBoxExtra.Dispose();
            return result;
        }

        private void btnExtraButton_Click(object sender, EventArgs e)
        {
            DialogResult = Result.ExtraButton;
            Close();
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
           DialogResult = Result.Accept;
            Close();
        }
    }
}
