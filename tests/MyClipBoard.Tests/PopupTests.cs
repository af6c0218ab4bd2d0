using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MyClipBoard;
using Xunit;

/// <summary>The list that the hotkey shows, and its search box.</summary>
public class PopupTests
{
    [DllImport("libX11")]
    static extern IntPtr XOpenDisplay(string name);
    [DllImport("libX11")]
    static extern int XCloseDisplay(IntPtr display);

    [Fact]
    public void HotkeyShowsTheLetteredListBesideThePointer()
    {
        // Two screens of the same size side by side, as the X server reports them to Mono. A
        // client stays connected meanwhile: Xvfb resets, monitors too, when its last client leaves.
        IntPtr display = XOpenDisplay(null);
        Ui.Shell("xrandr", "--setmonitor RIGHT 640/169x1024/270+640+0 none");
        Ui.Shell("xrandr", "--setmonitor LEFT 640/169x1024/270+0+0 screen");
        try { Child.Run<PopupTests>(nameof(Popup)); }
        finally
        {
            Ui.Shell("xrandr", "--delmonitor RIGHT");
            Ui.Shell("xrandr", "--delmonitor LEFT");
            XCloseDisplay(display);
        }
    }

    [Fact]
    public void SearchKeepsRowsHoldingTheTextLiterally() { Child.Run<PopupTests>(nameof(Search)); }

    public static void Popup()
    {
        var form = Ui.Start();
        Ui.CopyToHistory("alpha", "beta");

        // On the right screen.
        Ui.Shell("xdotool", "mousemove 1000 500");
        Ui.Hotkey();
        Assert.Equal(new Point(900, 410), form.Location);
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

        Ui.Call(form, "ntfIcon_DoubleClick", null, EventArgs.Empty);
        Ui.WaitFor(() => form.Visible, "the list after the double click");
    }

    public static void Search()
    {
        var form = Ui.Start();
        Ui.CopyToHistory("50%", "500", "beta", "50%'s");
        Ui.Hotkey();
        Ui.Get<TextBox>(form, "txtTextSearch").Focus();
        Ui.Shell("xdotool", "type 50");
        Ui.WaitFor(() => Ui.Values(Common._cテキスト).Count == 3, "three rows with 50");
        // % is no wildcard: only the rows holding "50%" stay.
        Ui.Shell("xdotool", "type %");
        Ui.WaitFor(() => Ui.Values(Common._cテキスト).Count == 2, "two rows with 50%");
        Assert.Equal(new[] { "50%'s", "50%" }, Ui.Values(Common._cテキスト));
        // A quote beside the %.
        Ui.Shell("xdotool", "type \"'\"");
        Ui.WaitFor(() => Ui.Values(Common._cテキスト).Count == 1, "one row with 50%'");
        Assert.Equal("50%'s", Ui.Values(Common._cテキスト)[0]);
    }
}
