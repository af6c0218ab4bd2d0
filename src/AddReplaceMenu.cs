/*
 * Collects one replacement rule: text before and after, each in an editable combo box with its own
 * checkbox, either as a new entry or as an edit, depending on which constructor is used. Both
 * constructors bind the two combos to the caller's replacement rows, so existing entries can be
 * picked from the drop-down. After the dialog closes, the caller reads TextBefore, TextAfter,
 * CheckBefore and CheckAfter. The button handlers record the outcome in the DialogResult property
 * declared here, which hides Form.DialogResult, and Close() is what ends the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MyClipBoard
{
    /// <summary>
    /// 置換メニュー新規作成.
    /// </summary>
    public partial class AddReplaceMenu : Form
    {      
        /// <summary>
        /// 置換メニュー新規作成.
        /// </summary>
        public AddReplaceMenu(DataTable dtReplace)
        {
            InitializeComponent();
            //新規行を最初に入れておく
            DataTable dtBefore = dtReplace.Clone();
            // The blank row goes in before the imported rows so it sits at position 0, the item a
            // freshly bound combo selects, and both fields start empty.
            DataRow newRow = dtBefore.NewRow();
            dtBefore.Rows.Add(newRow);
            foreach (DataRow row in dtReplace.Rows)
            {
                dtBefore.ImportRow(row);
            }
            //置換前
            this.cmbRepBefore.DisplayMember = Replace._cBefore;
            this.cmbRepBefore.ValueMember = Replace._cID;
            // The before combo gets a separate copy because two controls bound to the same table
            // share one currency manager and would move their selection together.
            this.cmbRepBefore.DataSource = dtBefore.Copy();
            //ここでSelectedValueにいれると以降、cmbが反応しなくなる。
            //置換後
            this.cmbRepAfter.DisplayMember = Replace._cAfter;
            this.cmbRepAfter.ValueMember = Replace._cID;
            this.cmbRepAfter.DataSource = dtBefore;

            //置換メニューの新規作成
            Text = "置換メニューの新規登録";
        }

        /// <summary>
        /// 置換メニュー編集.
        /// </summary>
        public AddReplaceMenu(string id, DataTable dtReplace)
        {
            InitializeComponent();

            // The filter quotes the id, and editRows[0] is taken without a check, so the id must
            // match a row or this throws. The flag columns must hold text that bool.Parse accepts,
            // such as "True".
            DataRow[] editRows = dtReplace.Select(string.Format("{0} = '{1}'", Replace._cID, id));
            bool beforeSeiki = bool.Parse(editRows[0][Replace._cBeforeSeiki].ToString());
            bool afterSeiki = bool.Parse(editRows[0][Replace._cAfterSeiki].ToString());

            //置換前
            this.cmbRepBefore.DisplayMember = Replace._cBefore;
            this.cmbRepBefore.ValueMember = Replace._cID;
            this.cmbRepBefore.DataSource = dtReplace.Copy();
            this.cmbRepBefore.SelectedValue = id;
            this.chkSeikiBefore.Checked = beforeSeiki;
            //置換後
            this.cmbRepAfter.DisplayMember = Replace._cAfter;
            this.cmbRepAfter.ValueMember = Replace._cID;
            this.cmbRepAfter.DataSource = dtReplace;
            this.cmbRepAfter.SelectedValue = id;
            this.chkSeikiAfter.Checked = afterSeiki;
            //置換メニューの編集
            Text = "置換メニューの編集";
        }

        /// <summary>
        /// 終了時の処理ボタン
        /// </summary>
        public new DialogResult DialogResult { get; private set; }

        /// <summary>
        /// 置換前テキストボックス.
        /// </summary>
        public string TextBefore
        {
            get { return this.cmbRepBefore.Text; }
        }

        /// <summary>
        /// 置換後テキストボックス.
        /// </summary>
        public string TextAfter
        {
            get { return this.cmbRepAfter.Text; }
        }

        /// <summary>
        /// 置換前チェック.
        /// </summary>
        public bool CheckBefore
        {
            get { return this.chkSeikiBefore.Checked; }
        }

        /// <summary>
        /// 置換後チェック.
        /// </summary>
        public bool CheckAfter
        {
            get { return this.chkSeikiAfter.Checked; }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            //置換前と置換後が空の場合はエラー
            if (string.IsNullOrEmpty(this.cmbRepBefore.Text) && string.IsNullOrEmpty(this.cmbRepAfter.Text))
            {
                // Only the case where both fields are empty is rejected; for example, an empty
                // before with a non-empty after passes and closes with OK.
                MessageBox.Show("置換前と置換後は両方とも空白にすることはできません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

    }
}
