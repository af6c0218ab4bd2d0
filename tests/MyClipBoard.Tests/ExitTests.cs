/*
 * Each test runs steps in turn against one folder through Child.Run: a step that adds data and
 * exits, then a step that starts again and checks what was read. Between steps the tests delete
 * data, empty the 設定 table or remove bak, to reach the restore and re-create paths.
 */
using System;
using System.IO;
using System.Linq;
using MyClipBoard;
using Xunit;

/// <summary>What exit writes to data and bak/data, and what the next start reads.</summary>
public class ExitTests
{
    [Fact]
    public void ExitSavesEverythingAndTheNextStartShowsIt()
    {
        string folder = Child.NewFolder();
        Child.Run<ExitTests>(nameof(SaveAndExit), folder);
        // Exit must leave bak/data byte-for-byte equal to data.
        Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "data")), File.ReadAllBytes(Path.Combine(folder, "bak", "data")));
        Child.Run<ExitTests>(nameof(StartShowsSaved), folder);
    }

    [Fact]
    public void MissingDataIsRestoredFromTheBackup()
    {
        string folder = Child.NewFolder();
        Child.Run<ExitTests>(nameof(SaveAndExit), folder);
        File.Delete(Path.Combine(folder, "data"));
        // With data deleted, the next start must still show the saved content, taken from
        // bak/data.
        Child.Run<ExitTests>(nameof(StartShowsSaved), folder);
        // So is data whose 設定 table is empty; without a backup it is made anew.
        StartTests.Query(folder, "DELETE FROM 設定");
        Child.Run<ExitTests>(nameof(StartShowsSaved), folder);
        StartTests.Query(folder, "DELETE FROM 設定");
        // Removing bak leaves no copy to restore from.
        Directory.Delete(Path.Combine(folder, "bak"), true);
        Child.Run<ExitTests>(nameof(StartMakesDataAnew), folder);
    }

    [Fact]
    public void DeleteRirekiForExitDropsHistoryAndPhrasesOnly()
    {
        string folder = Child.NewFolder();
        Child.Run<ExitTests>(nameof(SaveAndExitDeletingHistory), folder);
        Child.Run<ExitTests>(nameof(StartShowsSettingsOnly), folder);
    }

    public static void SaveAndExit()
    {
        Ui.Start();
        Assert.Equal("dataファイルが存在しません", Ui.StartBox);
        Ui.CopyToHistory("alpha", "beta");
        // 12000 characters, more than the 9999 that StartShowsSaved expects back.
        Ui.Call(Ui.Main, "MainAddNew", Ui.Table(Common._cテキスト), new string('x', 12000), "", false, "");
        // A gap in the IDs: the first entry is deleted.
        Ui.Table(Common._cテキスト).Rows.RemoveAt(0);
        Ui.Call(Ui.Main, "MainAddNew", Ui.Table(Common._c定型文), "phrase", "0", false, "");
        Ui.Table(Common._cリプレイス).Rows.Add("1", "foo", "bar", "False", "False");
        Ui.Table(Common._c定型文グループ名).Rows.Add("1", "仕事");
        // The exit click should end the program; Assert.Fail is reached only if the click returns.
        Ui.Click("終了ToolStripMenuItem");
        Assert.Fail("the program did not end");
    }

    public static void StartShowsSaved()
    {
        Ui.Start();
        var history = Ui.Table(Common._cテキスト).Select("", "ID");
        // IDs 1 and 2 despite the deleted first row: the gap does not survive the restart.
        Assert.Equal(new long[] { 1, 2 }, history.Select(r => (long)r[Common._cID]));
        Assert.Equal("beta", history[0][Common._cValue]);
        // The stored text comes back cut to 9999 characters.
        Assert.Equal(new string('x', 9999), history[1][Common._cValue]);
        Assert.Equal(new[] { "phrase" }, Ui.Values(Common._c定型文));
        Assert.Equal("foo", Ui.Table(Common._cリプレイス).Rows[0][Replace._cBefore]);
        // With the second group loaded, the list hides when it loses the focus and shows again.
        Ui.Hotkey();
        Ui.LoseFocus();
        Ui.Hotkey();
    }

    public static void StartMakesDataAnew()
    {
        Ui.Start();
        Assert.Equal("dataファイルに不備があります", Ui.StartBox);
        Assert.Empty(Ui.Values(Common._cテキスト));
        Assert.Equal(1, Ui.Table(Common._c設定).Rows.Count);
    }

    public static void SaveAndExitDeletingHistory()
    {
        Ui.Start();
        Ui.CopyToHistory("alpha");
        Ui.Call(Ui.Main, "MainAddNew", Ui.Table(Common._c定型文), "phrase", "0", false, "");
        Ui.Table(Common._cリプレイス).Rows.Add("1", "foo", "bar", "False", "False");
        Ui.Table(Common._c定型文グループ名).Rows.Add("1", "仕事");
        Ui.Setting(Setting._cDeleteRirekiForExit, "True");
        Ui.Click("終了ToolStripMenuItem");
        Assert.Fail("the program did not end");
    }

    public static void StartShowsSettingsOnly()
    {
        Ui.Start();
        // Unlike the first start in SaveAndExit, this start shows no message.
        Assert.Null(Ui.StartBox);
        Assert.Empty(Ui.Values(Common._cテキスト));
        Assert.Empty(Ui.Values(Common._c定型文));
        Assert.Equal(1, Ui.Table(Common._cリプレイス).Rows.Count);
        // Two groups: "0" from CreateDataBase and the added 仕事.
        Assert.Equal(2, Ui.Table(Common._c定型文グループ名).Rows.Count);
        Assert.Equal("True", Ui.Table(Common._c設定).Rows[0][Setting._cDeleteRirekiForExit]);
    }
}
