/*
 * Starts the built program as a child process and checks what it leaves on disk and on screen.
 * Query reads single values from the SQLite file it writes. Close ends the program through its
 * window and asserts a zero exit code. The user32 imports let a test hold the default hotkey
 * first. Dispose kills every child, so a failed test leaves none running.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

/// <summary>The program started as its users start it, from its own folder.</summary>
public class StartTests : IDisposable
{
    public void Dispose()
    {
        Child.KillAll();
    }

    [DllImport("user32")]
    static extern int RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);
    [DllImport("user32")]
    static extern int UnregisterHotKey(IntPtr hWnd, int id);
    [DllImport("user32")]
    static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// Opens the "data" file in the given folder on each call and returns the first column of the
    /// first row, or null when there is none.
    /// </summary>
    internal static object Query(string folder, string sql)
    {
        using (var connection = new SqliteConnection("Data Source=" + Path.Combine(folder, "data")))
        using (var command = connection.CreateCommand())
        {
            connection.Open();
            command.CommandText = sql;
            return command.ExecuteScalar();
        }
    }

    /// <summary>Closes the program's window as a window manager does (WM_CLOSE to its handle).</summary>
    static void Close(Tuple<System.Diagnostics.Process, Func<string>> run)
    {
        // xdotool gives the top-level window id; the message goes to the first child id that
        // xwininfo lists, in hex.
        string window = Ui.Shell("xdotool", "search --name MyClipBoard").Trim();
        string tree = Ui.Shell("xwininfo", "-children -id " + window);
        string handle = tree.Substring(tree.IndexOf("child:") + 6).Trim().Split(' ')[0];
        SendMessage((IntPtr)Convert.ToInt64(handle, 16), 0x10, IntPtr.Zero, IntPtr.Zero);
        // Reads the child's output so that a nonzero exit code fails with that output as the
        // message.
        string output = run.Item2();
        Assert.True(run.Item1.ExitCode == 0, output);
    }

    [Fact]
    public void FirstStartCreatesDataThenLaterStartsLoadIt()
    {
        string folder = Child.NewFolder();
        var run = Child.Start(folder, "MyClipBoard.exe");
        // A start in an empty folder reports the missing data file; once dismissed, the program
        // creates data and a copy under bak.
        Ui.Dismiss("dataファイルが存在しません", "Return");
        Ui.WaitWindow("[Zキー]で行えます。");

        Assert.True(File.Exists(Path.Combine(folder, "bak", "data")));
        Assert.Equal("全部", Query(folder, "SELECT GroupName FROM 定型文グループ名 WHERE ID = '0'"));
        Assert.Equal(1L, Query(folder, "SELECT COUNT(*) FROM 設定"));

        Ui.Shell("xdotool", "key ctrl+alt+z");
        Ui.WaitWindow("MyClipBoard");
        Assert.NotEqual("", Ui.Shell("xdotool", "search --onlyvisible --name MyClipBoard").Trim());
        Close(run);

        run = Child.Start(folder, "MyClipBoard.exe");
        Ui.WaitWindow("画面の表示は");
        Assert.DoesNotContain("dataファイル", Ui.Windows());
        Close(run);

        // Started in another folder, the program keeps data and its backup in that folder.
        string other = Directory.CreateDirectory(Path.Combine(folder, "other")).FullName;
        run = Child.Start(other, Path.Combine(folder, "MyClipBoard.exe"));
        Ui.Dismiss("dataファイルが存在しません", "Return");
        Ui.WaitWindow("[Zキー]で行えます。");
        Assert.Equal(File.ReadAllBytes(Path.Combine(other, "data")), File.ReadAllBytes(Path.Combine(other, "bak", "data")));
        Close(run);
    }

    [Fact]
    public void TakenHotkeyAsksForAnotherKeyAndCancelEndsTheProgram()
    {
        string folder = Child.NewFolder();
        // Another client holds the default combination, Ctrl+Alt+Z.
        Assert.Equal(1, RegisterHotKey((IntPtr)1, 1, 3, 'Z'));
        try
        {
            var run = Child.Start(folder, "MyClipBoard.exe");
            Ui.Dismiss("dataファイルが存在しません", "Return");
            Ui.Dismiss("既に登録されているキーです。", "Return");
            // Escape cancels the options dialog, after which the program must exit by itself with
            // code 0.
            Ui.Dismiss("オプション", "Escape");
            string output = run.Item2();
            Assert.True(run.Item1.HasExited && run.Item1.ExitCode == 0, output);
        }
        finally
        {
            // Released even when the test fails, so later tests can register the combination.
            UnregisterHotKey((IntPtr)1, 1);
        }
    }
}
