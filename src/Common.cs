/*
 * Holds the string names shared across the program: table and column names for the stored data,
 * setting keys, the column sets for replacements and group names, the hotkey error texts, and a
 * lookup table of file sort choices ready for binding to a list control.
 */
using System;
using System.Text;

namespace MyClipBoard
{
    /// <summary>
    /// 共通クラス.
    /// </summary>
    public class Common
    {
        // 初期化で使います
        public static readonly string _sqliteFileName = "data";
        /// <summary>
        /// Column names. EditForm looks rows up by the ID column and shows either Value or
        /// GroupName, depending on which one the table holds.
        /// </summary>
        public readonly static string _cID = "ID";
        public readonly static string _cValue = "Value";
        public readonly static string _cKey = "Key";
        public readonly static string _cDisp = "Disp";
        public readonly static string _cGroupNo = "GroupNo";
        public readonly static string _cReadFile = "ReadFile";
        public readonly static string _cEncoding = "Encoding";

        /// <summary>
        /// Table names. EditForm compares a table's TableName with the 定型文 constant to decide
        /// whether the ReadFile column takes part in its duplicate check.
        /// </summary>
        public const string _cテキスト = "テキスト";
        public const string _c定型文 = "定型文";
        public const string _c設定 = "設定";
        public const string _cリプレイス = "リプレイス";
        public const string _c定型文グループ名 = "定型文グループ名";        

        /// <summary>
        /// キー設定失敗メッセージ.
        /// </summary>
        public readonly static string RegMessage = "ホットキーの登録に失敗しました。 \r\n 他のキーで登録を行ってください。";
        /// <summary>
        /// キー設定失敗（キャプション）.
        /// </summary>
        public readonly static string RegMessageCaption = "既に登録されているキーです。";

    }

    /// <summary>
    /// Keys of the settings entries, kept apart from the column names above; _cKey holds the same
    /// text as Common._cKey.
    /// </summary>
    public class Setting
    {
        public readonly static string _c設定 = "設定";
        public readonly static string _cModifiers = "Modifiers";
        public readonly static string _cKey = "Key";
        public static string _cClipRirekiCount = "ClipRireki";
        public static string _cDeleteRirekiForExit = "DeleteRirekiForExit";
        public static string _cLIFO = "LIFO";
        public static string _cAutoPaste = "AutoPaste";
        public static string _cCtrlPaste = "CtrlPaste";
        public static string _cGetFullPath = "GetFullPath";
        public static string _cSetPrefix = "SetPrefix";
        public static string _cSetSufix = "SetSufix";
        public static string _cShortCut = "ShortCut";
        public static string _cSameDataAdd = "SameDataAdd";
        public static string _cFileOrderBy = "FileOrderBy";
        public static string _cWithFileLastDay = "WithFileLastDay";
        public static string _cWithFileVersion = "WithFileVersion";
        public static string _cWidth = "MainForm_Width";
        public static string _cHeight = "MainForm_Height";
        public static string _cIsShowBalloon ="IsShowBalloon";
        public static string _cRowHeight = "RowHeight";
    }
    /// <summary>
    /// 置換用列.
    /// </summary>
    public class Replace
    {
        /// <summary>
        /// 置換 名称.
        /// </summary>
        public static string _cName = "リプレイス";
        /// <summary>
        /// ID.
        /// </summary>
        public static string _cID = "ID";
        /// <summary>
        /// 置換前.
        /// </summary>
        public static string _cBefore = "置換前";
        /// <summary>
        /// 置換後.
        /// </summary>
        public static string _cAfter = "置換後";
        /// <summary>
        /// 置換前正規表現フラグ.
        /// </summary>
        public static string _cBeforeSeiki = "置換前＿正規表現";
        /// <summary>
        /// 置換後正規表現フラグ.
        /// </summary>
        public static string _cAfterSeiki = "置換後＿正規表現";
    }

    /// <summary>
    /// 定型文グループ名用列.
    /// </summary>
    public class FixedGroupName
    {
        /// <summary>
        /// 定型文グループ名.
        /// </summary>
        public static string _cName = "定型文グループ名";
        /// <summary>
        /// ID.
        /// </summary>
        public static string _cID = "ID";
        /// <summary>
        /// グループ名.
        /// </summary>
        public static string _cGroupName = "GroupName";
    }
    /// <summary>
    /// ファイルソートの種類.
    /// </summary>
    public class FileSortInfo
    {
        /// <summary>
        /// ファイルソートの種類.
        /// </summary>
        public static System.Data.DataTable FileSortKind
        {
            // Each read builds a new table, so a caller can bind or change it without touching
            // another caller's copy.
            get
            {
                // In each code the tens digit gives the last-modified order (0 none, 1 descending,
                // 2 ascending) and the ones digit gives the file-name order (1 ascending, 2
                // descending). For example, 21 means oldest first, then names ascending.
                var table = new System.Data.DataTable();
                // value holds the sort code and disp holds its label, matching a ValueMember and
                // DisplayMember pair.
                table.Columns.Add("value", typeof(int));
                table.Columns.Add("disp", typeof(string));

                //ファイル名昇順
                table.Rows.Add(1, "ファイル名（昇順）");
                //ファイル名降順
                table.Rows.Add(2, "ファイル名（降順）");
                //最終更新日時降順＋ファイル名昇順
                table.Rows.Add(11, "最終更新日時（降順）→ファイル名（昇順）"); 
                //最終更新日時降順＋ファイル名降順
                table.Rows.Add(12, "最終更新日時（降順）→ファイル名（降順）"); 
                //最終更新日時昇順＋ファイル名昇順
                table.Rows.Add(21, "最終更新日時（昇順）→ファイル名（昇順）"); 
                //最終更新日時昇順＋ファイル名降順
                table.Rows.Add(22, "最終更新日時（昇順）→ファイル名（降順）"); 


                return table;
            }
        }
    }

}
