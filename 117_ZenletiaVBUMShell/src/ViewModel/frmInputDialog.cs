using System;
using System.Windows.Forms;
using Zenletia.LocalizedUI;

namespace Zenletia.VBUMShell.ViewModel
{
    /// <summary>
    /// Asks one line of text (InputDialogService); newName holds it once OK is pressed.
    /// </summary>
    public class frmInputDialog : LocalizedUserForm
    {
        public string newName;

        private Label lblMessage;
        private TextBox txtValue;
        private Button btnOK;
        private Button btnCancel;

        public frmInputDialog(string message, string title)
        {
            InitializeComponent();
            lblMessage.Text = message;
            Text = title;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Enter reaches this handler too, because btnOK is the AcceptButton. Cancel and Escape
            // leave newName unchanged, which is null on a fresh form.
            newName = txtValue.Text;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.txtValue = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(360, 32);
            this.txtValue.Location = new System.Drawing.Point(12, 48);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(360, 20);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(216, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 115);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
