namespace MyClipBoard
{
    partial class AddReplaceMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddReplaceMenu));
            this.cmbRepBefore = new System.Windows.Forms.ComboBox();
            this.chkSeikiBefore = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.cmbRepAfter = new System.Windows.Forms.ComboBox();
            this.chkSeikiAfter = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbRepBefore
            // 
            this.cmbRepBefore.FormattingEnabled = true;
            this.cmbRepBefore.Location = new System.Drawing.Point(4, 48);
            this.cmbRepBefore.Name = "cmbRepBefore";
            this.cmbRepBefore.Size = new System.Drawing.Size(276, 20);
            this.cmbRepBefore.TabIndex = 1;
            // 
            // chkSeikiBefore
            // 
            this.chkSeikiBefore.AutoSize = true;
            this.chkSeikiBefore.Location = new System.Drawing.Point(12, 74);
            this.chkSeikiBefore.Name = "chkSeikiBefore";
            this.chkSeikiBefore.Size = new System.Drawing.Size(72, 16);
            this.chkSeikiBefore.TabIndex = 2;
            this.chkSeikiBefore.Text = "正規表現";
            this.chkSeikiBefore.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "置換前";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(192, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 34);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(101, 215);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(85, 34);
            this.btnReplace.TabIndex = 5;
            this.btnReplace.Text = "決定";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // cmbRepAfter
            // 
            this.cmbRepAfter.FormattingEnabled = true;
            this.cmbRepAfter.Location = new System.Drawing.Point(4, 135);
            this.cmbRepAfter.Name = "cmbRepAfter";
            this.cmbRepAfter.Size = new System.Drawing.Size(276, 20);
            this.cmbRepAfter.TabIndex = 3;
            // 
            // chkSeikiAfter
            // 
            this.chkSeikiAfter.AutoSize = true;
            this.chkSeikiAfter.Location = new System.Drawing.Point(12, 161);
            this.chkSeikiAfter.Name = "chkSeikiAfter";
            this.chkSeikiAfter.Size = new System.Drawing.Size(72, 16);
            this.chkSeikiAfter.TabIndex = 4;
            this.chkSeikiAfter.Text = "正規表現";
            this.chkSeikiAfter.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "置換後";
            // 
            // AddReplaceMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.cmbRepAfter);
            this.Controls.Add(this.chkSeikiAfter);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.cmbRepBefore);
            this.Controls.Add(this.chkSeikiBefore);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddReplaceMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddReplaceMenu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbRepBefore;
        private System.Windows.Forms.CheckBox chkSeikiBefore;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.ComboBox cmbRepAfter;
        private System.Windows.Forms.CheckBox chkSeikiAfter;
        private System.Windows.Forms.Label label2;
    }
}
