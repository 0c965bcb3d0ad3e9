namespace UpgradeHelpers.SyteNix
{
    partial class CtdEditHelper
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MaskedTextBox MaskedTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // MaskedTextBox
            // 
            this.MaskedTextBox.Location = new System.Drawing.Point(0, 0);
            this.MaskedTextBox.Name = "MaskedTextBox";
            this.MaskedTextBox.Size = new System.Drawing.Size(112, 21);
            this.MaskedTextBox.TabIndex = 0;
            // 
            // CtdEditHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.MaskedTextBox);
            this.Name = "CtdEditHelper";
            this.Size = new System.Drawing.Size(111, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
