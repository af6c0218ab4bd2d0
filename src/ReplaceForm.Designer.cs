namespace MyClipBoard
{
    partial class ReplaceForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplaceForm));
            this.txtTarget = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbRepBefore = new System.Windows.Forms.ComboBox();
            this.chkSeikiBefore = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbRepAfter = new System.Windows.Forms.ComboBox();
            this.chkSeikiAfter = new System.Windows.Forms.CheckBox();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.Text = "置換対象";
            // 
            // txtTarget
            // 
            this.txtTarget.Location = new System.Drawing.Point(4, 27);
            this.txtTarget.Multiline = true;
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.ReadOnly = true;
            this.txtTarget.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTarget.Size = new System.Drawing.Size(276, 90);
            this.txtTarget.TabIndex = 0;
            this.txtTarget.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.Text = "置換前";
            // 
            // cmbRepBefore
            // 
            this.cmbRepBefore.FormattingEnabled = true;
            this.cmbRepBefore.Location = new System.Drawing.Point(4, 145);
            this.cmbRepBefore.Name = "cmbRepBefore";
            this.cmbRepBefore.Size = new System.Drawing.Size(276, 20);
            this.cmbRepBefore.TabIndex = 1;
            // 
            // chkSeikiBefore
            // 
            this.chkSeikiBefore.AutoSize = true;
            this.chkSeikiBefore.Location = new System.Drawing.Point(12, 171);
            this.chkSeikiBefore.Name = "chkSeikiBefore";
            this.chkSeikiBefore.Size = new System.Drawing.Size(72, 16);
            this.chkSeikiBefore.TabIndex = 2;
            this.chkSeikiBefore.Text = "正規表現";
            this.chkSeikiBefore.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 197);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.Text = "置換後";
            // 
            // cmbRepAfter
            // 
            this.cmbRepAfter.FormattingEnabled = true;
            this.cmbRepAfter.Location = new System.Drawing.Point(4, 215);
            this.cmbRepAfter.Name = "cmbRepAfter";
            this.cmbRepAfter.Size = new System.Drawing.Size(276, 20);
            this.cmbRepAfter.TabIndex = 3;
            // 
            // chkSeikiAfter
            // 
            this.chkSeikiAfter.AutoSize = true;
            this.chkSeikiAfter.Location = new System.Drawing.Point(12, 241);
            this.chkSeikiAfter.Name = "chkSeikiAfter";
            this.chkSeikiAfter.Size = new System.Drawing.Size(72, 16);
            this.chkSeikiAfter.TabIndex = 4;
            this.chkSeikiAfter.Text = "正規表現";
            this.chkSeikiAfter.UseVisualStyleBackColor = true;
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(101, 268);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(85, 34);
            this.btnReplace.TabIndex = 5;
            this.btnReplace.Text = "置換";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(192, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 34);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ReplaceForm
            // 
            this.AcceptButton = this.btnReplace;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 314);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTarget);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbRepBefore);
            this.Controls.Add(this.chkSeikiBefore);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbRepAfter);
            this.Controls.Add(this.chkSeikiAfter);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReplaceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ReplaceForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtTarget;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbRepBefore;
        private System.Windows.Forms.CheckBox chkSeikiBefore;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbRepAfter;
        private System.Windows.Forms.CheckBox chkSeikiAfter;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnCancel;
    }
}
