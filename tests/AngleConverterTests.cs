using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>The angle converter, opened as GaugeToolbar opens it (built with the Ephemeris solver).</summary>
public class AngleConverterTests
{
    [Fact]
    public void Angle_converter_turns_degrees_into_radians_and_the_involute_and_back()
    {
        // As the launcher reaches it: the gear calculator (160) opens it from its converter handler.
        Form gauge = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(160, false);
        gauge.GetType().GetMethod("OpenAngleConverter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gauge, new object[] { null, System.EventArgs.Empty });
        Application.DoEvents();
        using (gauge)
        using (AngleConverter.AngleConverterForm form = System.Linq.Enumerable.Last(System.Linq.Enumerable.OfType<AngleConverter.AngleConverterForm>(Application.OpenForms)))
        {
            TextBox Box(string name) => (TextBox)typeof(AngleConverter.AngleConverterForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Button calculate = (Button)typeof(AngleConverter.AngleConverterForm).GetField("control1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

            // The seeded default is a hidden text (its placeholder does not parse): the error shows in the value box.
            Assert.False(double.TryParse(Box("valueTextBox").Text, out _));

            Box("degreesTextBox").Text = "20";
            calculate.PerformClick();
            Assert.Equal(("0.34906585", "0.01490438"), (Box("radiansTextBox").Text, Box("valueTextBox").Text));

            ((RadioButton)typeof(AngleConverter.AngleConverterForm).GetField("valueRadioButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = true;
            Box("valueTextBox").Text = "0.01490438";
            calculate.PerformClick();
            Assert.Equal(20, double.Parse(Box("degreesTextBox").Text), 2);
        }
    }
}
