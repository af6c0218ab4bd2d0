using System.Windows.Forms;

namespace MyClipBoard
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ntfIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.オプションToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGetFullPath = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuToFavorite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReplaceOrigin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.tabCtr = new System.Windows.Forms.TabControl();
            this.tabPageClipBoard = new System.Windows.Forms.TabPage();
            this.grdText = new System.Windows.Forms.DataGridView();
            this.txtTextSearch = new System.Windows.Forms.TextBox();
            this.tabPageFavorite = new System.Windows.Forms.TabPage();
            this.grdFixed = new System.Windows.Forms.DataGridView();
            this.txtFixedSearch = new System.Windows.Forms.TextBox();
            this.cmbFixedKind = new System.Windows.Forms.ComboBox();
            this.cmsMain.SuspendLayout();
            this.cmsMenu.SuspendLayout();
            this.tabCtr.SuspendLayout();
            this.tabPageClipBoard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdText)).BeginInit();
            this.tabPageFavorite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFixed)).BeginInit();
            this.SuspendLayout();
            // 
            // ntfIcon
            // 
            this.ntfIcon.ContextMenuStrip = this.cmsMain;
            this.ntfIcon.Text = "ClipBoardManager";
            this.ntfIcon.Visible = true;
            this.ntfIcon.DoubleClick += new System.EventHandler(this.ntfIcon_DoubleClick);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.オプションToolStripMenuItem,
            this.終了ToolStripMenuItem});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(118, 48);
            // 
            // オプションToolStripMenuItem
            // 
            this.オプションToolStripMenuItem.Name = "オプションToolStripMenuItem";
            this.オプションToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.オプションToolStripMenuItem.Text = "オプション";
            this.オプションToolStripMenuItem.Click += new System.EventHandler(this.オプションToolStripMenuItem_Click);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddNew,
            this.mnuEdit,
            this.mnuDeleteRow,
            this.toolStripSeparator6,
            this.mnuOpenFile,
            this.mnuOpenFolder,
            this.toolStripSeparator5,
            this.mnuGetFullPath,
            this.toolStripSeparator1,
            this.mnuToFavorite,
            this.toolStripSeparator4,
            this.mnuReplace,
            this.toolStripSeparator3,
            this.mnuOption});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new System.Drawing.Size(190, 254);
            // 
            // mnuAddNew
            // 
            this.mnuAddNew.Name = "mnuAddNew";
            this.mnuAddNew.Size = new System.Drawing.Size(189, 22);
            this.mnuAddNew.Text = "定型文の新規追加";
            this.mnuAddNew.Click += new System.EventHandler(this.mnuAddNew_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(189, 22);
            this.mnuEdit.Text = "選択行の編集";
            this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
            // 
            // mnuDeleteRow
            // 
            this.mnuDeleteRow.Name = "mnuDeleteRow";
            this.mnuDeleteRow.Size = new System.Drawing.Size(189, 22);
            this.mnuDeleteRow.Text = "選択行の削除";
            this.mnuDeleteRow.Click += new System.EventHandler(this.mnuDeleteRow_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuOpenFile
            // 
            this.mnuOpenFile.Name = "mnuOpenFile";
            this.mnuOpenFile.Size = new System.Drawing.Size(189, 22);
            this.mnuOpenFile.Text = "ファイルを開く";
            this.mnuOpenFile.Click += new System.EventHandler(this.mnuOpenFile_Click);
            // 
            // mnuOpenFolder
            // 
            this.mnuOpenFolder.Name = "mnuOpenFolder";
            this.mnuOpenFolder.Size = new System.Drawing.Size(189, 22);
            this.mnuOpenFolder.Text = "親フォルダを開く";
            this.mnuOpenFolder.Click += new System.EventHandler(this.mnuOpenFolder_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuGetFullPath
            // 
            this.mnuGetFullPath.CheckOnClick = true;
            this.mnuGetFullPath.Name = "mnuGetFullPath";
            this.mnuGetFullPath.Size = new System.Drawing.Size(189, 22);
            this.mnuGetFullPath.Text = "ファイルはフルパスで取得";
            this.mnuGetFullPath.Click += new System.EventHandler(this.mnuGetFullPath_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuToFavorite
            // 
            this.mnuToFavorite.Name = "mnuToFavorite";
            this.mnuToFavorite.Size = new System.Drawing.Size(189, 22);
            this.mnuToFavorite.Text = "定型文へ";
            this.mnuToFavorite.Click += new System.EventHandler(this.mnuToFavorite_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuReplace
            // 
            this.mnuReplace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReplaceOrigin});
            this.mnuReplace.Name = "mnuReplace";
            this.mnuReplace.ShortcutKeyDisplayString = "";
            this.mnuReplace.Size = new System.Drawing.Size(189, 22);
            this.mnuReplace.Text = "置換（ALT+R）";
            // 
            // mnuReplaceOrigin
            // 
            this.mnuReplaceOrigin.Name = "mnuReplaceOrigin";
            this.mnuReplaceOrigin.Size = new System.Drawing.Size(152, 22);
            this.mnuReplaceOrigin.Text = "置換";
            this.mnuReplaceOrigin.Click += new System.EventHandler(this.mnuReplaceOrigin_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuOption
            // 
            this.mnuOption.Name = "mnuOption";
            this.mnuOption.ShortcutKeyDisplayString = "";
            this.mnuOption.Size = new System.Drawing.Size(189, 22);
            this.mnuOption.Text = "オプション（ALT+O）";
            this.mnuOption.Click += new System.EventHandler(this.mnuOption_Click);
            // 
            // tabCtr
            // 
            this.tabCtr.Controls.Add(this.tabPageClipBoard);
            this.tabCtr.Controls.Add(this.tabPageFavorite);
            this.tabCtr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtr.Location = new System.Drawing.Point(0, 0);
            this.tabCtr.Name = "tabCtr";
            this.tabCtr.SelectedIndex = 0;
            this.tabCtr.Size = new System.Drawing.Size(262, 377);
            this.tabCtr.TabIndex = 16;
            this.tabCtr.TabStop = false;
            this.tabCtr.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabCtr_DrawItem);
            // 
            // tabPageClipBoard
            // 
            this.tabPageClipBoard.Controls.Add(this.grdText);
            this.tabPageClipBoard.Controls.Add(this.txtTextSearch);
            this.tabPageClipBoard.Location = new System.Drawing.Point(4, 22);
            this.tabPageClipBoard.Name = "tabPageClipBoard";
            this.tabPageClipBoard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageClipBoard.Size = new System.Drawing.Size(254, 351);
            this.tabPageClipBoard.TabIndex = 0;
            this.tabPageClipBoard.Text = "クリップボード";
            this.tabPageClipBoard.UseVisualStyleBackColor = true;
            // 
            // grdText
            // 
            this.grdText.AllowUserToAddRows = false;
            this.grdText.AllowUserToDeleteRows = false;
            this.grdText.AllowUserToResizeColumns = false;
            this.grdText.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Wheat;
            this.grdText.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdText.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightYellow;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdText.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdText.Location = new System.Drawing.Point(3, 22);
            this.grdText.MultiSelect = false;
            this.grdText.Name = "grdText";
            this.grdText.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))) ; 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdText.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdText.RowHeadersVisible = false;
            this.grdText.RowTemplate.Height = 21;
            this.grdText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdText.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdText.Size = new System.Drawing.Size(248, 326);
            this.grdText.StandardTab = true;
            this.grdText.TabIndex = 2;
            this.grdText.TabStop = false;
            // 
            // txtTextSearch
            // 
            this.txtTextSearch.BackColor = System.Drawing.Color.LavenderBlush;
            this.txtTextSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtTextSearch.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtTextSearch.Location = new System.Drawing.Point(3, 3);
            this.txtTextSearch.Name = "txtTextSearch";
            this.txtTextSearch.Size = new System.Drawing.Size(248, 19);
            this.txtTextSearch.TabIndex = 3;
            this.txtTextSearch.TabStop = false;
            // 
            // tabPageFavorite
            // 
            this.tabPageFavorite.Controls.Add(this.grdFixed);
            this.tabPageFavorite.Controls.Add(this.txtFixedSearch);
            this.tabPageFavorite.Controls.Add(this.cmbFixedKind);
            this.tabPageFavorite.Location = new System.Drawing.Point(4, 22);
            this.tabPageFavorite.Name = "tabPageFavorite";
            this.tabPageFavorite.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFavorite.Size = new System.Drawing.Size(254, 351);
            this.tabPageFavorite.TabIndex = 1;
            this.tabPageFavorite.Text = "定型文";
            this.tabPageFavorite.UseVisualStyleBackColor = true;
            // 
            // grdFixed
            // 
            this.grdFixed.AllowUserToAddRows = false;
            this.grdFixed.AllowUserToDeleteRows = false;
            this.grdFixed.AllowUserToResizeColumns = false;
            this.grdFixed.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Wheat;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdFixed.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdFixed.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.grdFixed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFixed.ColumnHeadersVisible = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightYellow;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdFixed.DefaultCellStyle = dataGridViewCellStyle6;
            this.grdFixed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFixed.Location = new System.Drawing.Point(3, 42);
            this.grdFixed.MultiSelect = false;
            this.grdFixed.Name = "grdFixed";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdFixed.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.grdFixed.RowHeadersVisible = false;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdFixed.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.grdFixed.RowTemplate.Height = 21;
            this.grdFixed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdFixed.Size = new System.Drawing.Size(248, 306);
            this.grdFixed.StandardTab = true;
            this.grdFixed.TabIndex = 3;
            this.grdFixed.TabStop = false;
            // 
            // txtFixedSearch
            // 
            this.txtFixedSearch.BackColor = System.Drawing.Color.LavenderBlush;
            this.txtFixedSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFixedSearch.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFixedSearch.Location = new System.Drawing.Point(3, 23);
            this.txtFixedSearch.Name = "txtFixedSearch";
            this.txtFixedSearch.Size = new System.Drawing.Size(248, 19);
            this.txtFixedSearch.TabIndex = 4;
            this.txtFixedSearch.TabStop = false;
            // 
            // cmbFixedKind
            // 
            this.cmbFixedKind.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbFixedKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFixedKind.FormattingEnabled = true;
            this.cmbFixedKind.Location = new System.Drawing.Point(3, 3);
            this.cmbFixedKind.Name = "cmbFixedKind";
            this.cmbFixedKind.Size = new System.Drawing.Size(248, 20);
            this.cmbFixedKind.TabIndex = 5;
            this.cmbFixedKind.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Wheat;
            this.ClientSize = new System.Drawing.Size(262, 377);
            this.Controls.Add(this.tabCtr);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "MyClipBoard";
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.cmsMain.ResumeLayout(false);
            this.cmsMenu.ResumeLayout(false);
            this.tabCtr.ResumeLayout(false);
            this.tabPageClipBoard.ResumeLayout(false);
            this.tabPageClipBoard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdText)).EndInit();
            this.tabPageFavorite.ResumeLayout(false);
            this.tabPageFavorite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFixed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NotifyIcon ntfIcon;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuToFavorite;
        private System.Windows.Forms.TabControl tabCtr;
        private System.Windows.Forms.TabPage tabPageClipBoard;
        private DataGridView grdText;
        private System.Windows.Forms.TabPage tabPageFavorite;
        private DataGridView grdFixed;
        private System.Windows.Forms.ToolStripMenuItem オプションToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuOption;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuGetFullPath;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuReplace;
        private System.Windows.Forms.ToolStripMenuItem mnuReplaceOrigin;
        private System.Windows.Forms.TextBox txtTextSearch;
        private System.Windows.Forms.TextBox txtFixedSearch;
        private System.Windows.Forms.ToolStripMenuItem mnuAddNew;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ComboBox cmbFixedKind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenFolder;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenFile;

    }
}
