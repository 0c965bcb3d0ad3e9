using System;
using System.Windows.Forms;
using Zenletia.LocalizedUI;

namespace Zenletia.VBUMShell.ViewModel
{
    /// <summary>
    /// About box opened by AboutDialogService: product name, version and copyright of the shell.
    /// </summary>
    public class frmAbout : LocalizedUserForm
    {
        private Label lblProduct;
        private Label lblVersion;
        private Label lblCopyright;
        private Button btnOK;

        public frmAbout()
        {
            InitializeComponent();
            var assembly = typeof(frmAbout).Assembly;
            lblProduct.Text = Application.ProductName;
            // Taken from the assembly holding frmAbout, while the product name comes from
            // Application, which reads the entry assembly.
            lblVersion.Text = assembly.GetName().Version.ToString();
            var copyright = (System.Reflection.AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(System.Reflection.AssemblyCopyrightAttribute));
            // Without an AssemblyCopyrightAttribute the label stays blank instead of throwing.
            lblCopyright.Text = copyright != null ? copyright.Copyright : string.Empty;
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.lblCopyright = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(360, 20);
            this.lblVersion.Location = new System.Drawing.Point(12, 36);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(360, 20);
            this.lblCopyright.Location = new System.Drawing.Point(12, 60);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(360, 20);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(297, 92);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(384, 127);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
