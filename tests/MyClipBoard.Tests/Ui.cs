using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyClipBoard;
using Xunit;

/// <summary>
/// Drives the program inside a scenario's process: starts MainForm as Program.Main does, pumps
/// its messages, answers its modal dialogs and reaches its controls by their designer names.
/// </summary>
public static class Ui
{
    static readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> Dialogs = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
    static Timer _timer;
    static Form _seen;

    /// <summary>The program's form, disposed when the scenario ends.</summary>
    public static MainForm Main;

    /// <summary>The caption of the message box that the start showed, if any.</summary>
    public static string StartBox;

    /// <summary>Creates MainForm as Program.Main does; a start's message box is answered OK.</summary>
    public static MainForm Start()
    {
        ExpectMessage("OK", caption => StartBox = caption);
        var form = new MainForm();
        Main = form;
        Pump(300);
        Dialogs.Clear();
        return form;
    }

    /// <summary>Answers the next dialog of type T (any form but MainForm) with the action.</summary>
    public static void Expect<T>(Action<T> action) where T : Form
    {
        Expect(f => f is T, f => action((T)f));
    }

    /// <summary>Answers the next message box by clicking its button with the given text.</summary>
    public static void ExpectMessage(string button, Action<string> text = null)
    {
        Expect(f => f.GetType().Name == "MessageBoxForm", f =>
        {
            text?.Invoke(f.Text);
            Buttons(f).First(b => b.Text.Replace("&", "") == button).PerformClick();
        });
    }

    static void Expect(Func<Form, bool> match, Action<Form> action)
    {
        Dialogs.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, action));
        if (_timer != null) return;
        _timer = new Timer { Interval = 100 };
        _timer.Tick += (s, e) =>
        {
            if (Dialogs.Count == 0) return;
            var next = Dialogs.Peek();
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && next.Key(f));
            // A dialog is answered on the tick after the one that first saw it, once its controls
            // are shown: Button.PerformClick does nothing on a button that cannot be selected yet.
            bool seen = form != null && form == _seen;
            _seen = form;
            if (!seen) return;
            _seen = null;
            Dialogs.Dequeue();
            // Run outside the tick: a timer does not tick again while its handler runs, and the
            // action may open a dialog that the next tick answers.
            form.BeginInvoke((Action)(() =>
            {
                try
                {
                    next.Value(form);
                }
                catch (Exception ex)
                {
                    Child.Fail(ex);
                }
            }));
        };
        _timer.Start();
    }

    static IEnumerable<Button> Buttons(Control c)
    {
        foreach (Control child in c.Controls)
        {
            if (child is Button) yield return (Button)child;
            foreach (var b in Buttons(child)) yield return b;
        }
    }

    /// <summary>Processes messages for the given time, or until the condition holds.</summary>
    public static bool Pump(int milliseconds, Func<bool> until = null)
    {
        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            if (until != null && until()) return true;
            System.Threading.Thread.Sleep(10);
        }
        return until == null;
    }

    /// <summary>Waits until the condition holds, failing with the message after 10 seconds.</summary>
    public static void WaitFor(Func<bool> until, string what)
    {
        Assert.True(Pump(10000, until), "timed out waiting for " + what);
    }

    /// <summary>A private field of the object, such as a designer control.</summary>
    public static T Get<T>(object owner, string name)
    {
        var field = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        return (T)field.GetValue(owner);
    }

    /// <summary>Calls a private method of the object, such as an event handler.</summary>
    public static object Call(object owner, string name, params object[] args)
    {
        return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
    }

    /// <summary>A table of the program's DataSet.</summary>
    public static DataTable Table(string name)
    {
        return Get<DataSet>(Main, "MainDataSet").Tables[name];
    }

    /// <summary>The Value column of a table in the order its list shows.</summary>
    public static List<string> Values(string table)
    {
        return Table(table).DefaultView.Cast<DataRowView>().Select(r => r[Common._cValue].ToString()).ToList();
    }

    /// <summary>Sets one value of the 設定 row.</summary>
    public static void Setting(string key, string value)
    {
        Table(Common._c設定).Rows[0][key] = value;
    }

    /// <summary>Clicks a menu item of MainForm by its designer name.</summary>
    public static void Click(string item)
    {
        Get<ToolStripItem>(Main, item).PerformClick();
    }

    /// <summary>Presses keys on the X display (xdotool key syntax).</summary>
    public static void Key(string keys)
    {
        Shell("xdotool", "key " + keys);
        Pump(300);
    }

    /// <summary>Presses the program's default hotkey and waits for the list.</summary>
    public static void Hotkey()
    {
        Key("ctrl+alt+z");
        WaitFor(() => Main.Visible, "the list after the hotkey");
    }

    [System.Runtime.InteropServices.DllImport("user32")]
    static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

    /// <summary>The shown list loses the focus to another window: WM_ACTIVATE as a window manager
    /// reports it (Xvfb has none), first WA_ACTIVE, then WA_INACTIVE; the list must hide.</summary>
    public static void LoseFocus()
    {
        SendMessage(Main.Handle, 0x0006, (IntPtr)1, IntPtr.Zero);
        Pump(300);
        SendMessage(Main.Handle, 0x0006, IntPtr.Zero, IntPtr.Zero);
        WaitFor(() => !Main.Visible, "the list to hide");
    }

    /// <summary>Shows the list with the hotkey and goes to the phrases tab with Tab.</summary>
    public static void ShowPhrases()
    {
        Hotkey();
        // The hotkey selects the history tab only when the history has rows.
        if (Get<TabControl>(Main, "tabCtr").SelectedIndex == 0) Key("Tab");
    }

    /// <summary>The text on the X clipboard.</summary>
    public static string Clipboard()
    {
        // Messages first: Mono sends a new clipboard owner to the X server only then.
        Pump(100);
        return Shell("xclip", "-o -selection clipboard");
    }

    /// <summary>Copies each text and waits until the history holds it.</summary>
    public static void CopyToHistory(params string[] texts)
    {
        foreach (string text in texts)
        {
            Copy(text);
            WaitFor(() => Values(Common._cテキスト).Contains(text), text);
        }
    }

    static DataGridViewRow Row(DataGridView grd, string value)
    {
        return grd.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)[Common._cValue].ToString() == value);
    }

    /// <summary>Makes the row with this value current in the grid.</summary>
    public static void Select(string grid, string value)
    {
        var grd = Get<DataGridView>(Main, grid);
        grd.CurrentCell = Row(grd, value).Cells[1];
    }

    /// <summary>Clicks the row with this value with the mouse button (1 left, 3 right).</summary>
    public static void ClickRow(string grid, string value, int button)
    {
        var grd = Get<DataGridView>(Main, grid);
        var cell = grd.GetCellDisplayRectangle(1, Row(grd, value).Index, false);
        var point = grd.PointToScreen(new System.Drawing.Point(cell.X + 5, cell.Y + 5));
        Shell("xdotool", "mousemove " + point.X + " " + point.Y + " click " + button);
        Pump(300);
    }

    /// <summary>The titles of all windows on the X display.</summary>
    public static string Windows()
    {
        return Shell("xwininfo", "-root -tree");
    }

    /// <summary>Waits for a window (a balloon, a dialog) whose title holds the text.</summary>
    public static void WaitWindow(string text)
    {
        var watch = Stopwatch.StartNew();
        while (!Windows().Contains(text))
        {
            Assert.True(watch.ElapsedMilliseconds < 20000, "no window " + text);
            if (Main == null) System.Threading.Thread.Sleep(200); else Pump(200);
        }
    }

    /// <summary>Waits for a window of another process and presses the key on it until it goes.</summary>
    public static void Dismiss(string title, string key)
    {
        WaitWindow(title);
        for (int i = 0; i < 10 && Windows().Contains(title); i++)
        {
            // With no window manager, the keyboard goes to the focused window or the one under
            // the pointer: the dialog is made both.
            var id = System.Text.RegularExpressions.Regex.Match(Windows(), "(0x[0-9a-f]+) \"" + title);
            if (id.Success) Shell("xdotool", "mousemove --window " + id.Groups[1].Value + " 5 5 windowfocus " + id.Groups[1].Value);
            Shell("xdotool", "key " + key);
            for (int j = 0; j < 10 && Windows().Contains(title); j++) System.Threading.Thread.Sleep(200);
        }
    }

    /// <summary>Runs a command (xclip -o, xdotool) and returns its output.</summary>
    public static string Shell(string file, string arguments)
    {
        var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
        using (var process = Process.Start(info))
        {
            // Messages are pumped meanwhile: xclip -o asks this process, the owner, for the text.
            var output = process.StandardOutput.ReadToEndAsync();
            if (Main == null) process.WaitForExit();
            else WaitFor(() => process.HasExited, file + " " + arguments);
            return output.Result;
        }
    }

    /// <summary>Copies the text to the X clipboard as another program does (xsel stays as its
    /// owner; unlike xclip it refuses the formats it does not hold, as desktop programs do).</summary>
    public static void Copy(string text)
    {
        var info = new ProcessStartInfo("xsel", "--clipboard --input")
        { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
        using (var process = Process.Start(info))
        {
            process.StandardInput.Write(text);
            process.StandardInput.Close();
            process.WaitForExit();
        }
    }
}
