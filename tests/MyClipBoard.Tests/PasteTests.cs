using System;
using System.IO;
using System.Text;
using MyClipBoard;
using Xunit;

/// <summary>Putting an entry on the clipboard, and the file-linked phrases.</summary>
public class PasteTests
{
    [Fact]
    public void LetterClickAndEnterPasteTheRowAndLifoMovesItOnTop() { Child.Run<PasteTests>(nameof(Paste)); }

    [Fact]
    public void FileLinkedPhrasePastesTheFileTextOrShowsTheErrorBalloon() { Child.Run<PasteTests>(nameof(FilePhrase)); }

    [Fact]
    public void OpenFolderRunsExplorerOnTheFile() { Child.Run<PasteTests>(nameof(OpenFolder)); }

    public static void Paste()
    {
        var form = Ui.Start();
        Ui.CopyToHistory("alpha", "beta", "gamma");

        // Enter after the hotkey pastes the top row.
        Ui.Hotkey();
        Ui.Key("Return");
        Assert.Equal("gamma", Ui.Clipboard());

        // Letter c is the third row; LIFO takes it out and the clipboard brings it back on top.
        Ui.Hotkey();
        Ui.Key("c");
        Assert.False(form.Visible);
        Assert.Equal("alpha", Ui.Clipboard());
        Ui.WaitFor(() => Ui.Values(Common._cテキスト)[0] == "alpha", "alpha on top");
        Assert.Equal(new[] { "alpha", "gamma", "beta" }, Ui.Values(Common._cテキスト));

        // The next hotkey starts from the top row again, not from the row that c left current.
        Ui.Hotkey();
        Ui.Key("Return");
        Ui.Pump(1000);
        Assert.Equal("alpha", Ui.Clipboard());
        Assert.Equal(new[] { "alpha", "gamma", "beta" }, Ui.Values(Common._cテキスト));

        Ui.Hotkey();
        Ui.ClickRow("grdText", "beta", 1);
        Ui.WaitFor(() => !form.Visible, "the list to hide");
        Assert.Equal("beta", Ui.Clipboard());

        // Without LIFO the entry stays where it is.
        Ui.WaitFor(() => Ui.Values(Common._cテキスト)[0] == "beta", "beta on top");
        Ui.Setting(Setting._cLIFO, "False");
        // Down from the tabs makes the second row current.
        Ui.Hotkey();
        Ui.Get<System.Windows.Forms.TabControl>(form, "tabCtr").Focus();
        Ui.Key("Down");
        Ui.Key("Return");
        Assert.Equal("alpha", Ui.Clipboard());
        Ui.Pump(1000);
        Assert.Equal(new[] { "beta", "alpha", "gamma" }, Ui.Values(Common._cテキスト));

        // Tab goes to the phrases with the top one current, also after a phrase was pasted.
        Ui.Call(form, "MainAddNew", Ui.Table(Common._c定型文), "one", "0", false, "");
        Ui.Call(form, "MainAddNew", Ui.Table(Common._c定型文), "two", "0", false, "");
        for (int i = 0; i < 2; i++)
        {
            Ui.ShowPhrases();
            Ui.Key("Return");
            Assert.Equal(Ui.Values(Common._c定型文)[0], Ui.Clipboard());
        }
    }

    public static void FilePhrase()
    {
        var form = Ui.Start();
        string path = Path.Combine(Directory.GetCurrentDirectory(), "phrase.txt");
        File.WriteAllText(path, "日本語の定型文", Encoding.GetEncoding("euc-jp"));
        Ui.Call(form, "MainAddNew", Ui.Table(Common._c定型文), path, "0", true, "euc-jp");
        Ui.Call(form, "MainAddNew", Ui.Table(Common._c定型文), path + ".missing", "0", true, "utf-8");

        Ui.ShowPhrases();
        Ui.Select("grdFixed", path);
        Ui.Key("Return");
        Assert.Equal("日本語の定型文", Ui.Clipboard());

        Ui.ShowPhrases();
        Ui.Select("grdFixed", path + ".missing");
        Ui.Key("Return");
        Ui.WaitWindow("ファイルが存在しないか認識できないパスです。");
        Assert.Equal("日本語の定型文", Ui.Clipboard());
    }

    public static void OpenFolder()
    {
        var form = Ui.Start();
        string path = Path.Combine(Directory.GetCurrentDirectory(), "phrase.txt");
        string log = Path.Combine(Directory.GetCurrentDirectory(), "explorer.log");
        File.WriteAllText(path, "text");
        Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
        Ui.Call(form, "MainAddNew", Ui.Table(Common._c定型文), path, "0", true, "utf-8");
        Ui.Call(form, "MainAddNew", Ui.Table(Common._c定型文), path + ".missing", "0", true, "utf-8");

        Ui.ShowPhrases();
        Ui.Select("grdFixed", path);
        Ui.Click("mnuOpenFolder");
        Ui.WaitFor(() => File.Exists(log) && File.ReadAllText(log) == "select: " + path + "\n", "EXPLORER.EXE");

        Ui.Select("grdFixed", path + ".missing");
        Ui.Click("mnuOpenFolder");
        Ui.WaitWindow("ファイルが存在しないか認識できないパスです。");
    }
}
