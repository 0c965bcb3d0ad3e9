namespace Zenletia.VBUMShell.ViewModel.WindowsDialogServices.LegacyForms
{
    partial class frmBeginAssessmentTutorial
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnSkipTutorial = new System.Windows.Forms.Button();
            this.btnTutorialStarted = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label1.Location = new System.Drawing.Point(31, 27);
            this.label1.MaximumSize = new System.Drawing.Size(320, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "[Assessment Tutorial Description]";
            // 
            // btnSkipTutorial
            // 
            this.btnSkipTutorial.Location = new System.Drawing.Point(182, 13);
            this.btnSkipTutorial.Name = "btnSkipTutorial";
            this.btnSkipTutorial.Size = new System.Drawing.Size(90, 26);
            this.btnSkipTutorial.TabIndex = 1;
            this.btnSkipTutorial.Text = "[button skip]";
            this.btnSkipTutorial.UseVisualStyleBackColor = true;
            this.btnSkipTutorial.Click += new System.EventHandler(this.btnSkipTutorial_Click);
            // 
            // btnTutorialStarted
            // 
            this.btnTutorialStarted.Location = new System.Drawing.Point(278, 13);
            this.btnTutorialStarted.Name = "btnTutorialStarted";
            this.btnTutorialStarted.Size = new System.Drawing.Size(90, 26);
            this.btnTutorialStarted.TabIndex = 2;
            this.btnTutorialStarted.Text = "[button started]";
            this.btnTutorialStarted.UseVisualStyleBackColor = true;
            this.btnTutorialStarted.Click += new System.EventHandler(this.btnTutorialStarted_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.btnTutorialStarted);
            this.panel1.Controls.Add(this.btnSkipTutorial);
            this.panel1.Location = new System.Drawing.Point(-2, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(396, 59);
            this.panel1.TabIndex = 3;
            // 
            // frmBeginAssessmentTutorial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 143);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBeginAssessmentTutorial";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "[Assessment Tutorial Title]";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSkipTutorial;
        private System.Windows.Forms.Button btnTutorialStarted;
        private System.Windows.Forms.Panel panel1;
    }
}
