using System;
using System.Drawing;
using System.Windows.Forms;
using MyClipBoard;
using Xunit;

/// <summary>Jobs 3 and 5: the list that the hotkey shows, and its search box.</summary>
public class PopupTests
{
    [Fact]
    public void HotkeyShowsTheLetteredListBesideThePointer() { Child.Run<PopupTests>(nameof(Popup)); }

    [Fact]
    public void SearchKeepsRowsHoldingTheTextLiterally() { Child.Run<PopupTests>(nameof(Search)); }

    public static void Popup()
    {
        var form = Ui.Start();
        Ui.CopyToHistory("alpha", "beta");

        Ui.Shell("xdotool", "mousemove 500 500");
        Ui.Hotkey();
        Assert.Equal(new Point(400, 410), form.Location);
        var tab = Ui.Get<TabControl>(form, "tabCtr");
        Assert.Equal(0, tab.SelectedIndex);
        Assert.Equal(new[] { "a", "b" }, new[] { Ui.Table(Common._cテキスト).DefaultView[0][Common._cKey], Ui.Table(Common._cテキスト).DefaultView[1][Common._cKey] });

        Ui.Key("Tab");
        Assert.Equal(1, tab.SelectedIndex);
        Ui.Key("Tab");
        Assert.Equal(0, tab.SelectedIndex);

        // Down enters the list from the tabs.
        tab.Focus();
        Ui.Key("Down");
        Assert.True(Ui.Get<DataGridView>(form, "grdText").Focused);

        Ui.LoseFocus();

        Ui.Call(form, "notifyIcon1_DoubleClick", null, EventArgs.Empty);
        Ui.WaitFor(() => form.Visible, "the list after the double click");
    }

    public static void Search()
    {
        var form = Ui.Start();
        Ui.CopyToHistory("50%", "500", "beta");
        Ui.Hotkey();
        Ui.Get<TextBox>(form, "txtTextSearch").Focus();
        Ui.Shell("xdotool", "type 50");
        Ui.WaitFor(() => Ui.Values(Common._cテキスト).Count == 2, "two rows with 50");
        // % is no wildcard: only the row holding "50%" stays.
        Ui.Shell("xdotool", "type %");
        Ui.WaitFor(() => Ui.Values(Common._cテキスト).Count == 1, "one row with 50%");
        Assert.Equal("50%", Ui.Values(Common._cテキスト)[0]);
    }
}
