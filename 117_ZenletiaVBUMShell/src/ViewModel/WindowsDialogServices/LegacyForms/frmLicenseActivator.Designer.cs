namespace Zenletia.VBUMShell.ViewModel.WindowsDialogServices.LegacyForms
{
    partial class frmLicenseActivator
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicenseActivator));
            this.lblVBUCTitle = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lnlLicenseActivationDescription = new System.Windows.Forms.LinkLabel();
            this.lnlHelp = new System.Windows.Forms.LinkLabel();
            this.lnlAssessment = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnActivateLicense = new System.Windows.Forms.Button();
            this.btnGetFreeLicense = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.resxContainerControl1 = new Zenletia.LocalizedUI.ResxContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVBUCTitle
            // 
            this.lblVBUCTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblVBUCTitle.CausesValidation = false;
            this.lblVBUCTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblVBUCTitle.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblVBUCTitle.Location = new System.Drawing.Point(0, 114);
            this.lblVBUCTitle.Name = "lblVBUCTitle";
            this.lblVBUCTitle.Size = new System.Drawing.Size(588, 24);
            this.lblVBUCTitle.TabIndex = 4;
            this.lblVBUCTitle.Text = "Example Vendor® Visual Basic Upgrade Companion x.x";
            this.lblVBUCTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::Zenletia.VBUMShell.Properties.Resources.vbucLogo;
            this.pictureBox2.Location = new System.Drawing.Point(128, 24);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(320, 75);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lnlLicenseActivationDescription);
            this.panel1.Controls.Add(this.lnlHelp);
            this.panel1.Controls.Add(this.lnlAssessment);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnActivateLicense);
            this.panel1.Controls.Add(this.btnGetFreeLicense);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(0, 184);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(588, 322);
            this.panel1.TabIndex = 5;
            // 
            // lnlLicenseActivationDescription
            // 
            this.lnlLicenseActivationDescription.AutoSize = true;
            this.lnlLicenseActivationDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.lnlLicenseActivationDescription.LinkArea = new System.Windows.Forms.LinkArea(0, 18);
            this.lnlLicenseActivationDescription.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.lnlLicenseActivationDescription.Location = new System.Drawing.Point(31, 79);
            this.lnlLicenseActivationDescription.MaximumSize = new System.Drawing.Size(478, 0);
            this.lnlLicenseActivationDescription.Name = "lnlLicenseActivationDescription";
            this.lnlLicenseActivationDescription.Size = new System.Drawing.Size(160, 22);
            this.lnlLicenseActivationDescription.TabIndex = 7;
            this.lnlLicenseActivationDescription.TabStop = true;
            this.lnlLicenseActivationDescription.Text = "[label Assessment]";
            this.lnlLicenseActivationDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlLicenseActivationDescription_LinkClicked);
            // 
            // lnlHelp
            // 
            this.lnlHelp.AutoSize = true;
            this.lnlHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.lnlHelp.LinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnlHelp.Location = new System.Drawing.Point(489, 275);
            this.lnlHelp.Name = "lnlHelp";
            this.lnlHelp.Size = new System.Drawing.Size(77, 18);
            this.lnlHelp.TabIndex = 6;
            this.lnlHelp.TabStop = true;
            this.lnlHelp.Text = "[label help]";
            this.lnlHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlHelp_LinkClicked);
            // 
            // lnlAssessment
            // 
            this.lnlAssessment.AutoSize = true;
            this.lnlAssessment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.lnlAssessment.LinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnlAssessment.Location = new System.Drawing.Point(346, 275);
            this.lnlAssessment.Name = "lnlAssessment";
            this.lnlAssessment.Size = new System.Drawing.Size(132, 18);
            this.lnlAssessment.TabIndex = 5;
            this.lnlAssessment.TabStop = true;
            this.lnlAssessment.Text = "[label Assessment]";
            this.lnlAssessment.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlAssessment_LinkClicked);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(34, 252);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(530, 2);
            this.label5.TabIndex = 4;
            // 
            // btnActivateLicense
            // 
            this.btnActivateLicense.Location = new System.Drawing.Point(432, 191);
            this.btnActivateLicense.Name = "btnActivateLicense";
            this.btnActivateLicense.Size = new System.Drawing.Size(121, 34);
            this.btnActivateLicense.TabIndex = 3;
            this.btnActivateLicense.Text = "[button Activate License]";
            this.btnActivateLicense.UseVisualStyleBackColor = true;
            this.btnActivateLicense.Click += new System.EventHandler(this.btnActivateLicense_Click);
            // 
            // btnGetFreeLicense
            // 
            this.btnGetFreeLicense.Location = new System.Drawing.Point(305, 191);
            this.btnGetFreeLicense.Name = "btnGetFreeLicense";
            this.btnGetFreeLicense.Size = new System.Drawing.Size(121, 34);
            this.btnGetFreeLicense.TabIndex = 2;
            this.btnGetFreeLicense.Text = "[button Get License]";
            this.btnGetFreeLicense.UseVisualStyleBackColor = true;
            this.btnGetFreeLicense.Click += new System.EventHandler(this.btnGetFreeLicense_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(31, 20);
            this.label4.MaximumSize = new System.Drawing.Size(538, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(158, 18);
            this.label4.TabIndex = 1;
            this.label4.Text = "[Description Activation]";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(31, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(522, 24);
            this.label3.TabIndex = 0;
            this.label3.Text = "[Title Activation]";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label2.Location = new System.Drawing.Point(0, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(588, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "World's most-used tool for migrating from VB6 to .NET";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // resxContainerControl1
            // 
            this.resxContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.resxContainerControl1.Name = "resxContainerControl1";
            this.resxContainerControl1.TabIndex = 0;
            // 
            // frmLicenseActivator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Zenletia.VBUMShell.Properties.Resources.BlueBG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(584, 498);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblVBUCTitle);
            this.Controls.Add(this.pictureBox2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseActivator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[Title Window]";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblVBUCTitle;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lnlHelp;
        private System.Windows.Forms.LinkLabel lnlAssessment;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnActivateLicense;
        private System.Windows.Forms.Button btnGetFreeLicense;
        private Zenletia.LocalizedUI.ResxContainerControl resxContainerControl1;
        private System.Windows.Forms.LinkLabel lnlLicenseActivationDescription;
    }
}
