/*
 * Edits one text value in a modal dialog. With the two-argument constructor it is a plain entry;
 * in EditMode.Fixed the entry also has a group, an optional linked file path and an encoding. The
 * constructors find the row with the given ID in the caller's table and load its value into the
 * text box or the path box, and the four-argument one then runs InitControls to bind the group and
 * encoding lists. On the confirm button, btnEdit_Click checks that a linked file exists and scans
 * the same table for an equal value before closing with OK. The caller then reads EditText,
 * EditFixedGroup, ChkReadFile, FilePath and Encoding.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace MyClipBoard
{
    /// <summary>
    /// テキスト入力用フォーム.
    /// </summary>
    public partial class EditForm : Form
    {
        /// <summary>
        /// テーブル.
        /// </summary>
        private DataTable _dtFixed;

        /// <summary>
        /// グループ名のテーブル.
        /// </summary>
        private DataTable _dtFixedGroup;

        /// <summary>
        /// 編集モード.
        /// </summary>
        private EditMode _mode;

        /// <summary>
        /// テキスト文字列.
        /// </summary>
        private string _addValue;

        /// <summary>
        /// グループ番号.
        /// </summary>
        private string _fixedGroup;

        /// <summary>
        /// 選択中ID.
        /// </summary>
        private string _curID;

        /// <summary>
        /// エンコーディング.
        /// </summary>
        private string _encoding;

        /// <summary>
        /// 定型文値カラム.
        /// </summary>
        private string _colValue;

        /// <summary>
        /// テキスト入力用フォーム.
        /// </summary>
        public EditForm()
        { }

        /// <summary>
        /// テキスト入力用フォーム.
        /// </summary>
        /// <param name="dt">使用テーブル.</param>
        /// <param name="curID">カレントID.</param>
        public EditForm(DataTable dt, string curID)
        {
            InitializeComponent();

            _curID = curID;

            _dtFixed = dt;
            // 定型文の場合　Value
            // グループの場合　GroupName
            // どちらも、定型文やグループ名の入力欄に表示される文字列のカラム
            if (dt.Columns.Contains(Common._cValue))
            {
                _colValue = Common._cValue;
            }
            else
            {
                _colValue = FixedGroupName._cGroupName;
            }

            if (string.IsNullOrEmpty(curID))
            {
                txtEdit.Text = string.Empty;
            }
            else
            {

                //Messageのとき
                string searchWord = string.Format("{0} = {1}", Common._cID
                                                             , string.IsNullOrEmpty(curID) ? "0" : curID);

                DataRow[] rows = dt.Select(searchWord);
                // An ID with no matching row leaves the box empty rather than failing.
                if (rows == null || rows.Length == 0)
                {
                    txtEdit.Text = string.Empty;
                }
                else
                {
                    txtEdit.Text = rows[0][_colValue].ToString();
                }
            }

            //定型文入力のための色々は非表示
            pnlFixed.Visible = false;
        }

        /// <summary>
        /// テキスト入力用フォーム.
        /// </summary>
        /// <param name="dtFixed"></param>
        /// <param name="dtFixedGroup"></param>
        /// <param name="curID"></param>
        public EditForm(DataTable dtFixed, DataTable dtFixedGroup, string curID, EditMode mode)
        {
            InitializeComponent();

            _dtFixed = dtFixed;
            _dtFixedGroup = dtFixedGroup;
            _mode = mode;

            _curID = curID;

            if (dtFixed.Columns.Contains(Common._cValue))
            {
                _colValue = Common._cValue;
            }
            else
            {
                _colValue = FixedGroupName._cGroupName;
            }

            //定型文のとき
            string searchWord = string.Format("{0} = {1}", Common._cID
                                                         , string.IsNullOrEmpty(curID) ? "0" : curID);

            // When no row matches, including an empty curID that became ID 0, the form is set up
            // for a new entry in group "0".
            DataRow[] rows = dtFixed.Select(searchWord);
            if (rows == null || rows.Length == 0)
            {
                _fixedGroup = "0";
                _addValue = string.Empty;
                //ファイル関連パラメータは非表示
                this.txtFilePath.Enabled = false;
                // These controls, with the path box above, are disabled by hand because
                // chkReadFile starts unchecked. Assigning false raises no CheckedChanged, so the
                // handler that would disable them never runs.
                this.btnFileOpen.Enabled = false;
                this.cmbEncoding.Enabled = false;

                //定型文新規追加用のフォームのタイトル
                Text = "新規追加する文字を入力してください。";
            }
            else
            {
                // An empty GroupNo falls back to "0", the same group a new entry gets.
                _fixedGroup = string.IsNullOrEmpty(rows[0][Common._cGroupNo].ToString()) ? "0" : rows[0][Common._cGroupNo].ToString();
                _addValue = rows[0][Common._cValue].ToString();

                if (mode == EditMode.Fixed)
                {
                    _encoding = rows[0][Common._cEncoding].ToString();
                    // Setting Checked to true raises CheckedChanged, which enables the path, file
                    // and encoding controls and disables the text box. For a linked entry the
                    // Value column holds the file path, not the text.
                    this.chkReadFile.Checked = bool.Parse(rows[0][Common._cReadFile].ToString());
                    if (this.chkReadFile.Checked)
                    {
                        this.txtFilePath.Text = rows[0][Common._cValue].ToString();
                    }
                    else
                    {
                        this.txtEdit.Text = _addValue;
                        //ファイル関連パラメータは非表示
                        this.txtFilePath.Enabled = false;//ファイルを開くボタンを押してもテキストの値は登録されない。
                        this.btnFileOpen.Enabled = false;
                        this.cmbEncoding.Enabled = false;

                    }
                }
                else
                {
                    this.txtEdit.Text = _addValue;
                }               
                
                //定型文入力です。
                Text = "編集する文字を入力してください。";
            }

            // Runs last so that _mode, _fixedGroup and _encoding are already set when the lists
            // are bound and selected.
            InitControls();
        }

        /// <summary>
        /// 終了時の処理ボタン
        /// </summary>
        public new DialogResult DialogResult { get; private set; }

        /// <summary>
        /// テキスト文字列.
        /// </summary>
        public string EditText
        {
            // When the file link is checked the path is returned instead of the typed text, so the
            // duplicate check in btnEdit_Click compares paths for linked entries.
            get
            {
                string value = string.Empty;
                if (chkReadFile.Checked)
                {
                    value = txtFilePath.Text;
                }
                else
                {
                    value = txtEdit.Text;
                }

                return value;
            }
            // The setter writes only the text box, even when the file link is checked.
            set { txtEdit.Text = value; }
        }

        /// <summary>
        /// 選択中の定型文グループ.
        /// </summary>
        public string EditFixedGroup
        {
            get
            {
                // Reads from the group list that InitControls binds, so ToString needs an item to
                // be selected.
                return this.cmbFixedGroup.SelectedValue.ToString();
            }
        }

        /// <summary>
        /// ファイル関連テーブルフラグ.
        /// ファイル関連テーブルの場合は１
        /// </summary>
        public bool ChkReadFile
        {
            get
            {
                return this.chkReadFile.Checked;
            }
        }

        /// <summary>
        /// 使用ファイルパス.
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.txtFilePath.Text;
            }
        }

        /// <summary>
        /// 統一コード.
        /// </summary>
        public string Encoding
        {
            get
            {
                // Returns the displayed encoding name, such as "utf-8", not its ID.
                return this.cmbEncoding.Text;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            //ファイルと関連付けられている場合
            if (chkReadFile.Checked)
            {
                //フォームで指定しているファイルが存在しない場合
                if (!File.Exists(txtFilePath.Text))
                {
                    MessageBox.Show("ファイルが存在しないため、登録できません。");
                    // The form stays open: DialogResult is set to Cancel but Close is not called,
                    // so the user can correct the path or cancel.
                    DialogResult = DialogResult.Cancel;
                    return;
                }
            }

            //同じテキストがあるかチェック
            bool isSameText = false;
            // Only the table named 定型文 has a ReadFile column to read, so the file-link comparison
            // below applies only to it.
            bool isFixedTable = _dtFixed.TableName == Common._c定型文;
            // Deleted rows must be skipped before any field is read, because reading a field of a
            // deleted DataRow throws.
            foreach (DataRow row in _dtFixed.Rows)
            {
                //削除データの場合はスキップ
                if (row.RowState == DataRowState.Deleted) continue; //これ、かけとかないと、削除対象と同じテキストを入力できないという間抜けなことになる。

                //取得したデータが、更新中のデータの場合はスキップ。
                string id = row[Common._cID].ToString();
                // The row being edited is skipped so that saving it unchanged does not match
                // itself; a new entry's _curID matches no row.
                if (id == this._curID)
                {
                    continue;
                }

                string value = row[_colValue].ToString();
                //入力したデータ
                string newValue = EditText;

                if (isFixedTable)
                {
                    //ファイルと関連しているタイプは重複OKにする。
                    bool readFile = bool.Parse(row[Common._cReadFile].ToString());
                    // A row is compared only with an entry of the same kind, so a path and a typed
                    // text that happen to be equal are not counted as duplicates.
                    if (readFile != chkReadFile.Checked)
                    {
                        //ファイルと関連しているものとしていないものをくっつけると
                        //ファイルとしていないものがなぜか登録できない。
                        //ファイルと関連しているものとしていないもので、違うものだったらスルーにすれば解決。
                        continue;
                    }
                }


                // Example: editing ID 5 to "abc" while ID 7 already holds "abc" stops here and
                // asks the user to confirm.
                if (value == newValue)
                {
                    isSameText = true;
                    break;
                }
            }
            DialogResult re;
            if (isSameText)
            {
                re = MessageBox.Show("既に同じ文字が設定されていますが、追加・編集しますか。", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Answering No returns without closing, so the dialog stays open for more editing.
                if (re == DialogResult.No)
                {
                    //何もしない
                    return;
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitControls()
        {
            // Cancel is the starting value, so closing the window without pressing a button still
            // reports Cancel.
            this.DialogResult = DialogResult.Cancel;

            //定型文の新規追加だったら表示
            this.pnlFixed.Visible = _mode == EditMode.Fixed;

            ////グループを設定
            this.cmbFixedGroup.ValueMember = FixedGroupName._cID;
            this.cmbFixedGroup.DisplayMember = FixedGroupName._cGroupName;
            this.cmbFixedGroup.DataSource = _dtFixedGroup;
            // Selects the group whose ID matches _fixedGroup, which is either "0" or the row's
            // GroupNo.
            this.cmbFixedGroup.SelectedValue = _fixedGroup;

            //エンコーディングを設定
            if (this._mode == EditMode.Fixed)
            {
                var encodingTable = new DataTable();
                encodingTable.Columns.Add("ID");
                encodingTable.Columns.Add("Encoding");
                encodingTable.Rows.Add("1", "shift_jis");
                encodingTable.Rows.Add("2", "utf-8");
                encodingTable.Rows.Add("3", "utf-16");
                encodingTable.Rows.Add("4", "euc-jp");
                encodingTable.AcceptChanges();
                this.cmbEncoding.ValueMember = "ID";
                this.cmbEncoding.DisplayMember = "Encoding";
                this.cmbEncoding.DataSource = encodingTable;

                // The stored encoding name selects its row. A name that is not among the four
                // listed leaves the combo on the item binding selected first, shift_jis.
                foreach (DataRow row in encodingTable.Rows)
                {
                    if (row["Encoding"].ToString() == this._encoding)
                    {
                        this.cmbEncoding.SelectedValue = row["ID"].ToString();
                        break;
                    }
                }
            }

            this.txtEdit.ImeMode = ImeMode.Hiragana;
            this.txtEdit.Focus();

        }

        private void chkReadFile_CheckedChanged(object sender, EventArgs e)
        {

            // All file controls follow the checkbox and the text box takes the opposite state, so
            // only one source of the value can be edited at a time.
            this.label2.Enabled = this.chkReadFile.Checked;
            this.txtFilePath.Enabled = this.chkReadFile.Checked;
            this.btnFileOpen.Enabled = this.chkReadFile.Checked;
            this.cmbEncoding.Enabled = this.chkReadFile.Checked;

            this.txtEdit.Enabled = !this.chkReadFile.Checked;
            if (!this.txtFilePath.Enabled)
            {
                //ファイルを開く場所をクリアにしておく
                //↑エディットフォームを開いて、ファイルを開くにして、閉じずにまたエディットフォームを開くと、前のやつが残るから
                //クリアにしておくで。
                this.txtFilePath.Clear();
            }
        }

        private void btnFileOpen_Click(object sender, EventArgs e)
        {
            string resFileName = string.Empty;

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                openFileDialog.FilterIndex = 2;
                openFileDialog.Title = "開くファイルを選択してください。";
                openFileDialog.RestoreDirectory = true;

                DialogResult result = openFileDialog.ShowDialog();
                // Cancelling keeps whatever path the box already held.
                if (result == DialogResult.Cancel)
                {
                    return;
                }

                resFileName = openFileDialog.FileName;

            }

            txtFilePath.Text = resFileName;
        }

        private void txtEdit_Resize(object sender, EventArgs e)
        {
            //ボタンがリサイズされているボタンに合わせる
            this.btnEdit.Width = this.Width / 2;
            // Each button takes half the form's outer width; for example, 485 pixels gives two
            // buttons of 242. Both dock left in the button panel, so they sit side by side.
            this.btnCancel.Width = this.Width / 2;
        }
    }
}
