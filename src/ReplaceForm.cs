/*
 * Lets the user replace text in a read-only string, with stored before/after pairs offered as
 * combo box suggestions. The replace button runs MainReplace on the shown text, stores the output
 * in ResultReplace, sets OK and closes the form. A pattern error keeps the form open instead.
 * Callers read ResultReplace and DialogResult once the form has closed.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MyClipBoard
{
    /// <summary>
    /// 置換.
    /// </summary>
    public partial class ReplaceForm : Form
    {
        /// <summary>
        /// 置換（登録済みの置換メニューから直接置換する時）.
        /// </summary>
        public ReplaceForm()
        {
            InitializeComponent();
            // This DialogResult hides the one on Form, so any close other than through the replace
            // button reports Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 置換画面.
        /// </summary>
        /// <param name="targetString">置換対象の文字列.</param>
        /// <param name="dtReplace">リプレイステーブル.</param>
        public ReplaceForm(string targetString, DataTable dtReplace)
            : this()
        {
            this.txtTarget.Text = targetString;
            // Starts as the unchanged text, so a cancelled dialog still yields a usable result.
            this.ResultReplace  = targetString;

            // 登録済みの置換前・置換後を候補にする
            foreach (DataRow row in dtReplace.Rows)
            {
                // Each row adds one item to both lists, so item positions in the two boxes line up
                // and duplicates are kept.
                this.cmbRepBefore.Items.Add(row[Replace._cBefore].ToString());
                this.cmbRepAfter.Items.Add(row[Replace._cAfter].ToString());
            }

            Text = "置換";
        }

        /// <summary>
        /// 終了時の処理ボタン
        /// </summary>
        public new DialogResult DialogResult { get; private set; }

        /// <summary>
        /// 置換結果.
        /// </summary>
        public string ResultReplace { get; private set; }

        /// <summary>
        /// 置換前.
        /// </summary>
        public string TextBefore
        {
            get { return this.cmbRepBefore.Text; }
        }

        /// <summary>
        /// 置換後.
        /// </summary>
        public string TextAfter
        {
            get { return this.cmbRepAfter.Text; }
        }

        /// <summary>
        /// 置換する. 置換前が正規表現でなければそのまま一致させ、置換後が正規表現なら
        /// $1 などのグループ参照と \n などのエスケープを使える.
        /// </summary>
        public string MainReplace(string target, string before, string after, bool isRegexBefore, bool isRegexAfter)
        {
            string pattern     = isRegexBefore ? before : Regex.Escape(before);
            // Without regex, every $ is doubled so "$5" is inserted literally; with regex, escapes
            // such as \n become real characters before $1 references are applied.
            string replacement = isRegexAfter ? Regex.Unescape(after) : after.Replace("$", "$$");

            // An empty before matches at every position: "ab" with after "x" gives "xaxbx".
            return Regex.Replace(target, pattern, replacement);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            try
            {
                this.ResultReplace = this.MainReplace(this.txtTarget.Text, this.TextBefore, this.TextAfter,
                 this.chkSeikiBefore.Checked, this.chkSeikiAfter.Checked);
            }
            catch (ArgumentException ex)
            {
                // Invalid patterns end up here, and returning leaves the dialog open so the user
                // can correct them.
                MessageBox.Show(ex.Message, "正規表現", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
