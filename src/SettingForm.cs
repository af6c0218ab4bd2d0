/*
 * Options dialog: loads the single settings row and the replace-rule and phrase-group tables from
 * the shared data set, shows them in controls, and writes them back only when OK succeeds. Rules
 * and groups are edited on copies of their tables. Each list box is kept in step with a parallel
 * list of rows, so a selected index finds its row. OK first swaps the global hotkey and stays open
 * if the new one cannot be registered. Only then does it copy control values into the settings row
 * and merge the copied tables into the originals by ID; Cancel leaves the originals and the
 * settings row untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MyClipBoard
{
    /// <summary>
    /// オプション画面.
    /// </summary>
    public partial class SettingForm : Form
    {
        /// <summary>
        /// ホットキーを登録するウィンドウ.
        /// </summary>
        private IntPtr _handle;

        /// <summary>
        /// 設定行.
        /// </summary>
        private DataRow _drSetting;

        /// <summary>
        /// 置換と定型文グループ名（決定するまでは写しを編集する）.
        /// </summary>
        private DataTable _dtReplaceOrigin;
        /// <summary>
        /// The originals are written only in CopyRows on OK; the copies below take every add, edit
        /// and delete, so Cancel simply drops them.
        /// </summary>
        private DataTable _dtGroupOrigin;
        private DataTable _dtReplace;
        private DataTable _dtGroup;

        /// <summary>
        /// 一覧の行.
        /// </summary>
        private List<DataRow> _lstReplaceRow = new List<DataRow>();
        /// <summary>
        /// Each list holds rows in the same order as its list box items, so SelectedIndex indexes
        /// it directly; the group list skips group "0", so its indices do not match _dtGroup.Rows.
        /// </summary>
        private List<DataRow> _lstGroupRow = new List<DataRow>();

        /// <summary>
        /// 修飾キーのチェックボックス（Alt=1, Ctrl=2, Shift=4, Win=8）.
        /// </summary>
        private Dictionary<int, CheckBox> _dicModifiers;

        /// <summary>
        /// 設定値とチェックボックス.
        /// </summary>
        private Dictionary<string, CheckBox> _dicFlags;

        /// <summary>
        /// オプション画面.
        /// </summary>
        /// <param name="handle">ホットキーを登録するウィンドウ.</param>
        /// <param name="dsMain">設定・置換・定型文グループ名を持つデータセット.</param>
        public SettingForm(IntPtr handle, DataSet dsMain)
        {
            InitializeComponent();

            this._handle          = handle;
            // Rows[0] requires the settings table to hold at least one row; only btnOK_Click
            // writes to this row.
            this._drSetting       = dsMain.Tables[Common._c設定].Rows[0];
            this._dtReplaceOrigin = dsMain.Tables[Common._cリプレイス];
            this._dtGroupOrigin   = dsMain.Tables[Common._c定型文グループ名];
            // Copy() duplicates schema and data, so edits on _dtReplace and _dtGroup leave the
            // originals unchanged until OK.
            this._dtReplace       = this._dtReplaceOrigin.Copy();
            this._dtGroup         = this._dtGroupOrigin.Copy();

            // Keys are the bit values summed into the stored modifier number; InitControls splits
            // that number through this map and btnOK_Click rebuilds it.
            this._dicModifiers = new Dictionary<int, CheckBox>();
            this._dicModifiers.Add(1, this.chkAlt);
            this._dicModifiers.Add(2, this.chkCtrl);
            this._dicModifiers.Add(4, this.chkShift);
            this._dicModifiers.Add(8, this.chkWin);

            // Maps each True/False setting column to its checkbox, so loading and saving these
            // flags is one loop each way.
            this._dicFlags = new Dictionary<string, CheckBox>();
            this._dicFlags.Add(Setting._cDeleteRirekiForExit, this.chkDeleteRirekiForExit);
            this._dicFlags.Add(Setting._cLIFO, this.chkLIFO);
            this._dicFlags.Add(Setting._cAutoPaste, this.chkAutoPaste);
            this._dicFlags.Add(Setting._cGetFullPath, this.chkGetFullPath);
            this._dicFlags.Add(Setting._cSameDataAdd, this.chkSameDataAdd);
            this._dicFlags.Add(Setting._cWithFileLastDay, this.chkWithFileLastDay);
            this._dicFlags.Add(Setting._cWithFileVersion, this.chkWithFileVersion);
            this._dicFlags.Add(Setting._cIsShowBalloon, this.chkIsShowBalloon);

            // Runs after both maps are filled, because it reads them to set the checkboxes.
            this.InitControls();
        }

        private void InitControls()
        {
            // ホットキーに使えるキー: A～Z, 0～9, F1～F12
            DataTable keyTable = new DataTable();
            keyTable.Columns.Add("value", typeof(int));
            keyTable.Columns.Add("disp", typeof(string));
            List<Keys> keys = new List<Keys>();
            // Keys.A–Z, D0–D9 and F1–F12 are each contiguous runs of the Keys enum, so
            // incrementing walks every key in a range.
            for (Keys k = Keys.A; k <= Keys.Z; k++) keys.Add(k);
            for (Keys k = Keys.D0; k <= Keys.D9; k++) keys.Add(k);
            for (Keys k = Keys.F1; k <= Keys.F12; k++) keys.Add(k);
            foreach (Keys k in keys)
            { keyTable.Rows.Add((int)k, k.ToString()); }

            this.cmbKey.ValueMember   = "value";
            this.cmbKey.DisplayMember = "disp";
            this.cmbKey.DataSource    = keyTable;
            // SelectedValue is matched against the int "value" column, so the stored text is
            // parsed to int first.
            this.cmbKey.SelectedValue = int.Parse(this._drSetting[Setting._cKey].ToString());

            // Example: a stored 3 checks Alt (3 & 1) and Ctrl (3 & 2) and clears Shift (3 & 4 = 0)
            // and Win (3 & 8 = 0).
            int modifiers = int.Parse(this._drSetting[Setting._cModifiers].ToString());
            foreach (KeyValuePair<int, CheckBox> pair in this._dicModifiers)
            { pair.Value.Checked = (modifiers & pair.Key) != 0; }

            foreach (KeyValuePair<string, CheckBox> pair in this._dicFlags)
            { pair.Value.Checked = bool.Parse(this._drSetting[pair.Key].ToString()); }

            // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored number lies
            // outside the control's Minimum and Maximum.
            this.numClipRireki.Value = int.Parse(this._drSetting[Setting._cClipRirekiCount].ToString());
            this.numRowHeight.Value  = int.Parse(this._drSetting[Setting._cRowHeight].ToString());
            this.txtShortCut.Text    = this._drSetting[Setting._cShortCut].ToString();
            this.txtPrefix.Text      = this._drSetting[Setting._cSetPrefix].ToString();
            this.txtSufix.Text       = this._drSetting[Setting._cSetSufix].ToString();

            this.cmbFileOrderBy.ValueMember   = "value";
            this.cmbFileOrderBy.DisplayMember = "disp";
            this.cmbFileOrderBy.DataSource    = FileSortInfo.FileSortKind;
            this.cmbFileOrderBy.SelectedValue = int.Parse(this._drSetting[Setting._cFileOrderBy].ToString());

            // Fills both list boxes from the working copies, not the originals.
            this.RefreshList();
        }

        /// <summary>
        /// 置換と定型文グループの一覧を作り直す. グループ "0"（全部）は全グループを表すので載せない.
        /// </summary>
        private void RefreshList()
        {
            this.lstReplace.Items.Clear();
            this._lstReplaceRow.Clear();
            foreach (DataRow row in this._dtReplace.Rows)
            {
                this.lstReplace.Items.Add(string.Format("[{0}]→[{1}]", row[Replace._cBefore], row[Replace._cAfter]));
                this._lstReplaceRow.Add(row);
            }

            this.lstGroup.Items.Clear();
            this._lstGroupRow.Clear();
            foreach (DataRow row in this._dtGroup.Rows)
            {
                // Comparing ToString() makes the check work whether the ID column holds text or a
                // number.
                if (row[FixedGroupName._cID].ToString() == "0") continue;

                this.lstGroup.Items.Add(row[FixedGroupName._cGroupName].ToString());
                this._lstGroupRow.Add(row);
            }
        }

        /// <summary>
        /// 次のID（最大値＋1）.
        /// </summary>
        private static string NextID(DataTable dt)
        {
            // Starting at 0 makes an empty table yield "1"; example: IDs 1, 3 and 7 give "8", so
            // numbers freed by deletion are not reused. Any ID that is not an integer makes
            // int.Parse throw.
            int max = 0;
            foreach (DataRow row in dt.Rows)
            { max = Math.Max(max, int.Parse(row[Common._cID].ToString())); }

            return (max + 1).ToString();
        }

        private void btnAddReplace_Click(object sender, EventArgs e)
        {
            using (AddReplaceMenu frm = new AddReplaceMenu(this._dtReplace))
            {
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.OK) return;

                // The row gets its ID and values before Rows.Add, so NextID never counts the new
                // row and the table never holds a half-filled row.
                DataRow row = this._dtReplace.NewRow();
                row[Replace._cID] = NextID(this._dtReplace);
                this.SetReplaceRow(row, frm);
                this._dtReplace.Rows.Add(row);
            }

            this.RefreshList();
        }

        private void btnEditReplace_Click(object sender, EventArgs e)
        {
            if (this.lstReplace.SelectedIndex < 0) return;

            // The index maps through _lstReplaceRow because RefreshList rebuilds it and the list
            // box in the same order.
            DataRow row = this._lstReplaceRow[this.lstReplace.SelectedIndex];
            using (AddReplaceMenu frm = new AddReplaceMenu(row[Replace._cID].ToString(), this._dtReplace))
            {
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.OK) return;

                // Edits the row in place in the copy table; RefreshList then redraws its list
                // text.
                this.SetReplaceRow(row, frm);
            }

            this.RefreshList();
        }

        private void SetReplaceRow(DataRow row, AddReplaceMenu frm)
        {
            row[Replace._cBefore]      = frm.TextBefore;
            row[Replace._cAfter]       = frm.TextAfter;
            // The regex flags are stored as "True"/"False" text, like the other flags.
            row[Replace._cBeforeSeiki] = frm.CheckBefore.ToString();
            row[Replace._cAfterSeiki]  = frm.CheckAfter.ToString();
        }

        private void btnDeleteReplace_Click(object sender, EventArgs e)
        {
            if (this.lstReplace.SelectedIndex < 0) return;

            // Removes the row from the copy only; CopyRows drops the matching original row by ID
            // on OK.
            this._dtReplace.Rows.Remove(this._lstReplaceRow[this.lstReplace.SelectedIndex]);
            this.RefreshList();
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        { this.EditGroup(null); }

        private void btnEditGroup_Click(object sender, EventArgs e)
        {
            if (this.lstGroup.SelectedIndex < 0) return;

            this.EditGroup(this._lstGroupRow[this.lstGroup.SelectedIndex]);
        }

        /// <summary>
        /// グループ名の追加（row が null）と編集.
        /// </summary>
        private void EditGroup(DataRow row)
        {
            // The ID passed to EditForm is null when adding and the selected row's ID when
            // renaming.
            string id = row == null ? null : row[FixedGroupName._cID].ToString();
            using (EditForm frm = new EditForm(this._dtGroup, id))
            {
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.OK) return;

                // A new row is created only after OK, so a cancelled add leaves _dtGroup
                // unchanged.
                if (row == null)
                {
                    row = this._dtGroup.NewRow();
                    row[FixedGroupName._cID] = NextID(this._dtGroup);
                    this._dtGroup.Rows.Add(row);
                }
                row[FixedGroupName._cGroupName] = frm.EditText;
            }

            this.RefreshList();
        }

        private void btnDeleteGroup_Click(object sender, EventArgs e)
        {
            if (this.lstGroup.SelectedIndex < 0) return;

            this._dtGroup.Rows.Remove(this._lstGroupRow[this.lstGroup.SelectedIndex]);
            this.RefreshList();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Example: Ctrl and Shift checked gives 2 | 4 = 6.
            int modifiers = 0;
            foreach (KeyValuePair<int, CheckBox> pair in this._dicModifiers)
            {
                if (pair.Value.Checked) modifiers |= pair.Key;
            }
            // The cast works because keyTable's value column is typed int.
            int key = (int)this.cmbKey.SelectedValue;

            // 今のキーを解除して新しいキーを登録する. 失敗したら今のキーに戻して画面に残る.
            bool wasRegistered = HotKey.IsSuccess;
            // wasRegistered is read before this removal, so the restore branch below depends on
            // whether a key was held when OK was pressed.
            using (HotKey oldKey = new HotKey(this._handle))
            { oldKey.DelRegisterHotKey(); }

            using (HotKey newKey = new HotKey(this._handle, modifiers, key))
            {
                if (!newKey.SetRegisterHotKey())
                {
                    if (wasRegistered)
                    {
                        // The settings row still holds the previous modifiers and key here,
                        // because it is updated only after a successful registration. Writing it
                        // earlier would make this step register the refused key again.
                        using (HotKey oldKey = new HotKey(this._handle,
                         int.Parse(this._drSetting[Setting._cModifiers].ToString()),
                         int.Parse(this._drSetting[Setting._cKey].ToString())))
                        { oldKey.SetRegisterHotKey(); }
                    }

                    MessageBox.Show(Common.RegMessage, Common.RegMessageCaption);
                    // Returning without setting DialogResult keeps the dialog open with the user's
                    // edits intact.
                    return;
                }
            }

            // Reached only after the new hotkey registered, so the settings row and the held key
            // agree.
            this._drSetting[Setting._cModifiers]       = modifiers.ToString();
            this._drSetting[Setting._cKey]             = key.ToString();
            this._drSetting[Setting._cClipRirekiCount] = this.numClipRireki.Value.ToString();
            this._drSetting[Setting._cRowHeight]       = this.numRowHeight.Value.ToString();
            this._drSetting[Setting._cShortCut]        = this.txtShortCut.Text;
            this._drSetting[Setting._cSetPrefix]       = this.txtPrefix.Text;
            this._drSetting[Setting._cSetSufix]        = this.txtSufix.Text;
            // Stores the value FileSortInfo.FileSortKind gives the chosen item, as text like the
            // other columns.
            this._drSetting[Setting._cFileOrderBy]     = this.cmbFileOrderBy.SelectedValue.ToString();
            foreach (KeyValuePair<string, CheckBox> pair in this._dicFlags)
            { this._drSetting[pair.Key] = pair.Value.Checked.ToString(); }

            // The copies reach the originals only on this path, which is why Cancel needs no undo.
            CopyRows(this._dtReplace, this._dtReplaceOrigin);
            CopyRows(this._dtGroup, this._dtGroupOrigin);

            // Mono の ComboBox は結び付いた一覧に行が足されると、位置はそのままで選択だけを失う.
            // 位置を動かして戻し、グループのコンボに同じ項目を選び直させる.
            BindingManagerBase manager = Control.FromHandle(this._handle).BindingContext[this._dtGroupOrigin];
            int position = manager.Position;
            // Moving to another position and back makes the manager see a real position change;
            // position 0 goes to 1 first, because a move must differ from the current position.
            manager.Position = position == 0 ? 1 : 0;
            manager.Position = position;

            // Setting DialogResult closes the modal dialog and reports OK to its caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 写しの行を元のテーブルへ戻す. 元のテーブルには画面のコンボが結び付いているので、
        /// 空にせず ID ごとに消す・直す・足す.
        /// </summary>
        private static void CopyRows(DataTable source, DataTable target)
        {
            // Select() returns an array snapshot, so rows can be removed from target inside the
            // loop; a foreach over target.Rows would throw once the collection changed.
            foreach (DataRow row in target.Select())
            {
                DataRow copy = FindRow(source, row[Common._cID]);
                // Rows whose ID is gone from the copy are removed; the rest take the copy's values
                // in place, so the row objects that bound controls hold stay the same.
                if (copy == null) target.Rows.Remove(row);
                else row.ItemArray = copy.ItemArray;
            }
            foreach (DataRow row in source.Rows)
            {
                // Rows found only in the copy are added by value; example: copy IDs 1, 2, 4
                // against target 1, 2, 3 removes 3, updates 1 and 2 and adds 4.
                if (FindRow(target, row[Common._cID]) == null) target.Rows.Add(row.ItemArray);
            }
            // AcceptChanges leaves every target row Unchanged, so these edits no longer appear as
            // added, modified or deleted row states.
            target.AcceptChanges();
        }

        private static DataRow FindRow(DataTable dt, object id)
        {
            foreach (DataRow row in dt.Rows)
            {
                // IDs are compared as text, so a numeric column and a text ID still match; if IDs
                // repeat, the first hit wins.
                if (row[Common._cID].ToString() == id.ToString()) return row;
            }
            return null;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only DialogResult is set; the copies are dropped and the settings row was never
            // written.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
