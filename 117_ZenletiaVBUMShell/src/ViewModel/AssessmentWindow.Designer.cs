namespace Zenletia.VBUMShell.ViewModel
{
	partial class AssessmentWindow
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssessmentWindow));
			this.uxStopFinnish = new System.Windows.Forms.Button();
			this.uxRunAssessment = new System.Windows.Forms.Button();
			this.pbAssessmentLight = new System.Windows.Forms.ProgressBar();
			this.uxShowResults = new System.Windows.Forms.Button();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.UxAssessmentLight = new System.Windows.Forms.Label();
			this.UxAssessmentFull = new System.Windows.Forms.Label();
			this.uxMessage = new System.Windows.Forms.Label();
			this.uxCurrentStepText = new System.Windows.Forms.Label();
			this.pbAssessmentFull = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pbAssessmentFull)).BeginInit();
			this.SuspendLayout();
			// 
			// uxStopFinnish
			// 
			this.uxStopFinnish.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.uxStopFinnish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.uxStopFinnish.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.uxStopFinnish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
			this.uxStopFinnish.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.uxStopFinnish.Location = new System.Drawing.Point(593, 76);
			this.uxStopFinnish.Name = "uxStopFinnish";
			this.uxStopFinnish.Size = new System.Drawing.Size(89, 23);
			this.uxStopFinnish.TabIndex = 23;
			this.uxStopFinnish.Text = "Stop";
			this.uxStopFinnish.UseVisualStyleBackColor = false;
			this.uxStopFinnish.Click += new System.EventHandler(this.uxStopFinnish_Click);
			// 
			// uxRunAssessment
			// 
			this.uxRunAssessment.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.uxRunAssessment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.uxRunAssessment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.uxRunAssessment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
			this.uxRunAssessment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.uxRunAssessment.Location = new System.Drawing.Point(491, 76);
			this.uxRunAssessment.Name = "uxRunAssessment";
			this.uxRunAssessment.Size = new System.Drawing.Size(96, 23);
			this.uxRunAssessment.TabIndex = 22;
			this.uxRunAssessment.Text = "Run";
			this.uxRunAssessment.UseVisualStyleBackColor = false;
			this.uxRunAssessment.Click += new System.EventHandler(this.uxRunAssessment_Click);
			// 
			// pbAssessmentLight
			// 
			this.pbAssessmentLight.Location = new System.Drawing.Point(107, 12);
			this.pbAssessmentLight.Name = "pbAssessmentLight";
			this.pbAssessmentLight.Size = new System.Drawing.Size(480, 22);
			this.pbAssessmentLight.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pbAssessmentLight.TabIndex = 24;
			// 
			// uxShowResults
			// 
			this.uxShowResults.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.uxShowResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.uxShowResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.uxShowResults.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
			this.uxShowResults.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.uxShowResults.Location = new System.Drawing.Point(593, 11);
			this.uxShowResults.Name = "uxShowResults";
			this.uxShowResults.Size = new System.Drawing.Size(89, 23);
			this.uxShowResults.TabIndex = 26;
			this.uxShowResults.Text = "Show results";
			this.uxShowResults.UseVisualStyleBackColor = false;
			this.uxShowResults.Visible = false;
			this.uxShowResults.Click += new System.EventHandler(this.uxShowResults_Click);
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// UxAssessmentLight
			// 
			this.UxAssessmentLight.AutoSize = true;
			this.UxAssessmentLight.Location = new System.Drawing.Point(12, 17);
			this.UxAssessmentLight.Name = "UxAssessmentLight";
			this.UxAssessmentLight.Size = new System.Drawing.Size(89, 13);
			this.UxAssessmentLight.TabIndex = 31;
			this.UxAssessmentLight.Text = "Assessment Light";
			// 
			// UxAssessmentFull
			// 
			this.UxAssessmentFull.AutoSize = true;
			this.UxAssessmentFull.Location = new System.Drawing.Point(12, 45);
			this.UxAssessmentFull.Name = "UxAssessmentFull";
			this.UxAssessmentFull.Size = new System.Drawing.Size(82, 13);
			this.UxAssessmentFull.TabIndex = 32;
			this.UxAssessmentFull.Text = "Assessment Full";
			// 
			// uxMessage
			// 
			this.uxMessage.AutoSize = true;
			this.uxMessage.BackColor = System.Drawing.SystemColors.Info;
			this.uxMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxMessage.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.uxMessage.Location = new System.Drawing.Point(211, 13);
			this.uxMessage.Name = "uxMessage";
			this.uxMessage.Padding = new System.Windows.Forms.Padding(5);
			this.uxMessage.Size = new System.Drawing.Size(227, 34);
			this.uxMessage.TabIndex = 42;
			this.uxMessage.Text = "Cancelling, please wait...";
			this.uxMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// uxCurrentStepText
			// 
			this.uxCurrentStepText.AutoSize = true;
			this.uxCurrentStepText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxCurrentStepText.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.uxCurrentStepText.Location = new System.Drawing.Point(12, 79);
			this.uxCurrentStepText.Name = "uxCurrentStepText";
			this.uxCurrentStepText.Size = new System.Drawing.Size(75, 15);
			this.uxCurrentStepText.TabIndex = 33;
			this.uxCurrentStepText.Text = "Current Step";
			// 
			// pbAssessmentFull
			// 
			this.pbAssessmentFull.BackColor = System.Drawing.Color.Transparent;
			this.pbAssessmentFull.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pbAssessmentFull.Image = global::Zenletia.VBUMShell.Properties.Resources.upload;
			this.pbAssessmentFull.Location = new System.Drawing.Point(107, 40);
			this.pbAssessmentFull.Name = "pbAssessmentFull";
			this.pbAssessmentFull.Size = new System.Drawing.Size(480, 22);
			this.pbAssessmentFull.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbAssessmentFull.TabIndex = 34;
			this.pbAssessmentFull.TabStop = false;
			this.pbAssessmentFull.Visible = false;
			this.pbAssessmentFull.WaitOnLoad = true;
			// 
			// AssessmentWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(700, 108);
			this.Controls.Add(this.pbAssessmentFull);
			this.Controls.Add(this.uxCurrentStepText);
			this.Controls.Add(this.UxAssessmentFull);
			this.Controls.Add(this.UxAssessmentLight);
			this.Controls.Add(this.uxStopFinnish);
			this.Controls.Add(this.uxRunAssessment);
			this.Controls.Add(this.uxMessage);
			this.Controls.Add(this.uxShowResults);
			this.Controls.Add(this.pbAssessmentLight);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AssessmentWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Assessment";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AssessmentWindow_FormClosing);
			this.Load += new System.EventHandler(this.AssessmentWindow_Load);
			((System.ComponentModel.ISupportInitialize)(this.pbAssessmentFull)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Button uxStopFinnish;
		private System.Windows.Forms.Button uxRunAssessment;
		private System.Windows.Forms.ProgressBar pbAssessmentLight;
		private System.Windows.Forms.Button uxShowResults;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private System.Windows.Forms.Label UxAssessmentLight;
		private System.Windows.Forms.Label UxAssessmentFull;
		private System.Windows.Forms.Label uxCurrentStepText;
		private System.Windows.Forms.Label uxMessage;
        private System.Windows.Forms.PictureBox pbAssessmentFull;
    }
}
