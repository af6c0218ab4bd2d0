/*
 * Drives the replace feature through its visible controls. Each test hands a static scenario to
 * Child.Run. The scenario either fills the replace dialog or seeds stored rules, then opens a
 * history row's menu and reads the clipboard.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MyClipBoard;
using Xunit;

/// <summary>The replace dialog and the stored rules of the 置換 submenu.</summary>
public class ReplaceTests
{
    [Fact]
    public void ReplaceDialogPutsTheResultOnTheClipboard() { Child.Run<ReplaceTests>(nameof(Dialog)); }

    [Fact]
    public void StoredRulesReplaceLiterallyOrByPattern() { Child.Run<ReplaceTests>(nameof(Rules)); }

    /// <summary>
    /// Queues one answer for the next ReplaceForm: both texts, the regex box for the search side,
    /// then the named button. It must be called before the menu click that opens the form.
    /// </summary>
    static void AnswerReplace(string before, bool regexBefore, string after, string button)
    {
        Ui.Expect<ReplaceForm>(f =>
        {
            Ui.Get<ComboBox>(f, "cmbRepBefore").Text = before;
            Ui.Get<CheckBox>(f, "chkSeikiBefore").Checked = regexBefore;
            Ui.Get<ComboBox>(f, "cmbRepAfter").Text = after;
            Ui.Get<Button>(f, button).PerformClick();
        });
    }

    public static void Dialog()
    {
        Ui.Start();
        Ui.CopyToHistory("2026-12-14 report");
        // The row's context menu, opened with the mouse as its user does.
        Ui.Hotkey();
        Ui.ClickRow("grdText", "2026-12-14 report", 3);
        // As a regex, the pattern turns each of the row's three digit runs into "#".
        AnswerReplace(@"\d+", true, "#", "btnReplace");
        Ui.Click("mnuReplaceOrigin");
        Assert.Equal("#-#-# report", Ui.Clipboard());
        Ui.WaitWindow(@"[\d+]→[#]に置換しました。");

        // Without 正規表現 the dot is only a dot; キャンセル leaves the clipboard alone.
        Ui.CopyToHistory("a.b c");
        Ui.Hotkey();
        Ui.ClickRow("grdText", "a.b c", 3);
        AnswerReplace(".", false, "_", "btnReplace");
        Ui.Click("mnuReplaceOrigin");
        Assert.Equal("a_b c", Ui.Clipboard());
        AnswerReplace(" ", false, "-", "btnCancel");
        Ui.Click("mnuReplaceOrigin");
        Assert.Equal("a_b c", Ui.Clipboard());
        // An empty result clears the clipboard.
        AnswerReplace("a.b c", false, "", "btnReplace");
        Ui.Click("mnuReplaceOrigin");
        Assert.Equal("", Ui.Clipboard());
    }

    public static void Rules()
    {
        var form = Ui.Start();
        var rules = Ui.Table(Common._cリプレイス);
        rules.Rows.Add("1", ".", "$1", "False", "False");
        rules.Rows.Add("2", @"(\w+)@(\w+)", "$2 at $1", "True", "True");
        rules.Rows.Add("3", ",", @"\n", "False", "True");
        Ui.Call(form, "CreateReplaceMenu");
        var items = Ui.Get<ToolStripMenuItem>(form, "mnuReplace").DropDownItems;
        // One item precedes the rules, so the second stored rule is items[2], captioned with its
        // search and replacement texts.
        Assert.Equal(@"[(\w+)@(\w+)]→[$2 at $1]", items[2].Text);

        Ui.CopyToHistory("user@host.example,next");
        Ui.Hotkey();
        Ui.ClickRow("grdText", "user@host.example,next", 3);
        // Rule 1 replaces the dot literally and keeps "$1" as text. Rule 2 swaps the words
        // captured around "@". Rule 3, with its last flag True, turns "\n" into a newline. Each
        // rule works on the original row, not on the previous result.
        var expected = new[] { "user@host$1example,next", "host at user.example,next", "user@host.example\nnext" };
        for (int i = 0; i < 3; i++)
        {
            items[i + 1].PerformClick();
            Assert.Equal(expected[i], Ui.Clipboard());
        }
    }
}
