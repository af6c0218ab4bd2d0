/*
 * Runs a tray-resident clipboard history and saved-text (定型文) picker backed by a database file
 * opened through SqLite. MainDataSet holds the history, saved texts, their groups, replace rules
 * and one settings row, and two grids are bound to the history and saved-text tables. WndProc ties
 * it together: each clipboard-viewer message may add a history row, and the global hotkey shows
 * the form beside the cursor. Choosing a row by click, Enter or a one-letter shortcut puts its
 * text on the clipboard and can paste it. Dialogs are always bracketed by unhooking Deactivate,
 * dropping TopMost and raising _isSubFormShow; AppExit renumbers rows, rewrites the database and
 * copies it to the bak folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MyClipBoard
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Windows system-command message; WndProc drops the keyboard-menu variant of it and lets
        /// every other variant through to the base class.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;

        /// <summary>
        /// Holds every table read by GetData. GetData replaces the instance, and the table
        /// properties below look tables up by name on each call, so they always see the current
        /// instance.
        /// </summary>
        private DataSet       MainDataSet   = new DataSet();
        /// <summary>
        /// Keeps the handle of the next window in the clipboard viewer chain; WndProc forwards both
        /// clipboard messages through it and AppExit takes this window out of the chain.
        /// </summary>
        private ClipBoardViewer clsClipViewer = new ClipBoardViewer();

        /// <summary>
        /// Maps each screen's bounds to its bottom-right corner; filled once by InitPosInfo and
        /// read by SetPosInfo to keep the shown form on the cursor's screen.
        /// </summary>
        private Dictionary<Rectangle, Point> _dicPossibleDisp = null;
        
        /// <summary>
        /// Cache behind EscapeChar; empty until the first search keystroke fills it.
        /// </summary>
        private List<string>           _lstEscapeChar = new List<string>();
        /// <summary>
        /// Map from modifier bit to key name, built on the first HotKeyString call and reused
        /// after.
        /// </summary>
        private Dictionary<int, string> _hotkeyModifiers = null;

        /// <summary>
        /// Last text this form added or put on the clipboard. IsSameClipData ignores a clipboard
        /// change equal to it, so text placed by SetTextClipBoard is not logged again as a new
        /// history row.
        /// </summary>
        private string   _newText;
        private string[] _shortCut;
        /// <summary>
        /// Sort direction for the ID column, "DESC" when the LIFO setting is on and "ASC"
        /// otherwise, set by GetSortMode and applied by SetSortData.
        /// </summary>
        private string   _sortMode;

        private DataTable _dtForFileSort = null;

        /// <summary>
        /// True while a modal dialog (edit, replace, settings) is open; WndProc ignores the hotkey
        /// meanwhile so the form is not shown over the dialog.
        /// </summary>
        private bool _isSubFormShow = false;

        #region メンバーイメージ

        /// <summary>
        /// DataView of the table bound to grdText, or null when nothing is bound, as between
        /// ClearBind or ResetSettingAfter and the next InitGrid.
        /// </summary>
        private DataView MainTextTableView
        {
            get
            {
                if(this.grdText.DataSource == null)
                { return null; }
                else
                {
                    DataTable dt = this.grdText.DataSource as DataTable;
                    return dt.DefaultView;
                }
            }
        }

        /// <summary>
        /// Same as MainTextTableView for the saved-text grid; MainForm_Deactivate clears and resets
        /// its filter.
        /// </summary>
        private DataView MainFavoriteTableView
        {
            get
            {
                if(this.grdFixed.DataSource == null)
                { return null; }
                else
                {
                    DataTable dt = this.grdFixed.DataSource as DataTable;
                    return dt.DefaultView;
                }
            }
        }

        /// <summary>
        /// Looks the table up by name in the current MainDataSet; like the four properties below,
        /// it returns null when GetData did not load that table.
        /// </summary>
        private DataTable MainTextTable { get { return MainDataSet.Tables[Common._cテキスト]; } }

        private DataTable MainFixedTable { get { return MainDataSet.Tables[Common._c定型文]; } }

        private DataTable MainSettingTable { get { return MainDataSet.Tables[Common._c設定]; } }

		private DataTable MainReplaceTable { get { return MainDataSet.Tables[Common._cリプレイス]; } }

        private DataTable MainFixedGroupName { get { return MainDataSet.Tables[Common._c定型文グループ名]; } }

        /// <summary>
        /// The settings table holds one row; every setting is read from row 0 as a string and
        /// parsed at the place it is used, so a missing or malformed value surfaces there.
        /// </summary>
        private DataRow CurrentSettingDataRow
        {
            get
            {
                if(MainDataSet.Tables[Common._c設定] == null)
                { return null; }
                else
                    return MainDataSet.Tables[Common._c設定].Rows[0];
            }
        }

        /// <summary>
        /// grdText is only Visible while its tab page is selected, so this returns the grid on the
        /// shown tab; CurrentDataTable and CurrentClipData choose the same way.
        /// </summary>
        private DataGridView CurrentGrid
        {
            get
            {
                DataGridView grdData;
                if(this.grdText.Visible)
                { grdData = this.grdText; }
                else
                { grdData = this.grdFixed; }

                return grdData;
            }
        }

        private DataTable CurrentDataTable
        {
            get
            {
                DataGridView grdData;
                if(this.grdText.Visible)
                { grdData = this.grdText; }
                else
                { grdData = this.grdFixed; }

                if(grdData.DataSource == null)
                { return null; }
                else
                    return grdData.DataSource as DataTable;
            }
        }

        /// <summary>
        /// Row behind the current row of the shown grid. It needs a current row, which
        /// SelectFirstRowForDisp, clicks and shortcut keys set.
        /// </summary>
        private DataRow CurrentClipData
        {
            get
            {
                DataGridView grdData;
                if(this.grdText.Visible)
                { grdData = this.grdText; }
                else
                { grdData = this.grdFixed; }

                if(grdData.DataSource == null)
                { return null; }
                else
                {
                    DataRowView drv = grdData.CurrentRow.DataBoundItem as DataRowView;
                    return drv.Row;
                }
            }
        }

        /// <summary>
        /// Splits the comma-separated shortcut setting anew on each call, so a changed setting
        /// shows at once; for "a,b,c" it returns three keys, which SetShortCut assigns to rows in
        /// view order.
        /// </summary>
        private List<string> ShortCutKey
        {
            get
            {
                if(this.CurrentSettingDataRow == null)
                { return null; }
                else
                {
                    List<string> lstShortCutKey = new List<string>();
                    lstShortCutKey.AddRange(
                     this.CurrentSettingDataRow[Setting._cShortCut].ToString().Split(','));
                    return lstShortCutKey;
                }
            }
        }

        /// <summary>
        /// Patterns for the characters the DataView LIKE filter treats as special.
        /// txtSearch_TextChanged joins them with "|" into one alternation and wraps each match in
        /// brackets, the DataView way to match such a character literally.
        /// </summary>
        private List<string> EscapeChar
        {
            get
            {
                if(_lstEscapeChar.Count > 0)
                    return _lstEscapeChar;
                else
				{
                    _lstEscapeChar.Add(Regex.Escape("["));
                    _lstEscapeChar.Add(Regex.Escape("*"));
                    _lstEscapeChar.Add(Regex.Escape("_"));
                    _lstEscapeChar.Add(Regex.Escape("%"));
					return _lstEscapeChar;
				}
            }
        }

        private string HotKeyString
        {
            get
            {
                if(CurrentSettingDataRow == null)
                    return string.Empty;
                else
                {
                    // 設定された修飾キーをとってくる
                    String strModifiers = this.CurrentSettingDataRow[Setting._cModifiers].ToString();
                    // int.Parse throws if the stored modifier value is not an integer, so the
                    // settings row must hold a number here.
                    int modifierKeyCode = int.Parse(strModifiers);

                    // ユーザーごとにキーの修飾値が変わるなんてナンセンスなので手動で関係づけしちゃう
                    if(_hotkeyModifiers == null)
                    {
                        _hotkeyModifiers = new Dictionary<int, string>();
                        _hotkeyModifiers.Add(1, "Alt");
                        _hotkeyModifiers.Add(2, "Ctrl");
                        _hotkeyModifiers.Add(4, "Shift");
                        _hotkeyModifiers.Add(8, "Win");
                    }

                    // ビット演算で設定されている修飾値を取得する
                    Dictionary<int, string> dicModifiers = new Dictionary<int, string>();
                    // Keeps each flag that is set in the stored value. With 3, bits 1 and 2 are
                    // set, so Alt and Ctrl are kept while Shift and Win are skipped.
                    foreach(KeyValuePair<int, string> pair in _hotkeyModifiers)
                    {
                        int modifierValue = modifierKeyCode & pair.Key;

                        if(modifierValue < 1)
                            continue;
                        else
                            dicModifiers.Add(pair.Key, pair.Value);
                    }

                    // ここからキーを取得してくる
                    KeysConverter kCnv = new KeysConverter(); 
                    int numKeyCode = int.Parse(this.CurrentSettingDataRow[Setting._cKey].ToString());
                    // KeysConverter turns a Keys value into its name, so a stored 65 becomes "A".
                    string keyValue = kCnv.ConvertToString(numKeyCode); 

                    // 欲しい文字列を作り上げる
                    string hotkeyValue = string.Empty;
                    // Each kept modifier becomes a bracketed name followed by a full-width plus,
                    // then the key closes the string; modifiers 3 with key 65 give Alt and Ctrl
                    // entries followed by [Aキー]. The result is shown in the tray tooltip and the
                    // start balloon.
                    foreach(KeyValuePair<int, string> pair in dicModifiers)
                    { hotkeyValue += string.Format("[{0}キー]＋", pair.Value); }

                    hotkeyValue += string.Format("[{0}キー]", keyValue);

                    return hotkeyValue;
                }
            }
        }

        /// <summary>
        /// Returns Clone of the template, which copies columns but no rows, so each call hands out
        /// a fresh empty table with FullPath and LastDay columns that the caller owns and disposes.
        /// </summary>
        private DataTable TempTableForFileSort
        {
            get
            {
                if(_dtForFileSort == null || _dtForFileSort.Columns.Count < 1)
                {
                    _dtForFileSort = new DataTable();
                    _dtForFileSort.Columns.Add("FullPath", typeof(string));
                    _dtForFileSort.Columns.Add("LastDay", typeof(DateTime));
                }

                return _dtForFileSort.Clone();
            }
        }

        /// <summary>
        /// bool.Parse accepts only the text True or False (any case), so this setting must be
        /// stored that way; it gates every error and replace balloon.
        /// </summary>
        private bool IsShowBalloon
        {
            get
            {
                return bool.Parse(
                 this.CurrentSettingDataRow[Setting._cIsShowBalloon].ToString());
            }
        }

        #endregion

        #region ctr

        /// <summary>
        /// Order matters: data must be loaded before anything reads the settings row, the hotkey is
        /// registered before the grids are built, and the viewer hook is installed last.
        /// </summary>
        public MainForm()
        {
            this.InitializeComponent();

            // When no usable data can be read, a new database is created and read back, which also
            // supplies the settings row the later steps need.
            if(!GetData())
                CreateDataFile();

            // A failed registration shows a message and opens the settings dialog. If
            // StartUpSetting still reports failure, the Deactivate and FormClosed handlers are
            // detached first, since FormClosed would run AppExit, and the process ends.
            if(!SetHotKey())
            {
                MessageBox.Show(Common.RegMessage, Common.RegMessageCaption);

                if(!StartUpSetting())
                {
                    this.Deactivate   -= new EventHandler(this.MainForm_Deactivate);
                    this.FormClosed -= new FormClosedEventHandler(this.MainForm_FormClosed);

                    Dispose();
                    Application.Exit();
                    Environment.Exit(0);
                }
            }

            // InitControls and InitGrid both read the settings row, so they must follow GetData or
            // CreateDataFile.
            this.InitControls();
            
            this.InitGrid();

            this.CreateReplaceMenu();

            // Sort first, then assign shortcuts, because SetShortCut hands keys out in DefaultView
            // order.
            this.SetSortData(this.MainDataSet);
            // Under Mono the combo loses its item when the bound groups are sorted; "0" is 全部.
            this.cmbFixedKind.SelectedValue = "0";

            this.SetShortCut(this.MainTextTable, this.MainFixedTable);

            this.InitPosInfo();

            // The clipboard hook comes after the tables are bound, because WM_DRAWCLIPBOARD adds
            // history rows as soon as this window joins the chain.
            this.InitEvents();
            this.SetClipBoardViewer();

            string txt = string.Format("画面の表示は{0}で行えます。", this.HotKeyString);
            this.ntfIcon.ShowBalloonTip(500, "画面表示", txt, ToolTipIcon.Info);

            // Copies the database file to the bak folder, the copy GetData restores from when the
            // main file is missing or incomplete.
            this.SaveData();
        }
        #endregion

        #region 初期化系
        private bool GetData()
        { return this.GetData(false); }

        /// <summary>
        /// Loads all tables into a new MainDataSet, restoring the file from bak when it is missing
        /// or its settings table is empty. Returning false tells the caller to create a fresh
        /// database. is再起 marks a call made after a restore, so a second failure leads to false
        /// instead of another restore.
        /// </summary>
        private bool GetData(bool is再起)
        {
            // The paths are resolved against the current directory, as in SqLite and SaveData.
            string currentFileFullPath = Path.Combine(Directory.GetCurrentDirectory(), Common._sqliteFileName);
            string backUpFileFullPath = Path.Combine(Directory.GetCurrentDirectory(), @"bak\" + Common._sqliteFileName);

            // Missing data file: with no backup the caller is told to initialise; otherwise the
            // backup is copied in and loading retried with is再起 set.
            if(!File.Exists(currentFileFullPath))
            {
                if(!File.Exists(backUpFileFullPath))
                {
                    MessageBox.Show(
                     "dataファイルが存在しないため初期化します。",
                     "dataファイルが存在しません",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    MessageBox.Show(
                     "dataファイルが存在しないためバックアップファイルを復元します。",
                     "dataファイルが存在しません",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk);
                    File.Copy(backUpFileFullPath, currentFileFullPath);
                    this.GetData(true);
                }
            }


            // The SqLite instance is disposed as soon as the tables are read; MainDataSet then
            // holds in-memory copies.
            using(SqLite dbCommon = new SqLite())
            {
                this.MainDataSet  = new DataSet();
                this.MainDataSet.Tables.AddRange(
                 dbCommon.GetAllTable().ToArray());
            }

            foreach(DataTable dt in this.MainDataSet.Tables)
            {
                if(dt == null)
                {
                    if(!File.Exists(backUpFileFullPath) && is再起)
                    {
                        MessageBox.Show(
                         "dataファイルに不備があるため初期化します。",
                         "dataファイルに不備があります",
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);

                        return false;
                    }

                    MessageBox.Show(
                     "dataファイルが存在しないためバックアップファイルを復元します。",
                     "dataファイルが存在しません",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk);
                    File.Copy(backUpFileFullPath, currentFileFullPath);
                    this.GetData(true);
                }

                // An empty settings table leaves CurrentSettingDataRow nothing to return. Without
                // a backup, or on the retry, false is returned so a new file is made; otherwise
                // the backup overwrites the file and loading is retried.
                if(dt.TableName == Common._c設定 && dt.Rows.Count < 1)
                {
                    if(!File.Exists(backUpFileFullPath) || is再起)
                    {
                        MessageBox.Show(
                         "dataファイルに不備があるため初期化します。",
                         "dataファイルに不備があります",
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);

                        return false;
                    }

                    MessageBox.Show(
                     "dataファイルが存在しないためバックアップファイルを復元します。",
                     "dataファイルが存在しません",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk);
                    File.Copy(backUpFileFullPath, currentFileFullPath, true);
                    this.GetData(true);
                }

                // Only the history and saved-text tables carry display text, so other tables skip
                // the Disp fill below.
                if(dt.TableName != Common._cテキスト &&
                   dt.TableName != Common._c定型文)
                { continue; }

                // Rows whose Disp is empty get the first 50 characters of Value; a 120-character
                // value yields a 50-character Disp, a 30-character one is copied whole.
                foreach(DataRow dr in dt.Rows)
                {
                    string disp = dr[Common._cDisp].ToString();
                    if(!string.IsNullOrEmpty(disp))
                        continue;

                    string value = dr[Common._cValue].ToString();
                    if(value.Length > 50)
                        disp = value.Substring(0, 50);
                    else
                        disp = value;
                    dr[Common._cDisp] = disp;
                }

                // AcceptChanges marks the filled-in Disp values as unchanged, so they do not count
                // as edits.
                dt.AcceptChanges();
            }

            return true;
        }

        /// <summary>
        /// HotKey is built from the window handle and the stored modifier and key codes; the bool
        /// from SetRegisterHotKey decides whether the constructor opens the settings dialog.
        /// </summary>
        private bool SetHotKey()
        {
            using(HotKey HK = new HotKey(this.Handle,
             int.Parse(
              this.CurrentSettingDataRow[Setting._cModifiers].ToString()),
             int.Parse(
              this.CurrentSettingDataRow[Setting._cKey].ToString())))
            { return HK.SetRegisterHotKey(); }
        }

        /// <summary>
        /// Runs once in the constructor, so the map reflects the screens attached at start-up;
        /// SetPosInfo reads it on every hotkey press.
        /// </summary>
        private void InitPosInfo()
        {
            int screenX = 0, screenY = 0;
            int screenWidth, screenHeight;
            Rectangle posClientRect;

            _dicPossibleDisp = new Dictionary<Rectangle, Point>();

            // For each screen its own rectangle is stored, together with its bottom-right corner,
            // which SetPosInfo uses to keep the popup on that screen.
            foreach(var s in Screen.AllScreens)
            {
                screenX = s.Bounds.X;
                screenWidth = s.Bounds.Width;
                screenY = s.Bounds.Y;
                screenHeight = s.Bounds.Height;

                posClientRect =
                 new Rectangle(screenX, screenY, screenWidth, screenHeight);
                var posClientPoint =
                 new Point(
                  posClientRect.X + posClientRect.Width,
                  posClientRect.Y + posClientRect.Height);

                _dicPossibleDisp.Add(posClientRect, posClientPoint);
            }
        }

        /// <summary>
        /// Splits the form width between the two fixed-size tabs with 10 pixels spare per tab: a
        /// width of 278 gives tabs 129 wide and 20 high. Called at start and after each resize.
        /// </summary>
        private void InitTabSize()
        {
            int tabWidth = (this.Width / 2) - 10;
            this.tabCtr.ItemSize = new Size(tabWidth, 20);
        }
        
        /// <summary>
        /// Builds both grids by hand with AutoGenerateColumns off: column 0 shows the shortcut key
        /// and column 1 the display text. SelectFirstRowForDisp and the Down key address column 1
        /// by index, so the order must stay.
        /// </summary>
        private void InitGrid()
        {
            this.grdText.Columns.Clear();
            this.grdFixed.Columns.Clear();

            // A stored height of 0 or 1 means default, giving 23-pixel rows; grdFixed copies
            // whatever height grdText ends up with.
            int rowHeight =
             int.Parse(
              this.CurrentSettingDataRow[Setting._cRowHeight].ToString());

            this.grdText.AutoGenerateColumns      = false;
            this.grdText.RowTemplate.Height       =
             rowHeight > 1 ? rowHeight : 23;
            // Column name and DataPropertyName are both Common._cKey, so MainForm_KeyDown can
            // address the key cell by that name.
            this.grdText.Columns.Add(Common._cKey, Common._cKey);
            this.grdText.Columns[Common._cKey].DataPropertyName = Common._cKey;
            this.grdText.Columns[Common._cKey].Width = 20;
            this.grdText.Columns.Add(Common._cDisp, Common._cDisp);
            this.grdText.Columns[Common._cDisp].DataPropertyName = Common._cDisp;
            this.grdText.Columns[Common._cDisp].AutoSizeMode =
             DataGridViewAutoSizeColumnMode.Fill;

            this.grdText.Columns[Common._cKey].DefaultCellStyle.Font =
             new Font(
              this.grdText.Font,
              (FontStyle.Bold | FontStyle.Underline));

            // Binding to a DataTable makes the grid show its DefaultView, so the sort and filters
            // set on that view elsewhere apply to the grid.
            this.grdText.DataSource = this.MainTextTable;

            this.grdFixed.AllowDrop               = true;
            this.grdFixed.AutoGenerateColumns     = false;
            this.grdFixed.ReadOnly                = true;
            this.grdFixed.RowTemplate.Height      = this.grdText.RowTemplate.Height;
            this.grdFixed.Columns.Add(Common._cKey, Common._cKey);
            this.grdFixed.Columns[Common._cKey].DataPropertyName = Common._cKey;
            this.grdFixed.Columns[Common._cKey].Width = 20;
            this.grdFixed.Columns.Add(Common._cDisp, Common._cDisp);
            this.grdFixed.Columns[Common._cDisp].DataPropertyName = Common._cDisp;
            this.grdFixed.Columns[Common._cDisp].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.grdFixed.Columns[Common._cDisp].AutoSizeMode =
             DataGridViewAutoSizeColumnMode.Fill;
            this.grdFixed.Columns[Common._cKey].DefaultCellStyle.Font =
             new Font(
              this.grdText.Font,
              (FontStyle.Bold | FontStyle.Underline));

            this.grdFixed.DataSource = this.MainFixedTable;
        }

        /// <summary>
        /// Applies stored window size, a stored 0 keeping the designer size, and makes the tabs
        /// fixed-size and owner-drawn so tabCtr_DrawItem paints them. The group combo is bound with
        /// the group ID as value; ID "0" stands for all groups in the filters.
        /// </summary>
        private void InitControls()
        {
            this.TopMost = true;
            // KeyPreview lets MainForm_KeyDown see keys before the focused grid does, which the
            // shortcut letters rely on.
            this.KeyPreview = true;
            this.AllowDrop = true;

            int width  = int.Parse(this.CurrentSettingDataRow[Setting._cWidth].ToString());
            int height = int.Parse(this.CurrentSettingDataRow[Setting._cHeight].ToString());

            this.Width  = width  == 0 ? this.Width  : width;
            this.Height = height == 0 ? this.Height : height;

            this.ntfIcon.Icon    = this.Icon;
            this.ntfIcon.Text    = this.HotKeyString;

            this.cmbFixedKind.DisplayMember = FixedGroupName._cGroupName;
            this.cmbFixedKind.ValueMember   = FixedGroupName._cID;
            this.cmbFixedKind.DataSource    = this.MainFixedGroupName;

            this.tabCtr.SizeMode = TabSizeMode.Fixed;
            this.tabCtr.DrawMode = TabDrawMode.OwnerDrawFixed;

            this.mnuGetFullPath.Checked = bool.Parse(
             this.CurrentSettingDataRow[Setting._cGetFullPath].ToString());
            // The sort mode is read here so SetSortData, called later by the constructor, has it.
            this._sortMode = this.GetSortMode();

            this.InitTabSize();
        }

        /// <summary>
        /// Enter and Leave on the search boxes swap the form's KeyDown handler out and back in, so
        /// typed letters filter the list instead of firing shortcuts.
        /// </summary>
        private void InitEvents()
        {
            this.MouseWheel += new MouseEventHandler(MainForm_MouseWheel);
            SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);

            this.txtTextSearch.Enter  += new EventHandler(this.txtSearch_Enter);
            this.txtFixedSearch.Enter += new EventHandler(this.txtSearch_Enter);
            this.txtTextSearch.Leave  += new EventHandler(this.txtSearch_Leave);
            this.txtFixedSearch.Leave += new EventHandler(this.txtSearch_Leave);
            this.txtTextSearch.TextChanged  += new EventHandler(this.txtSearch_TextChanged);
            this.txtFixedSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);

            this.cmbFixedKind.SelectionChangeCommitted += new EventHandler(cmbFixedKind_SelectionChangeCommitted);
            this.grdText.MouseClick     += new MouseEventHandler(this.grid_MouseClick);
            this.grdFixed.MouseClick    += new MouseEventHandler(this.grid_MouseClick);
            this.tabCtr.Selected        += new TabControlEventHandler(this.tabCtr_Selected);
        }

        private void SetClipBoardViewer()
        { this.clsClipViewer.SetClipBrdViewer(this.Handle); }

        /// <summary>
        /// Logging off or shutting down runs the same save-and-exit path as the tray exit item.
        /// </summary>
        private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        { this.AppExit(); }
        #endregion

        #region override
        /// <summary>
        /// Handles the system-key menu, the global hotkey and the two clipboard-viewer messages;
        /// the paths that break out of the switch end in base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message WMessage)
        {
            switch(WMessage.Msg)
            {
                case WM_SYSCOMMAND:
                    // キーメニューの場合は何もしない
                    if(WMessage.WParam.ToInt32() == 0xF100)
                    { return; }
                    break;

                // Hotkey: when history exists, the history tab and its first visible row become
                // current; shortcuts are then refreshed and the form shown beside the cursor.
                case 0x312: // WM_HOTKEY
                    if(_isSubFormShow) return;

                    if(this.MainTextTable.Rows.Count > 0)
                    {
                        this.tabCtr.SelectTab(0);
                        this.grdText.Focus();
                        this.SelectFirstRowForDisp(this.grdText);
                    }

                    this.SetShortCut(this.MainTextTable, this.MainFixedTable);

                    this.SetPosInfo();

                    this.Show();
                    this.Activate();

                    // Every place that adds this handler removes it first, so it stays attached at
                    // most once however often the hotkey is pressed.
                    this.KeyDown -= new KeyEventHandler(this.MainForm_KeyDown);
                    this.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
                    break;

                // Clipboard changed. Text is preferred when both text and a file list are present;
                // other formats add nothing but the message is still forwarded.
                case ClipBoardViewer.WM_DRAWCLIPBOARD:
                    try
                    {
                        // MEMO: クリップボードに何もない場合とか落ちました。
                        //       これを付けて対処。

                        if(Clipboard.GetDataObject() == null)
                            return;
                    }
                    catch(Exception)
                    {
                        return;
                    }

                    var cbData = Clipboard.GetDataObject();
                    string clipValue = string.Empty;

                    // テキストかファイルドロップの時
                    if(cbData.GetDataPresent(DataFormats.Text) ||
                     cbData.GetDataPresent(DataFormats.FileDrop))
                    {
                        if(cbData.GetDataPresent(DataFormats.Text))
                            clipValue = Clipboard.GetText();
                        else if(cbData.GetDataPresent(DataFormats.FileDrop))
                        {
                            // A file list becomes one line per file, ordered and formatted by
                            // GetFileInfo.
                            string[] files = (string[])cbData.GetData(DataFormats.FileDrop);
                            clipValue = this.GetFileInfo(files);
                        }

                        // Skips empty data, the text this form set last, and, when that setting is
                        // on, values already in the history.
                        if(!this.IsSameClipData(clipValue))
                        {
                            this._newText = clipValue;

                            // クリップボードデータを追加
                            this.MainAddNew(this.MainTextTable, clipValue, string.Empty, false, string.Empty);

                            // History limit: the check runs after the add, so with a limit of 20
                            // the 21st row triggers removal of exactly one row.
                            int maxCount =
                             int.Parse(
                              this.CurrentSettingDataRow[Setting._cClipRirekiCount].ToString());

                            if(maxCount < this.MainTextTable.Rows.Count)
                            {
                                bool lifo =
                                 bool.Parse(
                                  this.CurrentSettingDataRow[Setting._cLIFO].ToString());
                                DataRow removeTarget = null;

                                // Under LIFO the row with the lowest ID, the earliest added since
                                // MainAddNew numbers rows max+1, is removed; otherwise the row
                                // with the highest ID is removed.
                                if(lifo)
                                {
                                    removeTarget =
                                     this.GetMaxMinRow(this.MainTextTable, "Min");
                                }
                                else
                                {
                                    removeTarget =
                                     this.GetMaxMinRow(this.MainTextTable, "Max");
                                }

                                if(removeTarget == null) return;

                                this.MainTextTable.Rows.Remove(removeTarget);
                            }
                        }
                    }

                    // Windows用の正式な方法に従って、
                    // チェインの次に位置するビューワにメッセージを受け渡しています
                    if(this.clsClipViewer.NextHandle != IntPtr.Zero)
                    { this.clsClipViewer.SendMsg(WMessage.Msg, WMessage.WParam, WMessage.LParam); }

                    break;

                // A viewer is leaving the chain: if it is this window's next one, its successor in
                // LParam takes its place; the message is then passed on while a next window
                // exists.
                case ClipBoardViewer.WM_CHANGECBCHAIN:
                    if(WMessage.WParam == this.clsClipViewer.NextHandle)
                    { this.clsClipViewer.NextHandle = WMessage.LParam; }

                    if(this.clsClipViewer.NextHandle != IntPtr.Zero)
                    {
                        // この時点で this.clsClipViewer.NextHandle には
                        // 変更通知を送ったウィンドウ（クリップボードビューワ）
                        // の次のアプリケーションを保してある
                        this.clsClipViewer.SendMsg(WMessage.Msg, WMessage.WParam, WMessage.LParam);
                    }

                    break;

                default:
                    break;
            }

            base.WndProc(ref WMessage);
        }
        #endregion

        #region event
        /// <summary>
        /// Returns the row whose ID equals MIN or MAX of the ID column, mode naming the aggregate.
        /// If IDs repeat, the last matching row in table order wins; Compute yields DBNull on an
        /// empty table, which Convert.ToInt32 rejects, and WndProc only calls this after the row
        /// count passes the limit.
        /// </summary>
        private DataRow GetMaxMinRow(DataTable dt, string mode)
        {
            string expression = string.Format("{0}({1})", mode, Common._cID);

            int value = Convert.ToInt32(dt.Compute(expression, null));

            DataRow targetRow = null;

            foreach(DataRow row in dt.Rows)
            {
                int targetSeq = int.Parse(row[Common._cID].ToString());

                if(targetSeq != value) continue;

                targetRow = row;
            }

            return targetRow;
        }

        /// <summary>
        /// Right-click selects the hit cell, shapes the context menu for that grid and opens it at
        /// the cursor; any other button copies the current row, pasting as well when Ctrl is held.
        /// </summary>
        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView grdData = (DataGridView)sender;
            DataGridView.HitTestInfo hit = grdData.HitTest(e.X, e.Y);

            // Clicks on headers or empty space below the rows give no valid row index and are
            // ignored.
            if(hit == null) return;
            if(hit.RowIndex < 0) return;
            if(hit.RowIndex > grdData.Rows.Count - 1) return;

            if(e.Button == MouseButtons.Right)
            {
                grdData[hit.ColumnIndex, hit.RowIndex].Selected = true;

                this.ChangeContextMenu(grdData);
                this.cmsMenu.Show(Cursor.Position);
            }
            else
            {
                bool ctrlFlg = false;
                if((ModifierKeys & Keys.Control) == Keys.Control)
                { ctrlFlg = true; }

                this.SetTextClipBoard(grdData, this.grdFixed.Visible, ctrlFlg);
            }
        }

        /// <summary>
        /// Keys for the shown grid: Tab switches pages, Enter copies, Delete removes, the Apps key
        /// opens the menu, Down enters the grid, Alt+O opens settings, Alt+R opens replace, and any
        /// key matching a shortcut letter copies that row.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView grd = this.CurrentGrid;
            DataTable dt = grd.DataSource as DataTable;
            DataView dv = dt.DefaultView;

            bool ctrlFlg = false;

            switch(e.KeyCode)
            {
                // Tab toggles between the two pages and makes the first visible row of the newly
                // shown grid current; Handled stops the key from moving focus as well.
                case Keys.Tab:
                    if(this.tabCtr.SelectedTab == this.tabCtr.TabPages[0])
                    {
                        this.tabCtr.SelectTab(1);
                        this.grdFixed.Focus();
                        this.SelectFirstRowForDisp(this.grdFixed);
                    }
                    else
                    {
                        this.tabCtr.SelectTab(0);
                        this.grdText.Focus();
                        this.SelectFirstRowForDisp(this.grdText);
                    }
                    e.Handled = true;
                    break;

                // Nothing to copy when the filter leaves no rows; Ctrl+Enter also pastes.
                case Keys.Return:
                    if(dv.Count == 0)
                    { break; }

                    if(Keys.Control == e.Modifiers)
                    { ctrlFlg = true; }

                    this.SetTextClipBoard(grd, this.grdFixed.Visible, ctrlFlg);

                    break;

                // Delete removes the current row from the table and reassigns shortcut letters so
                // they again run in order from the top.
                case Keys.Delete:
                    if(dv.Count > 0)
                    {
                        DataRowView drv = grd.CurrentRow.DataBoundItem as DataRowView;

                        dt.Rows.Remove(drv.Row);

                        this.SetShortCut(dt);
                    }

                    break;

                // The Apps key opens the context menu; only the favorite, separator and add items
                // are adjusted here, so other items keep the state ChangeContextMenu last left
                // them in.
                case Keys.Apps:
                    object dataItem = grd.CurrentRow.DataBoundItem;

                    if(dataItem == null) return;

                    this.mnuToFavorite.Visible = (this.CurrentGrid.Name == this.grdText.Name);
                    this.toolStripSeparator1.Visible = (this.CurrentGrid.Name == this.grdText.Name);
                    this.mnuAddNew.Visible     = (this.CurrentGrid.Name == this.grdFixed.Name);

                    this.cmsMenu.Show(Cursor.Position);

                    break;

                case Keys.Down:
                    // 既にフォーカスが当たっていたらそのまま下に行かないと挙動が変。
                    if(grd.Focused) return;

                    grd.Focus();

                    // Focus moves into the grid on the first visible row after row 0, so the first
                    // Down press lands on the second row; once the grid has focus it handles Down
                    // itself.
                    foreach(DataGridViewRow dgr in grd.Rows)
                    {
                        if(dgr.Index < 1)
                            continue;

                        if(!dgr.Visible)
                            continue;

                        grd.CurrentCell = grd[1, dgr.Index];
                        break;
                    }

                    break;

                default:
                    // Alt+O opens settings and rebuilds the grids afterwards.
                    if(e.Modifiers == Keys.Alt && e.KeyCode == Keys.O)
                    {
                        this.StartUpSetting();
                        this.ResetSettingAfter();

                    }
                    else if(e.Modifiers == Keys.Alt && e.KeyCode == Keys.R)
                    {
                        // Alt+R opens the context menu, selects and opens the replace submenu,
                        // then sends Enter to the opened submenu.
                        object dItem = this.CurrentGrid.CurrentRow.DataBoundItem;

                        if(dItem == null)
                            return;

                        this.ChangeContextMenu(grd);
                        this.cmsMenu.Show(Cursor.Position);
                        this.mnuReplace.Select();
                        this.mnuReplace.PerformClick();
                        SendKeys.Send("{ENTER}");
                    }
                    else
                    {
                        // Any other key: its name lowercased, "a" for Keys.A, must be one of the
                        // shortcut letters, then the grid row carrying that letter is looked up.
                        var kCnv = new KeysConverter();

                        // キーの値を kCnv.ConvertToString で文字列にして
                        string keyValue = kCnv.ConvertToString(e.KeyCode).ToLower();

                        if(!this.ShortCutKey.Contains(keyValue))
                        { break; }

                        int selIndex = -1;

                        // Rows are scanned in display order; the first row whose Key equals the
                        // letter becomes current and is copied, Ctrl also pasting.
                        foreach(DataGridViewRow dgr in grd.Rows)
                        {
                            var data = dgr.DataBoundItem;

                            if(data == null)
                            { continue; }

                            var drv = data as DataRowView;

                            if(drv[Common._cKey].ToString() == keyValue)
                            {
                                selIndex = dgr.Index;
                                break;
                            }
                        }

                        if(selIndex < 0) return;

                        grd.CurrentCell = grd[Common._cKey, selIndex];

                        if(Keys.Control == e.Modifiers)
                        { ctrlFlg = true; }

                        this.SetTextClipBoard(grd, this.grdFixed.Visible, ctrlFlg);
                    }
                    break;
            }
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            this.InitTabSize();
        }

        /// <summary>
        /// Owner-draws each tab with centered text: the selected tab black on wheat, the others
        /// gray on white.
        /// </summary>
        private void tabCtr_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabCtr = (TabControl)sender;
            string tabText = tabCtr.TabPages[e.Index].Text;

            Brush brushForeColor;
            Brush brushBackColor;

            if((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                brushForeColor = Brushes.Black;
                brushBackColor = Brushes.Wheat;
            }
            else
            {
                brushForeColor = Brushes.Gray;
                brushBackColor = Brushes.White;
            }

            StringFormat sft = new StringFormat();
            sft.Alignment = StringAlignment.Center;
            sft.LineAlignment = StringAlignment.Center;

            e.Graphics.FillRectangle(brushBackColor, e.Bounds);
            e.Graphics.DrawString(
             tabText,
             e.Font,
             brushForeColor,
             e.Bounds,
             sft);
            sft.Dispose();
        }

        /// <summary>
        /// Filters the shown grid while the user types. Special LIKE characters are bracketed and
        /// quotes doubled before the text goes into the filter expression.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            TextBox tgtTxt = (TextBox)sender;
            string escapedRep = string.Join("|", this.EscapeChar);
            // Each special character is wrapped in brackets, so "50%" becomes "50[%]" and "a*b"
            // becomes "a[*]b", matching literally in LIKE.
            string val = Regex.Replace(tgtTxt.Text, escapedRep, "[$&]");

            //エスケープ出来てないなら追記処理
            if(val.Contains("'"))
            { val = Regex.Replace(val, "'", "'$&"); }
            else if(val.Contains("%"))
            { val = Regex.Replace(val, "'", "\\$&"); }
            else if(val.Contains("_"))
            { val = Regex.Replace(val, "'", "\\$&"); }

            // Keeps rows whose Value contains the text anywhere; an empty box gives like '%%',
            // which keeps every row with a value.
            this.CurrentDataTable.DefaultView.RowFilter = string.Format("{0} like '%{1}%'", Common._cValue, val);
        }

        /// <summary>
        /// Restores the idle colour, stops live filtering and puts the shortcut handler back once
        /// per subscription rule.
        /// </summary>
        private void txtSearch_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            txt.BackColor = Color.LavenderBlush;

            this.txtTextSearch.TextChanged -= new EventHandler(this.txtSearch_TextChanged);
            this.txtFixedSearch.TextChanged -= new EventHandler(this.txtSearch_TextChanged);

            this.KeyDown -= new KeyEventHandler(this.MainForm_KeyDown);
            this.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
        }

        /// <summary>
        /// Turns the box pink while focused and detaches KeyDown so typed letters are not taken as
        /// shortcuts.
        /// </summary>
        private void txtSearch_Enter(object sender, EventArgs e)
        {
            this.KeyDown -= new KeyEventHandler(this.MainForm_KeyDown);

            TextBox txt = (TextBox)sender;
            txt.BackColor = Color.LightPink;

            this.txtTextSearch.TextChanged  += new EventHandler(this.txtSearch_TextChanged);
            this.txtFixedSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
        }

        /// <summary>
        /// ID "0" is the all-groups entry and clears the filter; any other ID filters the saved
        /// texts on their group number.
        /// </summary>
        private void cmbFixedKind_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string fixedNo = this.cmbFixedKind.SelectedValue.ToString();
            DataTable dt   = this.grdFixed.DataSource as DataTable;

            string filter = fixedNo == "0" ? string.Empty : string.Format("{0} = {1}", Common._cGroupNo, fixedNo);

            dt.DefaultView.RowFilter = filter;
        }

        /// <summary>
        /// Rows[0] is only touched when a current cell exists, which means the history has at least
        /// one row.
        /// </summary>
        private void ntfIcon_DoubleClick(object sender, EventArgs e)
        {
            if(this.grdText.CurrentCell != null)
            { this.grdText.CurrentCell = this.grdText.Rows[0].Cells[0]; }

            this.Visible = true;
            if(this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal;

            this.Activate();
        }

        /// <summary>
        /// Losing focus hides the form and resets it for the next hotkey. TextChanged is detached
        /// first so clearing the search boxes does not refilter; filters are cleared, the group
        /// filter reapplied, and KeyDown stays detached until WM_HOTKEY attaches it again.
        /// </summary>
        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            this.txtTextSearch.TextChanged -= new EventHandler(this.txtSearch_TextChanged);
            this.txtFixedSearch.TextChanged -= new EventHandler(this.txtSearch_TextChanged);
            this.txtTextSearch.Text  = string.Empty;
            this.txtFixedSearch.Text = string.Empty;

            if(MainDataSet != null)
            {
                this.MainTextTableView.RowFilter  = string.Empty;
                this.MainFavoriteTableView.RowFilter = string.Empty;
            }

            // Reapplies the selected group so the saved-text grid still matches the combo after
            // the clear above.
            string fixedNo = this.cmbFixedKind.SelectedValue.ToString();
            if(fixedNo != "0")
            {
                this.MainFavoriteTableView.RowFilter = 
                 string.Format("{0} = '{1}'", Common._cGroupNo, fixedNo);
            }

            this.grdText.Focus();

            this.KeyDown -= new KeyEventHandler(this.MainForm_KeyDown);

            this.Visible = false;
        }

        /// <summary>
        /// Wheel turns over the form give focus to the shown grid so it scrolls.
        /// </summary>
        private void MainForm_MouseWheel(object sender, MouseEventArgs e)
        {
            this.CurrentGrid.Focus();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.AppExit();
        }

        /// <summary>
        /// Switching tabs by mouse gets the same focus and first-row selection as the Tab key.
        /// </summary>
        private void tabCtr_Selected(object sender, TabControlEventArgs e)
        {
            if(e.TabPageIndex == 0)
            {
                this.grdText.Focus();
                this.SelectFirstRowForDisp(this.grdText);
            }
            else
            {
                this.grdFixed.Focus();
                this.SelectFirstRowForDisp(this.grdFixed);
            }
        }
        #endregion

        #region 各メニュー
        /// <summary>
        /// Opens EditForm for a new saved text. TopMost is dropped so the dialog can come to the
        /// front, Deactivate is detached so losing focus to the dialog does not hide and reset this
        /// form, and _isSubFormShow blocks the hotkey until it closes.
        /// </summary>
        private void mnuAddNew_Click(object sender, EventArgs e)
        {
            this.TopMost = false;

            //定型文のグリッド上で右クリックメニューから [定型文新規追加]　を選んだ時
            string value = string.Empty;
            string fixedgroup = string.Empty;
            string encoding = string.Empty;

            DialogResult dialogResult;
            bool isReadFile = false;
            using(EditForm frm =
             new EditForm(this.MainFixedTable, this.MainFixedGroupName, string.Empty, EditMode.Fixed))
            {
                this.Deactivate -= new EventHandler(this.MainForm_Deactivate);

                this._isSubFormShow = true;
                frm.ShowDialog();
                dialogResult       = frm.DialogResult;

                this._isSubFormShow = false;

                value       = frm.EditText;
                fixedgroup  = frm.EditFixedGroup;
                isReadFile  = frm.ChkReadFile;
                encoding    = frm.Encoding;

                this.Deactivate   += new EventHandler(this.MainForm_Deactivate);
            }

            this.TopMost = true;

            if(dialogResult == DialogResult.Cancel)
                return;

            // MainAddNew assigns ID, group and display text; shortcuts are then reassigned because
            // the new row enters the sorted view.
            this.MainAddNew(this.MainFixedTable, value, fixedgroup, isReadFile, encoding);

            this.SetShortCut(this.MainFixedTable);
        }

        /// <summary>
        /// Edits the current row of the shown grid through EditForm, passing the row's ID so the
        /// dialog can load it; the mode follows the grid.
        /// </summary>
        private void mnuEdit_Click(object sender, EventArgs e)
        {
            if(this.CurrentDataTable.Rows.Count < 1) return;

            DataRowView drv = this.CurrentGrid.CurrentRow.DataBoundItem as DataRowView;
            string seq = drv[Common._cID].ToString();
            DialogResult dialogResult;

            string wrkValue      = string.Empty;
            string wrkFixedGroup = string.Empty;
            string filePath      = string.Empty;
            bool   isReadFile    = false;
            string encoding      = string.Empty;

            EditMode mode;
            if(this.CurrentGrid.Name == this.grdFixed.Name)
            {
                mode = EditMode.Fixed;
                wrkFixedGroup = drv[Common._cGroupNo].ToString();
            }
            else
                mode = EditMode.Text;

            this.TopMost = false;

            using(EditForm frm = new EditForm(this.CurrentDataTable, this.MainFixedGroupName, seq, mode))
            {
                this.Deactivate -= new EventHandler(this.MainForm_Deactivate);

                this._isSubFormShow = true;
                frm.ShowDialog();
                dialogResult = frm.DialogResult;
                isReadFile   = frm.ChkReadFile;

                wrkValue       = frm.EditText;
                wrkFixedGroup  = frm.EditFixedGroup;
                filePath       = frm.FilePath;
                encoding       = frm.Encoding;

                this._isSubFormShow = false;

                this.Deactivate   += new EventHandler(this.MainForm_Deactivate);
            }
            this.TopMost = true;

            if(dialogResult == DialogResult.Cancel)
                return;

            // History rows only take new text; Disp is recut to its first 50 characters.
            if(mode == EditMode.Text)
            {
                drv[Common._cValue] = wrkValue;
                drv[Common._cDisp]  = wrkValue.Length > 50 ?
                 wrkValue.Substring(0, 50) : wrkValue;
            }
            else
            {
                // File-backed texts show a star and the file name, so C:\memo\a.txt shows ★a.txt;
                // Value then holds the path.
                if(isReadFile)
                    drv[Common._cDisp]  = "★" + Path.GetFileName(filePath);
                else
                    drv[Common._cDisp]  = wrkValue.Length > 50 ?
                     wrkValue.Substring(0, 50) : wrkValue;

                drv[Common._cValue]    = wrkValue;
                drv[Common._cGroupNo]  = wrkFixedGroup;
                drv[Common._cReadFile] = isReadFile;
                drv[Common._cEncoding] = encoding;
            }

            // AcceptChanges leaves the edited row Unchanged, the state AppExit expects before it
            // marks rows Added.
            drv.Row.Table.AcceptChanges();
        }

        private void mnuDeleteRow_Click(object sender, EventArgs e)
        {
            //選択行の削除 を選択した時

            DataTable tempDataTable = this.CurrentDataTable;

            // Removes the current row of the shown grid, then renumbers shortcut letters in that
            // table.
            if(tempDataTable.Rows.Count > 0)
            {
                DataRowView drv       = this.CurrentGrid.CurrentRow.DataBoundItem as DataRowView;
                tempDataTable.Rows.Remove(drv.Row);

                this.SetShortCut(tempDataTable);
            }
        }

        /// <summary>
        /// Only for saved texts that read a file: Explorer opens the file's folder with the file
        /// selected. A missing file gives an error balloon when balloons are enabled.
        /// </summary>
        private void mnuOpenFolder_Click(object sender, EventArgs e)
        {
            DataGridView grd = this.CurrentGrid;
            if(grd.Name == this.grdText.Name) return;

            // 定型文で、ReadFileに設定されているならそのファイルの親フォルダを開く
            object dItem = grd.CurrentRow.DataBoundItem;
            if(dItem == null) return;

            DataRowView drv = dItem as DataRowView;

            bool isReadFile = bool.Parse(drv[Common._cReadFile].ToString());
            if(!isReadFile)
                return;

            string path = drv[Common._cValue].ToString();
            if(!File.Exists(path))
            {
                if(IsShowBalloon)
                {
                    this.ntfIcon.ShowBalloonTip(500, "読み込みエラー",
                     "ファイルが存在しないか認識できないパスです。", ToolTipIcon.Error);
                }

                return;
            }

            Process.Start("EXPLORER.EXE", string.Format("/select,\"{0}\"", path));
        }

        /// <summary>
        /// Process.Start on a path opens the file with its associated program; a missing file gives
        /// an error balloon instead.
        /// </summary>
        private void mnuOpenFile_Click(object sender, EventArgs e)
        { 
            string path = this.CurrentClipData[Common._cValue].ToString();
            if(!File.Exists(path))
            {
                if(IsShowBalloon)
                {
                    this.ntfIcon.ShowBalloonTip(500, "読み込みエラー",
                     "ファイルが存在しないか認識できないパスです。", ToolTipIcon.Error);
                }
            }
            else
                Process.Start(path);
        }

        /// <summary>
        /// Stores the menu check as "True" or "False", the text bool.Parse reads back in
        /// InitControls, StartUpSetting and GetFileInfo.
        /// </summary>
        private void mnuGetFullPath_Click(object sender, EventArgs e)
        {
            this.CurrentSettingDataRow[Setting._cGetFullPath] = this.mnuGetFullPath.Checked.ToString();
        }

        private void mnuOption_Click(object sender, EventArgs e)
        {
            this.StartUpSetting();
            this.ResetSettingAfter();
        }

        /// <summary>
        /// Copies the history row's full Value, not its shortened Disp, into the saved texts under
        /// group "0".
        /// </summary>
        private void mnuToFavorite_Click(object sender, EventArgs e)
        {
            object dItem = this.CurrentGrid.CurrentRow.DataBoundItem;
            if(dItem == null) return;

            DataRowView drv = dItem as DataRowView;
            string dispValue = drv[Common._cValue].ToString();

            this.MainAddNew(this.MainFixedTable, dispValue, "0", false, string.Empty);

            this.SetShortCut(this.MainFixedTable);
        }

        /// <summary>
        /// Opens the replace dialog on the current row's full text. Cancel changes nothing;
        /// otherwise the replaced text goes to the clipboard and a balloon reports the before and
        /// after strings.
        /// </summary>
        private void mnuReplaceOrigin_Click(object sender, EventArgs e)
        {    
            string textBefore = string.Empty;
            string textAfter = string.Empty;
            string targetString = this.CurrentClipData[Common._cValue].ToString();


            this.TopMost = false;

            this.Deactivate -= new EventHandler(this.MainForm_Deactivate);
            DialogResult dlgResult;
            using(ReplaceForm frmReplace = new ReplaceForm(targetString, this.MainReplaceTable))
            {
                this._isSubFormShow = true;
                frmReplace.ShowDialog();
                dlgResult = frmReplace.DialogResult;
                this._isSubFormShow = false;

                targetString = frmReplace.ResultReplace;
                textBefore   = frmReplace.TextBefore;
                textAfter    = frmReplace.TextAfter;
            }
            this.TopMost = true;

            this.Deactivate   += new EventHandler(this.MainForm_Deactivate);

            if(dlgResult == DialogResult.Cancel)
                return;

            string msg = string.Format("[{0}]→[{1}]に置換しました。", textBefore, textAfter);
            if(IsShowBalloon)
            { this.ntfIcon.ShowBalloonTip(1, "置換", msg, ToolTipIcon.Info); }

            // An empty result clears the clipboard; any other result is put on it.
            if(string.IsNullOrEmpty(targetString))
            { Clipboard.Clear(); }
            else
            { Clipboard.SetText(targetString); }

            this.SetShortCut(this.MainTextTable, this.MainFixedTable);
        }

        /// <summary>
        /// Runs one stored replace rule without a dialog. The menu item's Name is the rule ID set
        /// by CreateReplaceMenu, which finds its row; an unknown name does nothing.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            DataRow dr = null;
            string targetString = this.CurrentClipData[Common._cValue].ToString();

            // データ行から置換データを引っ張ってくる
            foreach(DataRow tmpDr in this.MainReplaceTable.Rows)
            {
                string seq = tmpDr[Replace._cID].ToString();
                if(item.Name != seq)
                    continue;

                dr = tmpDr;
                break;
            }

            if(dr == null)
                return;

            string textBefore = dr[Replace._cBefore].ToString();
            string textAfter = dr[Replace._cAfter].ToString();
            bool isRegexBefore = bool.Parse(dr[Replace._cBeforeSeiki].ToString());
            bool isRegexAfter = bool.Parse(dr[Replace._cAfterSeiki].ToString());

            string result = string.Empty;

            // 文字列置換をちょちょっとしてみよう
            using(ReplaceForm frmReplace = new ReplaceForm())
            { result = frmReplace.MainReplace(targetString, textBefore, textAfter, isRegexBefore, isRegexAfter); }

            string msg = string.Format("[{0}]→[{1}]に置換しました。", textBefore, textAfter);
            if(IsShowBalloon)
            { this.ntfIcon.ShowBalloonTip(1, "置換", msg, ToolTipIcon.Info); }

            if(string.IsNullOrEmpty(result))
            { Clipboard.Clear(); }
            else
            { Clipboard.SetText(result); }
            this.SetShortCut(this.MainTextTable, this.MainFixedTable);
        }

        private void オプションToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.StartUpSetting();
            this.ResetSettingAfter();
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        { this.AppExit(); }
        #endregion

        #region basic method
        /// <summary>
        /// Deletes any existing data file, has SqLite create a new database, and reads it back so
        /// MainDataSet holds the new tables.
        /// </summary>
        private void CreateDataFile()
        {
            this.MainDataSet.Clear();

            string fileName = Path.Combine(Directory.GetCurrentDirectory(), Common._sqliteFileName);

            if(File.Exists(fileName))
            { File.Delete(fileName); }

            using(SqLite dbCommon = new SqLite())
            { dbCommon.CreateDataBase(); }

            this.GetData();
        }

        /// <summary>
        /// Copies the live database file into the bak folder, creating the folder when absent.
        /// </summary>
        private void SaveData()
        {
            string bakFolderPath = Path.Combine(Directory.GetCurrentDirectory(), "bak");
            if(!Directory.Exists(bakFolderPath))
            { Directory.CreateDirectory(bakFolderPath); }

            string bakFullPath = Path.Combine(bakFolderPath, Common._sqliteFileName);
            string appFullPath = Path.Combine(Directory.GetCurrentDirectory(), Common._sqliteFileName);

            // File.Copy with overwrite fails on a read-only target, so that attribute is cleared
            // first.
            if(File.Exists(bakFullPath))
            {
                // 同じ名前で作成されているなら読み取り専用属性を一旦解除
                FileAttributes atts = File.GetAttributes(bakFullPath);
                atts = atts & ~FileAttributes.ReadOnly;
                File.SetAttributes(bakFullPath, atts);
            }

            // バックアップファイルにコピー
            File.Copy(appFullPath, bakFullPath, true);
        }

        private void SelectFirstRowForDisp(DataGridView grd)
        {
            foreach(DataGridViewRow row in grd.Rows)
            {
                if(!row.Visible)
                    continue;

                // Column 1 is the display column. Making a cell in it current makes the first visible
                // row current under full-row selection.
                grd.CurrentCell = grd[1, row.Index];
                break;
            }
        }

        /// <summary>
        /// Appends one row with Value and a Disp of at most 50 characters. Saved texts also get
        /// file flag, encoding and group; the new ID is the current maximum plus one. AcceptChanges
        /// leaves the row Unchanged.
        /// </summary>
        private void MainAddNew(DataTable dt, string value, string fixedGroup, bool isReadFile, string encoding)
        {
            DataRow dr = dt.NewRow();
            dr[Common._cValue] = value;

            if(value.Length > 50)
                dr[Common._cDisp] = value.Substring(0, 50);
            else
                dr[Common._cDisp] = value;

            if(dt.TableName == Common._c定型文)
            {
                dr[Common._cReadFile] = isReadFile;
                dr[Common._cEncoding] = encoding;

                // The group must exist in the group table; an unknown ID files the row under group
                // "0" named 全部.
                string filter = string.Format("{0} = '{1}'", FixedGroupName._cID, fixedGroup);
                var fixedGrpRows = this.MainFixedGroupName.Select(filter);
                if(fixedGrpRows != null && fixedGrpRows.Length > 0)
                {
                    dr[Common._cGroupNo]              = fixedGroup;
                    dr[FixedGroupName._cGroupName]    = fixedGrpRows[0][FixedGroupName._cGroupName].ToString();
                }
                else
                {
                    dr[Common._cGroupNo]           = "0";
                    dr[FixedGroupName._cGroupName] = "全部";
                }

                if(isReadFile)
                    dr[Common._cDisp]  = "★" + Path.GetFileName(value);
            }

            // IDs count up from the current maximum: with IDs 3 and 7 the new row gets 8, and an
            // empty table gives 1.
            int resultSeq = 0;

            if(dt.Rows.Count > 0)
            {
                string expression = string.Format("MAX({0})", Common._cID);
                resultSeq = Convert.ToInt32(dt.Compute(expression, null));
            }
            dr[Common._cID] = resultSeq + 1;

            dt.Rows.Add(dr);

            dt.AcceptChanges();
        }

        /// <summary>
        /// After the settings dialog: shortcuts are reassigned and both grids unbound and rebuilt
        /// by InitGrid, so a changed row height takes effect.
        /// </summary>
        private void ResetSettingAfter()
        {
            this.grdText.ResumeLayout();
            this.grdFixed.ResumeLayout();

            this.SetShortCut(this.MainTextTable, this.MainFixedTable);

            this.grdText.DataSource  = null;
            this.grdFixed.DataSource = null;

            this.InitGrid();
        }

        /// <summary>
        /// Gives each row of the history and saved-text tables a shortcut letter in DefaultView
        /// order, so the keys follow the current sort and filter; tables of other names are
        /// skipped.
        /// </summary>
        private void SetShortCut(params DataTable[] dts)
        {
            string shortCutSetting = this.CurrentSettingDataRow[Setting._cShortCut].ToString();
            string[] shortCuts = shortCutSetting.Split(',');

            foreach(var dt in dts)
            {
                if(dt.TableName != Common._cテキスト && dt.TableName != Common._c定型文)
                { continue; }

                DataView dv = dt.DefaultView;

                // With keys "a,b,c" and five rows, rows 0 to 2 get a, b and c, then
                // ClearShortCutKey empties rows 3 and 4; fewer rows than keys leave the extra keys
                // unused.
                for(int i = 0; i < dv.Count; i++)
                {
                    if(i > this.ShortCutKey.Count - 1)
                    {
                        this.ClearShortCutKey(dv, i);
                        break;
                    }

                    dv[i][Common._cKey] = this.ShortCutKey[i];
                }
            }
        }

        /// <summary>
        /// Empties the Key column from view position i to the end.
        /// </summary>
        private void ClearShortCutKey(DataView dv, int i)
        {
            for(int j = i; j < dv.Count; j++)
            { dv[j][Common._cKey] = string.Empty; }
        }

        /// <summary>
        /// Rebuilds the replace submenu: every item except the fixed 置換 entry is removed, then one
        /// item per replace rule is added, named by rule ID and labelled [before]→[after].
        /// </summary>
        private void CreateReplaceMenu()
        {
            List<ToolStripMenuItem> delItem = new List<ToolStripMenuItem>();

            // Items are collected first and removed afterwards, because removing while iterating
            // the collection would change it mid-loop.
            foreach(ToolStripMenuItem mnuItem in this.mnuReplace.DropDownItems)
            {
                if(mnuItem.Name == this.mnuReplaceOrigin.Name)
                    continue;

                delItem.Add(mnuItem);
            }

            if(delItem.Count > 0)
            {
                foreach(ToolStripMenuItem mnuItem in delItem)
                { this.mnuReplace.DropDownItems.Remove(mnuItem); }
            }

            foreach(DataRow dr in this.MainReplaceTable.Rows)
            {
                ToolStripMenuItem mnuItem = new ToolStripMenuItem();
                mnuItem.Name = dr[Replace._cID].ToString();
                mnuItem.Text =
                 string.Format("[{0}]→[{1}]", 
                  dr[Replace._cBefore].ToString(),
                  dr[Replace._cAfter].ToString());
                mnuItem.Click += new EventHandler(this.item_Click);
                this.mnuReplace.DropDownItems.Add(mnuItem);
            }
        }

        /// <summary>
        /// Sorts each table's DefaultView: group and replace tables by ID ascending, history and
        /// saved texts by ID in _sortMode so LIFO shows the newest first; the settings table is
        /// left alone.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:dispose 内のオブジェクトを作成したメソッド内でオブジェクトを破棄してください。", MessageId="dt")]
        private void SetSortData(DataSet dsTemp)
        {
            // MEMO: forEachで設定を弾くのが・・・アレです。

            foreach(DataTable dt in dsTemp.Tables)
            {
                if(dt.TableName == Common._c設定)
                { continue; }

                if(dt.TableName == Common._c定型文グループ名 ||
                   dt.TableName == Common._cリプレイス)
                {
                    dt.DefaultView.Sort = 
                     string.Format("{0} {1}", 
                      FixedGroupName._cID, "Asc");
                }
                else
                    dt.DefaultView.Sort = 
                     string.Format("{0} {1}", Common._cID, this._sortMode);
            }
        }

        /// <summary>
        /// Turns a dropped file list into the text stored in the history, one line per file,
        /// ordered by the file-order setting and decorated by the path, time and version settings.
        /// </summary>
        private string GetFileInfo(string[] value)
        {
            // The file-order setting is a code. 1 and 2 sort by file name ascending or descending.
            // 11, 12, 21 and 22 sort by last-write time, descending for 1x and ascending for 2x,
            // and then by name ascending or descending. Any other value returns the paths as
            // dropped.
            int fOrder =
             int.Parse(
              this.CurrentSettingDataRow[Setting._cFileOrderBy].ToString());

            DataTable dtTempForFileSort = this.TempTableForFileSort;
            List<string> lstFileName = new List<string>();
            List<string> lstLastDay = new List<string>();
            List<string> lstWrkResult = new List<string>();

            // Each path is recorded with its last-write time as text; lstLastDay keeps each
            // distinct time once, which SortFileLastDay uses to tell whether times are shared.
            foreach(string fullPath in value)
            {
                DataRow row = dtTempForFileSort.NewRow();
                string lastDay  = File.GetLastWriteTime(fullPath).ToString();
                row["FullPath"] = fullPath;
                row["LastDay"]  = lastDay;

                dtTempForFileSort.Rows.Add(row);
                lstFileName.Add(fullPath);
                if(!lstLastDay.Contains(lastDay))
                    lstLastDay.Add(lastDay);
            }
            dtTempForFileSort.AcceptChanges();

            switch(fOrder)
            {
            case 1:
                lstFileName.Sort(new FileSortCompare(false));
                lstWrkResult.AddRange(lstFileName);
                break;

            case 2:
                lstFileName.Sort(new FileSortCompare(true));
                lstWrkResult.AddRange(lstFileName);
                break;

            case 11:
                lstLastDay.Sort(new FileSortCompare(true));
                lstWrkResult.AddRange(this.SortFileLastDay(dtTempForFileSort, lstLastDay, lstFileName, false));
                break;

            case 12:
                lstLastDay.Sort(new FileSortCompare(true));
                lstWrkResult.AddRange(this.SortFileLastDay(dtTempForFileSort, lstLastDay, lstFileName, true));
                break;

            case 21:
                lstLastDay.Sort(new FileSortCompare(false));
                lstWrkResult.AddRange(this.SortFileLastDay(dtTempForFileSort, lstLastDay, lstFileName, false));
                break;

            case 22:
                lstLastDay.Sort(new FileSortCompare(false));
                lstWrkResult.AddRange(this.SortFileLastDay(dtTempForFileSort, lstLastDay, lstFileName, true));
                break;

            default:
                return string.Join(Environment.NewLine, value);
            }

            bool withFullPath =
             bool.Parse(
              this.CurrentSettingDataRow[Setting._cGetFullPath].ToString());
            bool withFileLastDay =
             bool.Parse(
              this.CurrentSettingDataRow[Setting._cWithFileLastDay].ToString());
            bool withFileVersion =
             bool.Parse(
              this.CurrentSettingDataRow[Setting._cWithFileVersion].ToString());

            string setPrefix =
             this.CurrentSettingDataRow[Setting._cSetPrefix].ToString();
            string setSufix =
             this.CurrentSettingDataRow[Setting._cSetSufix].ToString();

            List<string> lstResult = new List<string>();

            foreach(string fullPath in lstWrkResult)
            {
                string fileName = Path.GetFileName(fullPath);
                string lastDay  = File.GetLastWriteTime(fullPath).ToString();
                
                string version  = string.Empty;
                if(File.Exists(fullPath))
                { 
                    version = FileVersionInfo.GetVersionInfo(fullPath).FileVersion;
                }

                // Full-path mode wraps the path in the stored prefix and suffix; otherwise the
                // bare file name is used without them, so C:\a\b.txt becomes b.txt.
                if(withFullPath)
                { fileName = string.Format("{0}{1}{2}", setPrefix, fullPath, setSufix); }

                // MEMO: ここは設定からと思って、TSVは廃止したけどインデント付けてたい人見たらやってみて報告してほしい
                if(withFileLastDay)
                { fileName += string.Format("\t{0}", lastDay); }
                // Time and version are appended after tabs; the version is added only for existing
                // files that report a non-empty one.
                if(withFileVersion && !string.IsNullOrEmpty(version))
                { fileName += string.Format("\t{0}", version); }

                lstResult.Add(fileName);
            }

            dtTempForFileSort.Dispose();

            return string.Join(Environment.NewLine, lstResult);
        }

        /// <summary>
        /// Maps the sorted distinct times back to paths. When every file has its own time, each
        /// time yields its single file; otherwise files sharing a time are sorted among themselves
        /// by path, descending when pathDesc is true.
        /// </summary>
        private string[] SortFileLastDay(
         DataTable dtSource, List<string> lstLastDay, 
         List<string> lstPath, bool pathDesc)
        {
            List<string> result = new List<string>();

            if(lstLastDay.Count == lstPath.Count)
            {
                foreach(string lastDay in lstLastDay)
                {
                    string filter      = string.Format("{0} = '{1}'", "LastDay", lastDay);
                    DataRow[] dtr   = dtSource.Select(filter);

                    result.Add(dtr[0]["FullPath"].ToString());
                }
            }
            else
            {
                // With three files where two share a time, that time yields both paths sorted by
                // FileSortCompare(pathDesc), while the other time adds its one file directly.
                foreach(string lastDay in lstLastDay)
                {
                    List<string> resPath = new List<string>();

                    string filter      = string.Format("{0} = '{1}'", "LastDay", lastDay);
                    DataRow[] dtr   = dtSource.Select(filter);

                    if(dtr.Length < 2)
                    {
                        result.Add(dtr[0]["FullPath"].ToString());
                        continue;
                    }

                    foreach(DataRow row in dtr)
                    { resPath.Add(row["FullPath"].ToString()); }

                    resPath.Sort(new FileSortCompare(pathDesc));
                    result.AddRange(resPath);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// True means skip: empty data, the text this form set last, or, with the SameDataAdd
        /// setting on, a value already present in the history.
        /// </summary>
        private bool IsSameClipData(string clipData)
        {
            if(clipData == string.Empty)
                return true;

            if(clipData == this._newText)
                return true;

            bool isSameNeglect =
             bool.Parse(
              this.CurrentSettingDataRow[Setting._cSameDataAdd].ToString());
            
            if(isSameNeglect)
            {
                foreach(DataRow dr in this.MainTextTable.Rows)
                {
                    string temp = dr[Common._cValue].ToString();
                    if(clipData == temp)
                    { return true; }
                }
            }

            return false;
        }

        /// <summary>
        /// Puts the current row's text on the clipboard and pastes it when AutoPaste is on or Ctrl
        /// was held. A file-backed saved text is read from its file at that moment.
        /// </summary>
        private void SetTextClipBoard(DataGridView grdData, bool favoriteFlg, bool ctrlFlg)
        {
            // Hidden first, so the paste keystroke sent below goes to another window rather than
            // to this form.
            this.Visible = false;

            if(this.MainTextTable == null)
                return;

            DataRowView drv = grdData.CurrentRow.DataBoundItem as DataRowView;
            string wrkStr   = string.Empty;

            if(grdData.Name == this.grdFixed.Name)
            {
                bool isReadFile = bool.Parse(drv[Common._cReadFile].ToString());

                if(isReadFile)
                {
                    string path = drv[Common._cValue].ToString();
                    if(!File.Exists(path))
                    {
                        if(IsShowBalloon)
                        { 
                            this.ntfIcon.ShowBalloonTip(500, "読み込みエラー", 
                             "ファイルが存在しないか認識できないパスです。", ToolTipIcon.Error); }
                        return;
                    }
                    
                    string encoding = drv[Common._cEncoding].ToString();
                    // An empty stored encoding falls back to shift_jis; the name is passed to
                    // Encoding.GetEncoding.
                    encoding = string.IsNullOrEmpty(encoding) ? "shift_jis" : encoding;

                    using(var sr = new StreamReader(path, Encoding.GetEncoding(encoding)))
                    {
                        wrkStr = sr.ReadToEnd();
                    }
                }
                else
                    wrkStr = drv[Common._cValue].ToString();

                this._newText = wrkStr;
            }
            else
            {
                wrkStr = drv[Common._cValue].ToString();

                // Under LIFO the picked history row is deleted and _newText cleared, so the
                // clipboard change this method causes adds the text again as the newest row;
                // otherwise _newText blocks that re-add.
                if(bool.Parse(this.CurrentSettingDataRow[Setting._cLIFO].ToString()))
                {
                    drv.Delete();
                    this.MainTextTable.AcceptChanges();
                    this._newText = string.Empty;
                }
                else
                { this._newText = wrkStr; }
            }

            Clipboard.Clear();
            // false: the data is not left on the clipboard after this process exits.
            Clipboard.SetDataObject(wrkStr, false);

            if(bool.Parse(this.CurrentSettingDataRow[Setting._cAutoPaste].ToString()))
            { SendKeys.SendWait("^v"); }
            else if(ctrlFlg)
            { SendKeys.SendWait("^v"); }
        }

        /// <summary>
        /// Places the form near the cursor on the screen that contains it. Example for a 1920-wide
        /// screen at 0 and width 262: the right limit is 1658, so cursor 1800 gives 1658, cursor
        /// 500 gives 400, cursor 50 snaps to 0.
        /// </summary>
        private void SetPosInfo()
        {
            int formPosX, formPosY;
            var currentPos = Cursor.Position;

            KeyValuePair<Rectangle, Point> writePoint = new KeyValuePair<Rectangle, Point>();
            foreach(var pair in this._dicPossibleDisp)
            {
                if(!pair.Key.Contains(currentPos))
                    continue;

                writePoint = pair;
                break;
            }

            int maxPosX = writePoint.Value.X - this.Width;
            formPosX    = currentPos.X > maxPosX + 100 ?
             maxPosX : currentPos.X - 100;
            formPosX    = currentPos.X < writePoint.Key.X + 100 ?
             writePoint.Key.X : formPosX;

            // Vertically the offset is 90: with a 1080-high screen and height 377 the limit is
            // 703, so cursor 1000 gives 703, cursor 500 gives 410, cursor 40 snaps to the top.
            int maxPosY = writePoint.Value.Y - this.Height;
            formPosY    = currentPos.Y > maxPosY + 90 ? 
             maxPosY    : currentPos.Y - 90;
            formPosY    = currentPos.Y < writePoint.Key.Y + 90 ? 
             writePoint.Key.Y : formPosY;

            this.Location = new Point(formPosX, formPosY);
        }

        private void SetPosInfoForToolTip(string value)
        {
            int formPosX;
            var currentPos = Cursor.Position;

            KeyValuePair<Rectangle, Point> writePoint = new KeyValuePair<Rectangle, Point>();
            foreach(var pair in this._dicPossibleDisp)
            {
                if(!pair.Key.Contains(currentPos))
                    continue;

                writePoint = pair;
                break;
            }

            int maxPosX = writePoint.Value.X - 330;
            var presentPoint = this.Location;

            int afterPosX = presentPoint.X + this.Width;
            int beforePosX = presentPoint.X - 300;
            formPosX = (afterPosX > maxPosX) 
             ? beforePosX : afterPosX;

            var setPoint = new Point(formPosX, currentPos.Y);
            var converted = this.PointToClient(setPoint);
        }

        /// <summary>
        /// Unbinds both grids; AppExit calls it before rewriting the rows.
        /// </summary>
        private void ClearBind()
        {
            this.grdText.DataSource  = null;
            this.grdFixed.DataSource = null;
        }

        /// <summary>
        /// Shapes the context menu for the grid it opens on: favorite only for history, add-new
        /// only for saved texts.
        /// </summary>
        private void ChangeContextMenu(DataGridView grid)
        {
            this.mnuToFavorite.Visible    = (grid.Name == this.grdText.Name);
            this.toolStripSeparator1.Visible = (grid.Name == this.grdText.Name);
            this.mnuAddNew.Visible        = (grid.Name == this.grdFixed.Name);
            this.mnuOpenFolder.Visible    = (grid.Name == this.grdFixed.Name);
            this.toolStripSeparator6.Visible = (grid.Name == this.grdFixed.Name);

            bool isReadFile = false;
            // 定型文の時だけ
            if(grid.Name == this.grdFixed.Name)
            {
                object dItem = grid.CurrentRow.DataBoundItem;
                if(dItem != null)
                {
                    DataRowView drv = dItem as DataRowView;
                    isReadFile = bool.Parse(drv[Common._cReadFile].ToString());
                }
            }

            // These override the grid-based settings above for the open-folder item and its
            // separator: all three show only for a file-backed saved text, and replace is hidden
            // then.
            this.mnuOpenFile.Visible   = isReadFile;
            this.mnuOpenFolder.Visible = isReadFile;
            this.toolStripSeparator6.Visible = isReadFile;

            this.mnuReplace.Visible      = !isReadFile;
            this.toolStripSeparator4.Visible = !isReadFile;
        }

        /// <summary>
        /// Opens the settings dialog and reapplies what depends on settings. Group combo and all
        /// filters are reset first. Returns false when HotKey.IsSuccess is false after the dialog
        /// closes; otherwise reloads flags, sort, replace menu and tray text and backs up the
        /// database.
        /// </summary>
        private bool StartUpSetting()
        {
            this.TopMost      = false;

            this.Deactivate -= new EventHandler(this.MainForm_Deactivate);
            foreach(DataTable dt in this.MainDataSet.Tables)
            {
                this.cmbFixedKind.SelectedValue  = "0";
                dt.DefaultView.RowFilter         = string.Empty;
            }

            using(SettingForm frmSetting = new SettingForm(this.Handle, this.MainDataSet))
            {
                this._isSubFormShow = true;
                frmSetting.ShowDialog();
                this._isSubFormShow = false;
            }

            this.TopMost      = true;
            this.Deactivate += new EventHandler(this.MainForm_Deactivate);
            
            if(!HotKey.IsSuccess)
            { return false; }

            this.mnuGetFullPath.Checked = bool.Parse(this.CurrentSettingDataRow[Setting._cGetFullPath].ToString());
            this._shortCut  = this.CurrentSettingDataRow[Setting._cShortCut].ToString().Split(',');
            this._sortMode  = this.GetSortMode();
            this.SetSortData(this.MainDataSet);

            this.CreateReplaceMenu();

            this.ntfIcon.Text = this.HotKeyString;

            this.SaveData();

            return true;
        }

        /// <summary>
        /// LIFO shows the newest rows first, so IDs sort descending.
        /// </summary>
        private string GetSortMode()
        {
            if(bool.Parse(this.CurrentSettingDataRow[Setting._cLIFO].ToString()))
            { return "DESC"; }
            else
            { return "ASC"; }
        }
        
        /** 終了処理 */
        [SuppressMessage("Microsoft.Reliability", "CA2000:dispose 内のオブジェクトを作成したメソッド内でオブジェクトを破棄してください。", MessageId="db")]
        private void AppExit()
        {
            // Shutdown: detaches handlers, releases the hotkey and clipboard hook, renumbers rows,
            // saves window size, rewrites the database and backs it up before the process exits.
            SystemEvents.SessionEnding -= new SessionEndingEventHandler(SystemEvents_SessionEnding);

            this.Deactivate -= new EventHandler(this.MainForm_Deactivate);

            this.Visible = false;

            // 登録したホットキーを解除する
            using(HotKey hK = new HotKey(this.Handle))
            { hK.DelRegisterHotKey(); }

            this.ClearBind();
            this.ntfIcon.Visible = false;

            //メッセージ・フックの解除
            this.clsClipViewer.ChangeClipBrdChain(this.Handle);

            // シーケンス番号振り直し
            foreach(DataTable dt in this.MainDataSet.Tables)
            {
                // AcceptChanges first, because SetAdded only accepts rows in the Unchanged state.
                dt.AcceptChanges();
                if(dt.Columns.Contains(Common._cID))
                { dt.DefaultView.Sort = string.Format("{0} Desc", Common._cID); }

                // History and saved-text rows get IDs 1, 2, 3 in table row order and their
                // shortcut key cleared; rows of other tables are only marked Added.
                int i = 0;

                foreach(DataRow dr in dt.Rows)
                {
                    dr.SetAdded();

                    switch(dt.TableName)
                    {
                        case Common._cテキスト:
                            break;
                        case Common._c定型文:
                            break;
                        default:
                            i++;
                            continue;
                    }

                    dr[Common._cKey] = string.Empty;
                    dr[Common._cID]  = i + 1;

                    // 9,999文字以上を除去する
                    string value = dr[Common._cValue].ToString();
                    // Values longer than 9998 characters are cut to their first 9999, so a
                    // 12000-character value keeps 9999.
                    if(value.Length > 9998)
                    {
                        value = value.Substring(0, 9999);
                        dr[Common._cValue] = value;
                    }

                    i++;
                }
            }

            // Window size is saved so InitControls restores it at the next start.
            this.CurrentSettingDataRow[Setting._cWidth]  = this.Width.ToString();
            this.CurrentSettingDataRow[Setting._cHeight] = this.Height.ToString();
            this.MainSettingTable.AcceptChanges();
            this.MainSettingTable.Rows[0].SetAdded();

            this.MainFixedGroupName.AcceptChanges();
            foreach(DataRow dr in this.MainFixedGroupName.Rows)
            { dr.SetAdded(); }

            // The database is emptied and refilled from the in-memory tables; history and saved
            // texts are written only when the delete-on-exit setting is off.
            using(SqLite db = new SqLite())
            {
                db.DeleteAllTable();

                db.UpdateTable(this.MainSettingTable);
                db.UpdateTable(this.MainReplaceTable);
                db.UpdateTable(this.MainFixedGroupName);

                bool isDeleteOnClose =
                 bool.Parse(
                  this.CurrentSettingDataRow[Setting._cDeleteRirekiForExit].ToString());

                if(!isDeleteOnClose)
                {
                    db.UpdateTable(this.MainTextTable);
                    db.UpdateTable(this.MainFixedTable);
                }
            }

            // Backs up the rewritten database before the process ends.
            this.SaveData();

            Dispose();
            Application.Exit();
            Environment.Exit(0);
        }
        #endregion
    }
}
