/*
 * Runs a message loop without a main form, so MainForm starts hidden and the app only exits
 * through Application.Exit.
 */
using System;
using System.Windows.Forms;

namespace MyClipBoard
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // MainForm は起動時に非表示のまま、ホットキーかタスクトレイから表示する.
            MainForm frm = new MainForm();
            Application.Run();
            // Keeps frm reachable until the loop returns.
            GC.KeepAlive(frm);
        }
    }
}
