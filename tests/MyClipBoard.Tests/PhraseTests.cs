using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MyClipBoard;
using Xunit;

/// <summary>Adding, editing, deleting and filtering phrases from the context menu.</summary>
public class PhraseTests
{
    [Fact]
    public void NewPhraseGoesInItsGroupAndADuplicateAsksFirst() { Child.Run<PhraseTests>(nameof(AddPhrase)); }

    [Fact]
    public void EditDeleteAndCopyToPhrases() { Child.Run<PhraseTests>(nameof(EditDeleteCopy)); }

    static void AnswerEdit(string text, string group = null)
    {
        Ui.Expect<EditForm>(f =>
        {
            Ui.Get<TextBox>(f, "txtEdit").Text = text;
            if (group != null) Ui.Get<ComboBox>(f, "cmbFixedGroup").SelectedValue = group;
            Ui.Get<Button>(f, "btnEdit").PerformClick();
        });
    }

    public static void AddPhrase()
    {
        var form = Ui.Start();
        Ui.Table(Common._c定型文グループ名).Rows.Add("1", "仕事");
        Ui.ShowPhrases();
        AnswerEdit("hello", "1");
        Ui.Click("mnuAddNew");
        AnswerEdit("other");
        Ui.Click("mnuAddNew");
        var row = Ui.Table(Common._c定型文).Select("Value = 'hello'").Single();
        Assert.Equal("1", row[Common._cGroupNo]);
        Assert.Equal("仕事", row[FixedGroupName._cGroupName]);

        // The same text again: the question, answered No, keeps the form open; then cancel.
        string question = null;
        Ui.Expect<EditForm>(f =>
        {
            Ui.Get<TextBox>(f, "txtEdit").Text = "hello";
            Ui.ExpectMessage("No", caption => question = caption);
            Ui.Get<Button>(f, "btnEdit").PerformClick();
            Ui.Get<Button>(f, "btnCancel").PerformClick();
        });
        Ui.Click("mnuAddNew");
        Assert.Equal("確認", question);
        Assert.Equal(2, Ui.Values(Common._c定型文).Count);

        // The group combo shows the group's phrases only.
        var combo = Ui.Get<ComboBox>(form, "cmbFixedKind");
        combo.SelectedValue = "1";
        Ui.Call(form, "cmbFixedKind_SelectionChangeCommitted", combo, EventArgs.Empty);
        Assert.Equal(new[] { "hello" }, Ui.Values(Common._c定型文));
    }

    public static void EditDeleteCopy()
    {
        var form = Ui.Start();
        Ui.Table(Common._c定型文グループ名).Rows.Add("1", "仕事");
        Ui.CopyToHistory("alpha", "beta");

        // A history entry is edited, copied to the phrases and deleted.
        Ui.Hotkey();
        Ui.Select("grdText", "alpha");
        AnswerEdit("alpha2");
        Ui.Click("mnuEdit");
        Assert.Equal(new[] { "beta", "alpha2" }, Ui.Values(Common._cテキスト));
        Ui.Click("mnuToFavorite");
        Assert.Equal(new[] { "alpha2" }, Ui.Values(Common._c定型文));
        Ui.Select("grdText", "beta");
        Ui.Click("mnuDeleteRow");
        Assert.Equal(new[] { "alpha2" }, Ui.Values(Common._cテキスト));

        // A phrase is moved to a group; editing it again keeps the group selected.
        Ui.ShowPhrases();
        AnswerEdit("phrase", "1");
        Ui.Click("mnuEdit");
        string group = null;
        Ui.Expect<EditForm>(f =>
        {
            group = Ui.Get<ComboBox>(f, "cmbFixedGroup").SelectedValue.ToString();
            Ui.Get<Button>(f, "btnCancel").PerformClick();
        });
        Ui.Click("mnuEdit");
        Assert.Equal("1", group);
        Assert.Equal("1", Ui.Table(Common._c定型文).Rows[0][Common._cGroupNo]);

        // The Delete key removes the selected phrase.
        Ui.ShowPhrases();
        Ui.Key("Delete");
        Assert.Empty(Ui.Values(Common._c定型文));
    }
}
