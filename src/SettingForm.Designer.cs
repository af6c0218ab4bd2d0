namespace MyClipBoard
{
    partial class SettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.tabSetting = new System.Windows.Forms.TabControl();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.tabPageReplace = new System.Windows.Forms.TabPage();
            this.tabPageGroup = new System.Windows.Forms.TabPage();
            this.grpHotKey = new System.Windows.Forms.GroupBox();
            this.chkAlt = new System.Windows.Forms.CheckBox();
            this.chkCtrl = new System.Windows.Forms.CheckBox();
            this.chkShift = new System.Windows.Forms.CheckBox();
            this.chkWin = new System.Windows.Forms.CheckBox();
            this.cmbKey = new System.Windows.Forms.ComboBox();
            this.lblClipRireki = new System.Windows.Forms.Label();
            this.numClipRireki = new System.Windows.Forms.NumericUpDown();
            this.lblRowHeight = new System.Windows.Forms.Label();
            this.numRowHeight = new System.Windows.Forms.NumericUpDown();
            this.lblShortCut = new System.Windows.Forms.Label();
            this.txtShortCut = new System.Windows.Forms.TextBox();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.lblSufix = new System.Windows.Forms.Label();
            this.txtSufix = new System.Windows.Forms.TextBox();
            this.lblFileOrderBy = new System.Windows.Forms.Label();
            this.cmbFileOrderBy = new System.Windows.Forms.ComboBox();
            this.chkLIFO = new System.Windows.Forms.CheckBox();
            this.chkAutoPaste = new System.Windows.Forms.CheckBox();
            this.chkSameDataAdd = new System.Windows.Forms.CheckBox();
            this.chkDeleteRirekiForExit = new System.Windows.Forms.CheckBox();
            this.chkGetFullPath = new System.Windows.Forms.CheckBox();
            this.chkWithFileLastDay = new System.Windows.Forms.CheckBox();
            this.chkWithFileVersion = new System.Windows.Forms.CheckBox();
            this.chkIsShowBalloon = new System.Windows.Forms.CheckBox();
            this.lstReplace = new System.Windows.Forms.ListBox();
            this.btnAddReplace = new System.Windows.Forms.Button();
            this.btnEditReplace = new System.Windows.Forms.Button();
            this.btnDeleteReplace = new System.Windows.Forms.Button();
            this.lstGroup = new System.Windows.Forms.ListBox();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnEditGroup = new System.Windows.Forms.Button();
            this.btnDeleteGroup = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabSetting.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.tabPageReplace.SuspendLayout();
            this.tabPageGroup.SuspendLayout();
            this.grpHotKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.tabPageSetting);
            this.tabSetting.Controls.Add(this.tabPageReplace);
            this.tabSetting.Controls.Add(this.tabPageGroup);
            this.tabSetting.Location = new System.Drawing.Point(0, 0);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.Size = new System.Drawing.Size(344, 420);
            this.tabSetting.TabIndex = 0;
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.Controls.Add(this.grpHotKey);
            this.tabPageSetting.Controls.Add(this.lblClipRireki);
            this.tabPageSetting.Controls.Add(this.numClipRireki);
            this.tabPageSetting.Controls.Add(this.lblRowHeight);
            this.tabPageSetting.Controls.Add(this.numRowHeight);
            this.tabPageSetting.Controls.Add(this.lblShortCut);
            this.tabPageSetting.Controls.Add(this.txtShortCut);
            this.tabPageSetting.Controls.Add(this.lblPrefix);
            this.tabPageSetting.Controls.Add(this.txtPrefix);
            this.tabPageSetting.Controls.Add(this.lblSufix);
            this.tabPageSetting.Controls.Add(this.txtSufix);
            this.tabPageSetting.Controls.Add(this.lblFileOrderBy);
            this.tabPageSetting.Controls.Add(this.cmbFileOrderBy);
            this.tabPageSetting.Controls.Add(this.chkLIFO);
            this.tabPageSetting.Controls.Add(this.chkAutoPaste);
            this.tabPageSetting.Controls.Add(this.chkSameDataAdd);
            this.tabPageSetting.Controls.Add(this.chkDeleteRirekiForExit);
            this.tabPageSetting.Controls.Add(this.chkGetFullPath);
            this.tabPageSetting.Controls.Add(this.chkWithFileLastDay);
            this.tabPageSetting.Controls.Add(this.chkWithFileVersion);
            this.tabPageSetting.Controls.Add(this.chkIsShowBalloon);
            this.tabPageSetting.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.Size = new System.Drawing.Size(336, 394);
            this.tabPageSetting.TabIndex = 0;
            this.tabPageSetting.Text = "設定";
            this.tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // tabPageReplace
            // 
            this.tabPageReplace.Controls.Add(this.lstReplace);
            this.tabPageReplace.Controls.Add(this.btnAddReplace);
            this.tabPageReplace.Controls.Add(this.btnEditReplace);
            this.tabPageReplace.Controls.Add(this.btnDeleteReplace);
            this.tabPageReplace.Location = new System.Drawing.Point(4, 22);
            this.tabPageReplace.Name = "tabPageReplace";
            this.tabPageReplace.Size = new System.Drawing.Size(336, 394);
            this.tabPageReplace.TabIndex = 1;
            this.tabPageReplace.Text = "置換";
            this.tabPageReplace.UseVisualStyleBackColor = true;
            // 
            // tabPageGroup
            // 
            this.tabPageGroup.Controls.Add(this.lstGroup);
            this.tabPageGroup.Controls.Add(this.btnAddGroup);
            this.tabPageGroup.Controls.Add(this.btnEditGroup);
            this.tabPageGroup.Controls.Add(this.btnDeleteGroup);
            this.tabPageGroup.Location = new System.Drawing.Point(4, 22);
            this.tabPageGroup.Name = "tabPageGroup";
            this.tabPageGroup.Size = new System.Drawing.Size(336, 394);
            this.tabPageGroup.TabIndex = 2;
            this.tabPageGroup.Text = "定型文グループ";
            this.tabPageGroup.UseVisualStyleBackColor = true;
            // 
            // grpHotKey
            // 
            this.grpHotKey.Controls.Add(this.chkAlt);
            this.grpHotKey.Controls.Add(this.chkCtrl);
            this.grpHotKey.Controls.Add(this.chkShift);
            this.grpHotKey.Controls.Add(this.chkWin);
            this.grpHotKey.Controls.Add(this.cmbKey);
            this.grpHotKey.Location = new System.Drawing.Point(6, 6);
            this.grpHotKey.Name = "grpHotKey";
            this.grpHotKey.Size = new System.Drawing.Size(322, 48);
            this.grpHotKey.TabIndex = 0;
            this.grpHotKey.Text = "ホットキー";
            // 
            // chkAlt
            // 
            this.chkAlt.Location = new System.Drawing.Point(8, 20);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Size = new System.Drawing.Size(42, 16);
            this.chkAlt.TabIndex = 0;
            this.chkAlt.Text = "Alt";
            this.chkAlt.UseVisualStyleBackColor = true;
            // 
            // chkCtrl
            // 
            this.chkCtrl.Location = new System.Drawing.Point(56, 20);
            this.chkCtrl.Name = "chkCtrl";
            this.chkCtrl.Size = new System.Drawing.Size(46, 16);
            this.chkCtrl.TabIndex = 1;
            this.chkCtrl.Text = "Ctrl";
            this.chkCtrl.UseVisualStyleBackColor = true;
            // 
            // chkShift
            // 
            this.chkShift.Location = new System.Drawing.Point(108, 20);
            this.chkShift.Name = "chkShift";
            this.chkShift.Size = new System.Drawing.Size(50, 16);
            this.chkShift.TabIndex = 2;
            this.chkShift.Text = "Shift";
            this.chkShift.UseVisualStyleBackColor = true;
            // 
            // chkWin
            // 
            this.chkWin.Location = new System.Drawing.Point(164, 20);
            this.chkWin.Name = "chkWin";
            this.chkWin.Size = new System.Drawing.Size(42, 16);
            this.chkWin.TabIndex = 3;
            this.chkWin.Text = "Win";
            this.chkWin.UseVisualStyleBackColor = true;
            // 
            // cmbKey
            // 
            this.cmbKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKey.Location = new System.Drawing.Point(216, 18);
            this.cmbKey.Name = "cmbKey";
            this.cmbKey.Size = new System.Drawing.Size(96, 20);
            this.cmbKey.TabIndex = 4;
            // 
            // lblClipRireki
            // 
            this.lblClipRireki.AutoSize = true;
            this.lblClipRireki.Location = new System.Drawing.Point(8, 67);
            this.lblClipRireki.Name = "lblClipRireki";
            this.lblClipRireki.Size = new System.Drawing.Size(90, 12);
            this.lblClipRireki.Text = "履歴の件数";
            // 
            // numClipRireki
            // 
            this.numClipRireki.Location = new System.Drawing.Point(104, 64);
            this.numClipRireki.Name = "numClipRireki";
            this.numClipRireki.Size = new System.Drawing.Size(224, 20);
            this.numClipRireki.TabIndex = 1;
            this.numClipRireki.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            // 
            // lblRowHeight
            // 
            this.lblRowHeight.AutoSize = true;
            this.lblRowHeight.Location = new System.Drawing.Point(8, 93);
            this.lblRowHeight.Name = "lblRowHeight";
            this.lblRowHeight.Size = new System.Drawing.Size(90, 12);
            this.lblRowHeight.Text = "行の高さ";
            // 
            // numRowHeight
            // 
            this.numRowHeight.Location = new System.Drawing.Point(104, 90);
            this.numRowHeight.Name = "numRowHeight";
            this.numRowHeight.Size = new System.Drawing.Size(224, 20);
            this.numRowHeight.TabIndex = 2;
            this.numRowHeight.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            // 
            // lblShortCut
            // 
            this.lblShortCut.AutoSize = true;
            this.lblShortCut.Location = new System.Drawing.Point(8, 119);
            this.lblShortCut.Name = "lblShortCut";
            this.lblShortCut.Size = new System.Drawing.Size(90, 12);
            this.lblShortCut.Text = "ショートカット";
            // 
            // txtShortCut
            // 
            this.txtShortCut.Location = new System.Drawing.Point(104, 116);
            this.txtShortCut.Name = "txtShortCut";
            this.txtShortCut.Size = new System.Drawing.Size(224, 20);
            this.txtShortCut.TabIndex = 3;
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new System.Drawing.Point(8, 145);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(90, 12);
            this.lblPrefix.Text = "接頭辞";
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(104, 142);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(224, 20);
            this.txtPrefix.TabIndex = 4;
            // 
            // lblSufix
            // 
            this.lblSufix.AutoSize = true;
            this.lblSufix.Location = new System.Drawing.Point(8, 171);
            this.lblSufix.Name = "lblSufix";
            this.lblSufix.Size = new System.Drawing.Size(90, 12);
            this.lblSufix.Text = "接尾辞";
            // 
            // txtSufix
            // 
            this.txtSufix.Location = new System.Drawing.Point(104, 168);
            this.txtSufix.Name = "txtSufix";
            this.txtSufix.Size = new System.Drawing.Size(224, 20);
            this.txtSufix.TabIndex = 5;
            // 
            // lblFileOrderBy
            // 
            this.lblFileOrderBy.AutoSize = true;
            this.lblFileOrderBy.Location = new System.Drawing.Point(8, 197);
            this.lblFileOrderBy.Name = "lblFileOrderBy";
            this.lblFileOrderBy.Size = new System.Drawing.Size(90, 12);
            this.lblFileOrderBy.Text = "ファイルの順序";
            // 
            // cmbFileOrderBy
            // 
            this.cmbFileOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileOrderBy.Location = new System.Drawing.Point(104, 194);
            this.cmbFileOrderBy.Name = "cmbFileOrderBy";
            this.cmbFileOrderBy.Size = new System.Drawing.Size(224, 20);
            this.cmbFileOrderBy.TabIndex = 6;
            // 
            // chkLIFO
            // 
            this.chkLIFO.AutoSize = true;
            this.chkLIFO.Location = new System.Drawing.Point(8, 220);
            this.chkLIFO.Name = "chkLIFO";
            this.chkLIFO.Size = new System.Drawing.Size(300, 16);
            this.chkLIFO.TabIndex = 7;
            this.chkLIFO.Text = "新しい履歴を上に表示（LIFO）";
            this.chkLIFO.UseVisualStyleBackColor = true;
            // 
            // chkAutoPaste
            // 
            this.chkAutoPaste.AutoSize = true;
            this.chkAutoPaste.Location = new System.Drawing.Point(8, 242);
            this.chkAutoPaste.Name = "chkAutoPaste";
            this.chkAutoPaste.Size = new System.Drawing.Size(300, 16);
            this.chkAutoPaste.TabIndex = 8;
            this.chkAutoPaste.Text = "自動で貼り付ける";
            this.chkAutoPaste.UseVisualStyleBackColor = true;
            // 
            // chkSameDataAdd
            // 
            this.chkSameDataAdd.AutoSize = true;
            this.chkSameDataAdd.Location = new System.Drawing.Point(8, 264);
            this.chkSameDataAdd.Name = "chkSameDataAdd";
            this.chkSameDataAdd.Size = new System.Drawing.Size(300, 16);
            this.chkSameDataAdd.TabIndex = 9;
            this.chkSameDataAdd.Text = "同じデータは追加しない";
            this.chkSameDataAdd.UseVisualStyleBackColor = true;
            // 
            // chkDeleteRirekiForExit
            // 
            this.chkDeleteRirekiForExit.AutoSize = true;
            this.chkDeleteRirekiForExit.Location = new System.Drawing.Point(8, 286);
            this.chkDeleteRirekiForExit.Name = "chkDeleteRirekiForExit";
            this.chkDeleteRirekiForExit.Size = new System.Drawing.Size(300, 16);
            this.chkDeleteRirekiForExit.TabIndex = 10;
            this.chkDeleteRirekiForExit.Text = "終了時に履歴と定型文を削除する";
            this.chkDeleteRirekiForExit.UseVisualStyleBackColor = true;
            // 
            // chkGetFullPath
            // 
            this.chkGetFullPath.AutoSize = true;
            this.chkGetFullPath.Location = new System.Drawing.Point(8, 308);
            this.chkGetFullPath.Name = "chkGetFullPath";
            this.chkGetFullPath.Size = new System.Drawing.Size(300, 16);
            this.chkGetFullPath.TabIndex = 11;
            this.chkGetFullPath.Text = "ファイルはフルパスで取得";
            this.chkGetFullPath.UseVisualStyleBackColor = true;
            // 
            // chkWithFileLastDay
            // 
            this.chkWithFileLastDay.AutoSize = true;
            this.chkWithFileLastDay.Location = new System.Drawing.Point(8, 330);
            this.chkWithFileLastDay.Name = "chkWithFileLastDay";
            this.chkWithFileLastDay.Size = new System.Drawing.Size(300, 16);
            this.chkWithFileLastDay.TabIndex = 12;
            this.chkWithFileLastDay.Text = "ファイルの更新日時を付ける";
            this.chkWithFileLastDay.UseVisualStyleBackColor = true;
            // 
            // chkWithFileVersion
            // 
            this.chkWithFileVersion.AutoSize = true;
            this.chkWithFileVersion.Location = new System.Drawing.Point(8, 352);
            this.chkWithFileVersion.Name = "chkWithFileVersion";
            this.chkWithFileVersion.Size = new System.Drawing.Size(300, 16);
            this.chkWithFileVersion.TabIndex = 13;
            this.chkWithFileVersion.Text = "ファイルのバージョンを付ける";
            this.chkWithFileVersion.UseVisualStyleBackColor = true;
            // 
            // chkIsShowBalloon
            // 
            this.chkIsShowBalloon.AutoSize = true;
            this.chkIsShowBalloon.Location = new System.Drawing.Point(8, 374);
            this.chkIsShowBalloon.Name = "chkIsShowBalloon";
            this.chkIsShowBalloon.Size = new System.Drawing.Size(300, 16);
            this.chkIsShowBalloon.TabIndex = 14;
            this.chkIsShowBalloon.Text = "バルーンを表示する";
            this.chkIsShowBalloon.UseVisualStyleBackColor = true;
            // 
            // lstReplace
            // 
            this.lstReplace.Location = new System.Drawing.Point(6, 6);
            this.lstReplace.Name = "lstReplace";
            this.lstReplace.Size = new System.Drawing.Size(322, 340);
            this.lstReplace.TabIndex = 0;
            // 
            // btnAddReplace
            // 
            this.btnAddReplace.Location = new System.Drawing.Point(6, 354);
            this.btnAddReplace.Name = "btnAddReplace";
            this.btnAddReplace.Size = new System.Drawing.Size(100, 30);
            this.btnAddReplace.TabIndex = 1;
            this.btnAddReplace.Text = "追加";
            this.btnAddReplace.UseVisualStyleBackColor = true;
            this.btnAddReplace.Click += new System.EventHandler(this.btnAddReplace_Click);
            // 
            // btnEditReplace
            // 
            this.btnEditReplace.Location = new System.Drawing.Point(116, 354);
            this.btnEditReplace.Name = "btnEditReplace";
            this.btnEditReplace.Size = new System.Drawing.Size(100, 30);
            this.btnEditReplace.TabIndex = 2;
            this.btnEditReplace.Text = "編集";
            this.btnEditReplace.UseVisualStyleBackColor = true;
            this.btnEditReplace.Click += new System.EventHandler(this.btnEditReplace_Click);
            // 
            // btnDeleteReplace
            // 
            this.btnDeleteReplace.Location = new System.Drawing.Point(226, 354);
            this.btnDeleteReplace.Name = "btnDeleteReplace";
            this.btnDeleteReplace.Size = new System.Drawing.Size(100, 30);
            this.btnDeleteReplace.TabIndex = 3;
            this.btnDeleteReplace.Text = "削除";
            this.btnDeleteReplace.UseVisualStyleBackColor = true;
            this.btnDeleteReplace.Click += new System.EventHandler(this.btnDeleteReplace_Click);
            // 
            // lstGroup
            // 
            this.lstGroup.Location = new System.Drawing.Point(6, 6);
            this.lstGroup.Name = "lstGroup";
            this.lstGroup.Size = new System.Drawing.Size(322, 340);
            this.lstGroup.TabIndex = 0;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Location = new System.Drawing.Point(6, 354);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(100, 30);
            this.btnAddGroup.TabIndex = 1;
            this.btnAddGroup.Text = "追加";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnEditGroup
            // 
            this.btnEditGroup.Location = new System.Drawing.Point(116, 354);
            this.btnEditGroup.Name = "btnEditGroup";
            this.btnEditGroup.Size = new System.Drawing.Size(100, 30);
            this.btnEditGroup.TabIndex = 2;
            this.btnEditGroup.Text = "編集";
            this.btnEditGroup.UseVisualStyleBackColor = true;
            this.btnEditGroup.Click += new System.EventHandler(this.btnEditGroup_Click);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.Location = new System.Drawing.Point(226, 354);
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Size = new System.Drawing.Size(100, 30);
            this.btnDeleteGroup.TabIndex = 3;
            this.btnDeleteGroup.Text = "削除";
            this.btnDeleteGroup.UseVisualStyleBackColor = true;
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(172, 426);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "決定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(258, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SettingForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 462);
            this.Controls.Add(this.tabSetting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "オプション";
            this.grpHotKey.ResumeLayout(false);
            this.grpHotKey.PerformLayout();
            this.tabPageGroup.ResumeLayout(false);
            this.tabPageGroup.PerformLayout();
            this.tabPageReplace.ResumeLayout(false);
            this.tabPageReplace.PerformLayout();
            this.tabPageSetting.ResumeLayout(false);
            this.tabPageSetting.PerformLayout();
            this.tabSetting.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabSetting;
        private System.Windows.Forms.TabPage tabPageSetting;
        private System.Windows.Forms.TabPage tabPageReplace;
        private System.Windows.Forms.TabPage tabPageGroup;
        private System.Windows.Forms.GroupBox grpHotKey;
        private System.Windows.Forms.CheckBox chkAlt;
        private System.Windows.Forms.CheckBox chkCtrl;
        private System.Windows.Forms.CheckBox chkShift;
        private System.Windows.Forms.CheckBox chkWin;
        private System.Windows.Forms.ComboBox cmbKey;
        private System.Windows.Forms.Label lblClipRireki;
        private System.Windows.Forms.NumericUpDown numClipRireki;
        private System.Windows.Forms.Label lblRowHeight;
        private System.Windows.Forms.NumericUpDown numRowHeight;
        private System.Windows.Forms.Label lblShortCut;
        private System.Windows.Forms.TextBox txtShortCut;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.Label lblSufix;
        private System.Windows.Forms.TextBox txtSufix;
        private System.Windows.Forms.Label lblFileOrderBy;
        private System.Windows.Forms.ComboBox cmbFileOrderBy;
        private System.Windows.Forms.CheckBox chkLIFO;
        private System.Windows.Forms.CheckBox chkAutoPaste;
        private System.Windows.Forms.CheckBox chkSameDataAdd;
        private System.Windows.Forms.CheckBox chkDeleteRirekiForExit;
        private System.Windows.Forms.CheckBox chkGetFullPath;
        private System.Windows.Forms.CheckBox chkWithFileLastDay;
        private System.Windows.Forms.CheckBox chkWithFileVersion;
        private System.Windows.Forms.CheckBox chkIsShowBalloon;
        private System.Windows.Forms.ListBox lstReplace;
        private System.Windows.Forms.Button btnAddReplace;
        private System.Windows.Forms.Button btnEditReplace;
        private System.Windows.Forms.Button btnDeleteReplace;
        private System.Windows.Forms.ListBox lstGroup;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnEditGroup;
        private System.Windows.Forms.Button btnDeleteGroup;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
