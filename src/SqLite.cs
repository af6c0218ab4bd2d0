/*
 * Wraps one SQLite connection to the data file in the current working directory; the connection
 * opens on construction and closes on Dispose. GetAllTable reads each known table into a
 * DataTable, and CreateDataBase builds the schema with one default settings row and group "0".
 * DeleteAllTable empties every table, and UpdateTable writes a DataTable's pending changes back
 * through a command builder. All methods share the one open connection, so the object must be
 * disposed after use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace MyClipBoard
{
    /// <summary>
    /// data ファイル（SQLite）の読み書き.
    /// </summary>
    public class SqLite : IDisposable
    {
        /// <summary>
        /// 読み書きするテーブル（GetAllTable はこの順で返す）.
        /// </summary>
        private static readonly string[] _tableNames =
        {
            Common._cテキスト, Common._c定型文, Common._c設定, Common._cリプレイス, Common._c定型文グループ名
        };

        /// <summary>
        /// Opened in the constructor and used by every method until Dispose.
        /// </summary>
        private SqliteConnection _connection;

        /// <summary>
        /// カレントフォルダの data ファイルを開く.
        /// </summary>
        public SqLite()
        {
            // The path is fixed at construction from the current directory, so it depends on where
            // the process was started.
            string path = Path.Combine(Directory.GetCurrentDirectory(), Common._sqliteFileName);
            this._connection = new SqliteConnection("Data Source=" + path);
            this._connection.Open();
        }

        /// <summary>
        /// 全テーブルを取得する. ファイルにないテーブルは null.
        /// </summary>
        public List<DataTable> GetAllTable()
        {
            List<DataTable> tables = new List<DataTable>();

            foreach(string name in _tableNames)
            {
                // A missing table adds null instead of being skipped, so each list slot lines up
                // with _tableNames and callers can read tables by position.
                if(!this.ExistsTable(name))
                {
                    tables.Add(null);
                    continue;
                }

                // The DataTable carries the SQL table name, which UpdateTable later uses to reach
                // the same table.
                DataTable dt = new DataTable(name);
                using(SqliteDataAdapter adapter = this.CreateAdapter(name))
                { adapter.Fill(dt); }
                tables.Add(dt);
            }

            return tables;
        }

        /// <summary>
        /// テーブルと初期データを作成する.
        /// </summary>
        public void CreateDataBase()
        {
            // Text and phrase IDs are INTEGER while rule and group IDs are TEXT; SettingForm
            // compares IDs through ToString(), so both kinds work.
            this.Execute("CREATE TABLE [テキスト] ([ID] INTEGER, [Key] TEXT, [Value] TEXT, [Disp] TEXT, [GroupNo] TEXT)");
            this.Execute("CREATE TABLE [定型文] ([ID] INTEGER, [Key] TEXT, [Value] TEXT, [Disp] TEXT, [GroupNo] TEXT, [GroupName] TEXT, [ReadFile] TEXT, [Encoding] TEXT)");
            this.Execute("CREATE TABLE [リプレイス] ([ID] TEXT, [置換前] TEXT, [置換後] TEXT, [置換前＿正規表現] TEXT, [置換後＿正規表現] TEXT)");
            this.Execute("CREATE TABLE [定型文グループ名] ([ID] TEXT, [GroupName] TEXT)");

            // 設定は 1 行. 修飾キーは Alt=1, Ctrl=2, Shift=4, Win=8 の和, キーは Keys の値.
            Dictionary<string, string> setting = new Dictionary<string, string>();
            // Default modifiers 3 = Alt (1) + Ctrl (2), which together with Keys.Z makes the
            // starting hotkey Ctrl+Alt+Z.
            setting.Add(Setting._cModifiers, "3");
            setting.Add(Setting._cKey, ((int)Keys.Z).ToString());
            setting.Add(Setting._cClipRirekiCount, "20");
            setting.Add(Setting._cDeleteRirekiForExit, bool.FalseString);
            setting.Add(Setting._cLIFO, bool.TrueString);
            setting.Add(Setting._cAutoPaste, bool.FalseString);
            setting.Add(Setting._cCtrlPaste, bool.FalseString);
            setting.Add(Setting._cGetFullPath, bool.TrueString);
            setting.Add(Setting._cSetPrefix, string.Empty);
            setting.Add(Setting._cSetSufix, string.Empty);
            // Comma-separated letters, one per list row, as OptionTests.Settings shows with "x,y".
            setting.Add(Setting._cShortCut, "a,b,c,d,e,f,g,h,i,j,k,l,m,n,o,p,q,r,s,t,u,v,w,x,y,z");
            setting.Add(Setting._cSameDataAdd, bool.TrueString);
            setting.Add(Setting._cFileOrderBy, "1");
            setting.Add(Setting._cWithFileLastDay, bool.FalseString);
            setting.Add(Setting._cWithFileVersion, bool.FalseString);
            setting.Add(Setting._cWidth, "0");
            setting.Add(Setting._cHeight, "0");
            setting.Add(Setting._cIsShowBalloon, bool.TrueString);
            setting.Add(Setting._cRowHeight, "21");

            // Every settings column is TEXT, which is why readers parse numbers and flags from
            // strings.
            List<string> columns = new List<string>();
            List<string> parameters = new List<string>();
            foreach(string key in setting.Keys)
            {
                columns.Add(string.Format("[{0}] TEXT", key));
                parameters.Add("@" + key);
            }
            this.Execute(string.Format("CREATE TABLE [設定] ({0})", string.Join(", ", columns)));

            using(SqliteCommand cmd = this._connection.CreateCommand())
            {
                // Columns and placeholders come from the same pass over the keys, so each value
                // lands in the column of its own name.
                cmd.CommandText = string.Format("INSERT INTO [設定] VALUES ({0})", string.Join(", ", parameters));
                foreach(KeyValuePair<string, string> pair in setting)
                { cmd.Parameters.AddWithValue("@" + pair.Key, pair.Value); }
                // Values are bound as parameters, so prefix and suffix text need no quoting.
                cmd.ExecuteNonQuery();
            }

            // グループ "0" は全グループを表す.
            using(SqliteCommand cmd = this._connection.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO [定型文グループ名] ([ID], [GroupName]) VALUES (@id, @name)";
                cmd.Parameters.AddWithValue("@id", "0");
                cmd.Parameters.AddWithValue("@name", "全部");
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 全テーブルのデータを削除する.
        /// </summary>
        public void DeleteAllTable()
        {
            // Deletes rows but keeps the tables; a name with no table in the file makes the
            // command throw.
            foreach(string name in _tableNames)
            { this.Execute(string.Format("DELETE FROM [{0}]", name)); }
        }

        /// <summary>
        /// DataTable の変更を同名のテーブルに書き込む.
        /// </summary>
        public void UpdateTable(DataTable dt)
        {
            // SqliteCommandBuilder derives insert, update and delete commands from the SELECT, and
            // Update applies only rows whose state is Added, Modified or Deleted.
            using(SqliteDataAdapter adapter = this.CreateAdapter(dt.TableName))
            using(SqliteCommandBuilder builder = new SqliteCommandBuilder(adapter))
            { adapter.Update(dt); }
        }

        public void Dispose()
        {
            // Closes and releases the shared connection; nothing reopens it, so the object is
            // finished after this.
            this._connection.Close();
            this._connection.Dispose();
        }

        private SqliteDataAdapter CreateAdapter(string tableName)
        { return new SqliteDataAdapter(string.Format("SELECT * FROM [{0}]", tableName), this._connection); }

        private bool ExistsTable(string tableName)
        {
            using(SqliteCommand cmd = this._connection.CreateCommand())
            {
                // Looks the table up in SQLite's schema table, with the name bound as a parameter.
                cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @name";
                cmd.Parameters.AddWithValue("@name", tableName);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        private void Execute(string sql)
        {
            using(SqliteCommand cmd = this._connection.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
