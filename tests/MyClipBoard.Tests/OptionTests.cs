/*
 * Drives the options dialog of a started program. Each test opens it through Options, changes
 * controls inside a handler, closes it with OK or Cancel, and then checks the main window, the
 * menus and the stored settings row. One test holds a hotkey through user32 so that the dialog's
 * registration fails. Another toggles the full-path item of the context menu.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MyClipBoard;
using Xunit;

/// <summary>The options dialog, and the full-path toggle of the context menu.</summary>
public class OptionTests
{
    [Fact]
    public void OptionsChangeLettersRowHeightAndOrderAtOnce() { Child.Run<OptionTests>(nameof(Settings)); }

    [Fact]
    public void OptionsChangeTheHotkeyAndRefuseATakenOne() { Child.Run<OptionTests>(nameof(Hotkey)); }

    [Fact]
    public void OptionsAddEditAndDeleteRulesAndGroups() { Child.Run<OptionTests>(nameof(RulesAndGroups)); }

    [Fact]
    public void FullPathToggleGivesFileNamesOnly() { Child.Run<OptionTests>(nameof(FullPath)); }

    /// <summary>
    /// Win32 RegisterHotKey returns nonzero on success; the test uses it to hold a key combination
    /// before the program asks for it.
    /// </summary>
    [DllImport("user32")]
    static extern int RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

    static void Options(Action<SettingForm> action, string open = "mnuOption", string button = "btnOK")
    {
        // The handler is set up before the dialog opens and ends by clicking button, so every call
        // to Options closes the dialog.
        Ui.Expect<SettingForm>(f =>
        {
            action(f);
            Ui.Get<Button>(f, button).PerformClick();
        });
        // A null open means the dialog is reached with the Alt+O key instead of a menu click.
        if (open == null) Ui.Key("alt+o"); else Ui.Click(open);
    }

    /// <summary>Shows a tab of the options dialog: 1 置換, 2 定型文グループ.</summary>
    static void Page(SettingForm f, int index)
    {
        Ui.Get<TabControl>(f, "tabSetting").SelectedIndex = index;
    }

    public static void Settings()
    {
        var form = Ui.Start();
        Ui.CopyToHistory("one", "two");
        Ui.Hotkey();
        bool lifoShown = false;
        Options(f =>
        {
            // Read before any change, to check that the dialog loaded the stored LIFO flag.
            lifoShown = Ui.Get<CheckBox>(f, "chkLIFO").Checked;
            Ui.Get<TextBox>(f, "txtShortCut").Text = "x,y";
            Ui.Get<NumericUpDown>(f, "numRowHeight").Value = 30;
            Ui.Get<CheckBox>(f, "chkLIFO").Checked = false;
        }, null);

        Assert.True(lifoShown);
        var grid = Ui.Get<DataGridView>(form, "grdText");
        Assert.Equal(30, grid.RowTemplate.Height);
        Assert.Equal(new[] { "one", "two" }, Ui.Values(Common._cテキスト));
        // Cells[0] shows the shortcut letters, now x and y.
        Assert.Equal(new[] { "x", "y" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
        Assert.Equal("False", Ui.Table(Common._c設定).Rows[0][Setting._cLIFO]);
    }

    public static void Hotkey()
    {
        var form = Ui.Start();
        // Another client holds Ctrl+Alt+X.
        Assert.Equal(1, RegisterHotKey((IntPtr)1, 1, 3, 'X'));
        string refused = null;
        bool stayed = false;
        Options(f =>
        {
            Ui.Get<ComboBox>(f, "cmbKey").SelectedValue = (int)Keys.X;
            // The refusal message is expected before OK is pressed, and the handler records its
            // caption.
            Ui.ExpectMessage("OK", caption => refused = caption);
            Ui.Get<Button>(f, "btnOK").PerformClick();
            // Still visible after the refused OK; the outer Options call then presses OK again
            // with Y chosen.
            stayed = f.Visible;
            Ui.Get<ComboBox>(f, "cmbKey").SelectedValue = (int)Keys.Y;
        });
        Assert.Equal(Common.RegMessageCaption, refused);
        Assert.True(stayed);
        // The tray icon text names the key now held.
        Assert.Contains("[Yキー]", Ui.Get<NotifyIcon>(form, "ntfIcon").Text);

        Ui.Key("ctrl+alt+z");
        Ui.Pump(1000);
        // The old Ctrl+Alt+Z no longer shows the list.
        Assert.False(form.Visible);
        Ui.Key("ctrl+alt+y");
        Ui.WaitFor(() => form.Visible, "the list after the new hotkey");
    }

    public static void RulesAndGroups()
    {
        var form = Ui.Start();
        string emptyRefused = null, sameGroupAsked = null;
        Options(f =>
        {
            Page(f, 1);
            Ui.Expect<AddReplaceMenu>(m =>
            {
                Ui.Get<ComboBox>(m, "cmbRepBefore").Text = "foo";
                Ui.Get<ComboBox>(m, "cmbRepAfter").Text = "bar";
                Ui.Get<Button>(m, "btnReplace").PerformClick();
            });
            Ui.Get<Button>(f, "btnAddReplace").PerformClick();

            Ui.Expect<AddReplaceMenu>(m =>
            {
                Ui.Get<ComboBox>(m, "cmbRepBefore").Text = "";
                Ui.Get<ComboBox>(m, "cmbRepAfter").Text = "";
                // Empty before and after text is refused with a message, and the rule dialog is
                // then cancelled.
                Ui.ExpectMessage("OK", caption => emptyRefused = caption);
                Ui.Get<Button>(m, "btnReplace").PerformClick();
                Ui.Get<Button>(m, "btnCancel").PerformClick();
            });
            Ui.Get<Button>(f, "btnAddReplace").PerformClick();

            Page(f, 2);
            Ui.Expect<EditForm>(e =>
            {
                Ui.Get<TextBox>(e, "txtEdit").Text = "仕事";
                Ui.Get<Button>(e, "btnEdit").PerformClick();
            });
            Ui.Get<Button>(f, "btnAddGroup").PerformClick();

            Ui.Expect<EditForm>(e =>
            {
                Ui.Get<TextBox>(e, "txtEdit").Text = "仕事";
                // A second group with the same name raises a question, answered No, and the dialog
                // is then cancelled, so only one 仕事 group is added.
                Ui.ExpectMessage("No", caption => sameGroupAsked = caption);
                Ui.Get<Button>(e, "btnEdit").PerformClick();
                Ui.Get<Button>(e, "btnCancel").PerformClick();
            });
            Ui.Get<Button>(f, "btnAddGroup").PerformClick();
        });
        Assert.Equal("確認", emptyRefused);
        Assert.Equal("確認", sameGroupAsked);
        var menu = Ui.Get<ToolStripMenuItem>(form, "mnuReplace").DropDownItems;
        // Index 1 of the replace menu holds the first rule.
        Assert.Equal("[foo]→[bar]", menu[1].Text);
        Assert.Equal("仕事", Ui.Table(Common._c定型文グループ名).Select("ID = '1'").Single()[FixedGroupName._cGroupName]);
        // The phrases' group combo keeps its item through the new group, so the list hides again.
        Ui.Hotkey();
        Ui.LoseFocus();
        // Two items: group "0" and 仕事.
        Assert.Equal(2, Ui.Get<ComboBox>(form, "cmbFixedKind").Items.Count);

        // Edit the rule and rename the group, then delete the rule.
        Options(f =>
        {
            Page(f, 1);
            // Index 0 is the rule added above; in lstGroup, index 0 is 仕事, since group "0" is not
            // listed.
            Ui.Get<ListBox>(f, "lstReplace").SelectedIndex = 0;
            Ui.Expect<AddReplaceMenu>(m =>
            {
                Ui.Get<ComboBox>(m, "cmbRepAfter").Text = "baz";
                Ui.Get<CheckBox>(m, "chkSeikiAfter").Checked = true;
                Ui.Get<Button>(m, "btnReplace").PerformClick();
            });
            Ui.Get<Button>(f, "btnEditReplace").PerformClick();
            Page(f, 2);
            Ui.Get<ListBox>(f, "lstGroup").SelectedIndex = 0;
            Ui.Expect<EditForm>(e =>
            {
                Ui.Get<TextBox>(e, "txtEdit").Text = "仕事2";
                Ui.Get<Button>(e, "btnEdit").PerformClick();
            });
            Ui.Get<Button>(f, "btnEditGroup").PerformClick();
        });
        Assert.Equal("[foo]→[baz]", menu[1].Text);
        Assert.Equal("True", Ui.Table(Common._cリプレイス).Rows[0][Replace._cAfterSeiki]);
        Assert.Equal("仕事2", Ui.Table(Common._c定型文グループ名).Select("ID = '1'").Single()[FixedGroupName._cGroupName]);
        Ui.Hotkey();
        Ui.LoseFocus();

        // Cancel keeps the rule that the dialog deleted; OK deletes it.
        foreach (string button in new[] { "btnCancel", "btnOK" })
        {
            Options(f =>
            {
                Page(f, 1);
                Ui.Get<ListBox>(f, "lstReplace").SelectedIndex = 0;
                Ui.Get<Button>(f, "btnDeleteReplace").PerformClick();
            }, button: button);
            // Cancel leaves the menu at two items; OK removes the rule and leaves one.
            Assert.Equal(button == "btnOK" ? 1 : 2, menu.Count);
        }
    }

    public static void FullPath()
    {
        var form = Ui.Start();
        string file = Path.Combine(Directory.GetCurrentDirectory(), "name.txt");
        File.WriteAllText(file, "text");
        Ui.Hotkey();
        var item = Ui.Get<ToolStripMenuItem>(form, "mnuGetFullPath");
        Assert.True(item.Checked);
        // Clicking the item writes False to the GetFullPath setting.
        Ui.Click("mnuGetFullPath");
        Assert.Equal("False", Ui.Table(Common._c設定).Rows[0][Setting._cGetFullPath]);
        Clipboard.SetDataObject(new DataObject(DataFormats.FileDrop, new[] { file }));
        // A copied file now yields only its name.
        Ui.WaitFor(() => Ui.Values(Common._cテキスト).Contains("name.txt"), "name.txt");
    }
}
