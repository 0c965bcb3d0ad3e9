namespace Zenletia.VBUMKernel
{
    partial class MessageBoxPlus
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxPlus));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnYesToAll = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.BtnYes = new System.Windows.Forms.Button();
            this.txtContent = new System.Windows.Forms.RichTextBox();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtContent, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblQuestion, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblInfo, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 4);
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnYesToAll, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnNo, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.BtnYes, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(3, 97, 147);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnYesToAll
            // 
            resources.ApplyResources(this.btnYesToAll, "btnYesToAll");
            this.btnYesToAll.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnYesToAll.ForeColor = System.Drawing.Color.FromArgb(3, 97, 147);
            this.btnYesToAll.Name = "btnYesToAll";
            this.btnYesToAll.UseVisualStyleBackColor = false;
            this.btnYesToAll.Click += new System.EventHandler(this.btnYesToAll_Click);
            // 
            // btnNo
            // 
            resources.ApplyResources(this.btnNo, "btnNo");
            this.btnNo.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnNo.ForeColor = System.Drawing.Color.FromArgb(3, 97, 147);
            this.btnNo.Name = "btnNo";
            this.btnNo.UseVisualStyleBackColor = false;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // BtnYes
            // 
            resources.ApplyResources(this.BtnYes, "BtnYes");
            this.BtnYes.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BtnYes.ForeColor = System.Drawing.Color.FromArgb(3, 97, 147);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.UseVisualStyleBackColor = false;
            this.BtnYes.Click += new System.EventHandler(this.BtnYes_Click);
            // 
            // txtContent
            // 
            this.txtContent.BackColor = System.Drawing.Color.White;
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.txtContent, 4);
            resources.ApplyResources(this.txtContent, "txtContent");
            this.txtContent.MaximumSize = new System.Drawing.Size(866, 209);
            this.txtContent.MinimumSize = new System.Drawing.Size(402, 59);
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            // 
            // lblQuestion
            // 
            resources.ApplyResources(this.lblQuestion, "lblQuestion");
            this.tableLayoutPanel1.SetColumnSpan(this.lblQuestion, 4);
            this.lblQuestion.Name = "lblQuestion";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.tableLayoutPanel1.SetColumnSpan(this.lblInfo, 4);
            this.lblInfo.Name = "lblInfo";
            // 
            // MessageBoxPlus
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxPlus";
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnYesToAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button BtnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.RichTextBox txtContent;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
