using System;
using System.IO;
using System.Windows.Forms;
using Zenletia.LocalizedUI;

namespace Zenletia.VBUMShell.PresentationLayer
{
    /// <summary>
    /// Shows a source file with the line of a dynamic reference selected (ReferencesViewModel);
    /// the title names the class the reference creates.
    /// </summary>
    public class frmCodeViewer : LocalizedUserForm
    {
        private TextBox txtCode;
        private readonly int lineNumber;

        public frmCodeViewer(string file, int lineNumber, string classId)
        {
            InitializeComponent();
            this.lineNumber = lineNumber;
            Text = classId + " - " + file;
            // The whole file is read in the constructor, so a missing or unreadable file throws
            // here, before the form is shown.
            txtCode.Lines = File.ReadAllLines(file);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Line numbers are 1-based; a number outside the file selects nothing.
            if (lineNumber >= 1 && lineNumber <= txtCode.Lines.Length)
            {
                // Example: lineNumber 3 selects all of Lines[2], starting at the first character
                // of the third line.
                txtCode.Select(txtCode.GetFirstCharIndexFromLine(lineNumber - 1), txtCode.Lines[lineNumber - 1].Length);
                txtCode.ScrollToCaret();
            }
        }

        private void InitializeComponent()
        {
            this.txtCode = new TextBox();
            this.SuspendLayout();
            this.txtCode.Dock = DockStyle.Fill;
            this.txtCode.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtCode.HideSelection = false;
            this.txtCode.Multiline = true;
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.ScrollBars = ScrollBars.Both;
            this.txtCode.WordWrap = false;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.txtCode);
            this.Name = "frmCodeViewer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
