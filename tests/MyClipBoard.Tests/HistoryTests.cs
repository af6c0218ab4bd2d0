/*
 * Copies text and file lists to the clipboard in a started program and checks which entries reach
 * the history table. The cases cover repeats, the history count, LIFO and file formatting.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MyClipBoard;
using Xunit;

/// <summary>What the clipboard adds to the history.</summary>
public class HistoryTests
{
    [Fact]
    public void CopiedTextJoinsTheHistoryAndRepeatsAreSkipped() { Child.Run<HistoryTests>(nameof(CopiedText)); }

    [Fact]
    public void PastTheCountLifoDropsTheOldestOtherwiseTheNewest() { Child.Run<HistoryTests>(nameof(Count)); }

    [Fact]
    public void CopiedFilesBecomeLinesInFileOrder() { Child.Run<HistoryTests>(nameof(Files)); }

    static void CopyAndWait(string text)
    {
        Ui.Copy(text);
        // Waits until the text is the pending _newText or already in the history, then pumps
        // messages for 300 ms before the next copy.
        Ui.WaitFor(() => Ui.Get<string>(Ui.Main, "_newText") == text || Ui.Values(Common._cテキスト).Contains(text), text);
        Ui.Pump(300);
    }

    public static void CopiedText()
    {
        Ui.Start();
        CopyAndWait("alpha");
        CopyAndWait("beta");
        // The text just taken, an exact repeat (SameDataAdd) and empty text add nothing.
        CopyAndWait("beta");
        CopyAndWait("alpha");
        Ui.Copy("");
        Ui.Pump(1000);
        // Only the first alpha and beta remain; the repeats and the empty copy added nothing.
        Assert.Equal(new[] { "beta", "alpha" }, Ui.Values(Common._cテキスト));
    }

    public static void Count()
    {
        Ui.Start();
        Ui.Setting(Setting._cClipRirekiCount, "2");
        foreach (string text in new[] { "one", "two", "three" }) CopyAndWait(text);
        // With a count of 2 and LIFO on, "one" is dropped when "three" arrives.
        Assert.Equal(new[] { "three", "two" }, Ui.Values(Common._cテキスト));

        Ui.Setting(Setting._cLIFO, "False");
        CopyAndWait("four");
        // With LIFO off, the full history keeps its entries and "four" is not added.
        Assert.Equal(new[] { "three", "two" }, Ui.Values(Common._cテキスト));
    }

    public static void Files()
    {
        Ui.Start();
        string folder = Path.Combine(Directory.GetCurrentDirectory(), "files");
        Directory.CreateDirectory(folder);
        string file2 = Path.Combine(folder, "file2.txt"), file10 = Path.Combine(folder, "file10.txt");
        File.WriteAllText(file2, "2");
        File.WriteAllText(file10, "10");
        File.SetLastWriteTime(file2, new DateTime(2026, 1, 1));
        File.SetLastWriteTime(file10, new DateTime(2026, 2, 1));

        // Natural name order, full path between prefix and suffix.
        Ui.Setting(Setting._cSetPrefix, "<");
        Ui.Setting(Setting._cSetSufix, ">");
        // Copied in reverse order; natural order puts file2 before file10, where plain text order
        // would not.
        Clipboard.SetDataObject(new DataObject(DataFormats.FileDrop, new[] { file10, file2 }));
        string expected = "<" + file2 + ">" + Environment.NewLine + "<" + file10 + ">";
        Ui.WaitFor(() => Ui.Values(Common._cテキスト).Contains(expected), expected);

        // Newest first, names only, with the date.
        Ui.Setting(Setting._cFileOrderBy, "11");
        Ui.Setting(Setting._cGetFullPath, "False");
        Ui.Setting(Setting._cWithFileLastDay, "True");
        Clipboard.SetDataObject(new DataObject(DataFormats.FileDrop, new[] { file2, file10 }));
        // file10 has the later write time, so it comes first; each name is joined to its time by a
        // tab.
        expected = "file10.txt\t" + new DateTime(2026, 2, 1) + Environment.NewLine + "file2.txt\t" + new DateTime(2026, 1, 1);
        Ui.WaitFor(() => Ui.Values(Common._cテキスト).Contains(expected), expected);
    }
}
