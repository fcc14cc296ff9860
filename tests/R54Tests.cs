using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>R5-4: the auto-hole pointer pop-up (swtoolbar.AutoHole) whose answers hole1 reads.</summary>
public class R54Tests
{
    private static Button ButtonOf(Form form, string field)
    {
        return (Button)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    [Fact]
    public void AutoHoleButtonsTellDrillFromClose()
    {
        using (var form = new swtoolbar.AutoHole())
        {
            form.Show();
            Assert.Equal(0, form.SelectedOption);
            ButtonOf(form, "btndrill").PerformClick();
            Assert.Equal(1, form.SelectedOption);
            ButtonOf(form, "btnclose").PerformClick();
            Assert.Equal(2, form.SelectedOption);
        }
    }

    [Fact]
    public void AutoHoleHelpButtonUnlocksAndRelocksTheSecondSize()
    {
        using (var form = new swtoolbar.AutoHole())
        {
            form.Show();
            Assert.True(form.SecondTextBox.ReadOnly);
            Button help = ButtonOf(form, "btnhelp");
            help.PerformClick();
            Assert.False(form.SecondTextBox.ReadOnly);
            Assert.Equal(FlatStyle.Flat, help.FlatStyle);
            form.SecondTextBox.Text = "stale";
            help.PerformClick();
            Assert.True(form.SecondTextBox.ReadOnly);
            Assert.Equal(FlatStyle.Popup, help.FlatStyle);
            Assert.NotEqual("stale", form.SecondTextBox.Text);
        }
    }
}
