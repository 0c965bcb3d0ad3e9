/*
 * Shows a modal prompt with Yes, No, Yes to All and Cancel buttons and reports which one closed
 * it. Show builds the form, runs it with ShowDialog, reads the choice from the DialogResult field
 * and only then disposes the form; each click handler stores its value in that field before
 * calling Close.
 */
using System;
using System.Windows.Forms;

namespace Zenletia.VBUMKernel
{
    public partial class MessageBoxPlus : Zenletia.LocalizedUI.LocalizedUserForm
    {
        public enum Result
        {
            YesToAll,
            Yes,
            No,
            Cancel
        }
        /// <summary>
        /// This field hides the inherited Form.DialogResult property; it starts as Cancel, so a
        /// window closed without pressing any button, for example from the title bar, reports
        /// Cancel.
        /// </summary>
        public MessageBoxPlus.Result DialogResult = Result.Cancel;

        /// <summary>
        /// Only Yes to All and Cancel are toggled here; the other buttons keep their designer
        /// visibility.
        /// </summary>
        public MessageBoxPlus(string info, string caption, string content, string question,
            bool showYesToAll, bool showCancel)
        {
            InitializeComponent();
            lblInfo.Text = info;
            Text = caption;
            txtContent.Text = content;
            lblQuestion.Text = question;
            btnYesToAll.Visible = showYesToAll;
            btnCancel.Visible = showCancel;
        }

        public static MessageBoxPlus.Result Show(string info, string caption, string content, string question,
            bool showYesToAll, bool showCancel)
        {
            MessageBoxPlus form = new MessageBoxPlus(info, caption, content, question, showYesToAll,
            showCancel);
            form.ShowDialog();

            // Read before Dispose, because the value lives on the form instance.
            MessageBoxPlus.Result result = form.DialogResult;
            form.Dispose();

            return result;
        }

        private void btnYesToAll_Click(object sender, EventArgs e)
        {
            this.DialogResult = Result.YesToAll;            
            this.Close();
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = Result.Yes;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = Result.No;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = Result.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
