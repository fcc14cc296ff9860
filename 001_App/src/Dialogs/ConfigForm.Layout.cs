// The tolerance dialog's layout (written from its fields and the caller's use: TargetControl holds the tolerance
// fraction, ScrollPanel the centre distance the caller takes over) and its recalculation on each tolerance edit.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dialogs
{
    internal partial class ConfigForm
    {
        private static void RegisterForm(object form) => ApplyEnabledState(form, true);

        private void InitializeComponent()
        {
            control1 = new Label { AutoSize = true, Location = new Point(12, 15), Text = (string) resourceText1 };
            TargetControl = new TextBox { Location = new Point(160, 12), Size = new Size(100, 22), TabIndex = 0 };
            control2 = new Label { AutoSize = true, Location = new Point(12, 43), Text = (string) resourceText2 };
            ScrollPanel = new TextBox { Location = new Point(160, 40), Size = new Size(100, 22), ReadOnly = true, TabIndex = 1 };
            control3 = new Label { Location = new Point(12, 70), Size = new Size(250, 40), Text = (string) resourceText3 };
            control4 = new Button { Location = new Point(100, 116), Size = new Size(75, 25), Text = (string) resourceText8, DialogResult = DialogResult.OK, TabIndex = 2 };
            control5 = new Button { Location = new Point(185, 116), Size = new Size(75, 25), Text = (string) resourceText9, DialogResult = DialogResult.Cancel, TabIndex = 3 };
            SuspendLayout();
            foreach (object control in new[] { control1, TargetControl, control2, ScrollPanel, control3, control4, control5 })
                AddControl(GetControls(this), control);
            ((Control) TargetControl).TextChanged += OnToleranceChanged;
            AcceptButton = (IButtonControl) control4;
            CancelButton = (IButtonControl) control5;
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(274, 153));
            SetMaximizeBox(this, false);
            SetShowInTaskbar(this, false);
            SetStartPosition(this, FormStartPosition.CenterParent);
            SetControlName(this, "ConfigForm");
            Text = (string) resourceText11;
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        /// <summary>The exact centre distance for the solver's link count, less the tolerance fraction
        /// (the calculator's closed-form formula); an unreadable tolerance leaves the value as it is.</summary>
        private void OnToleranceChanged(object sender, EventArgs e)
        {
            double tolerance;
            if (!double.TryParse((string) GetText(TargetControl), out tolerance))
                return;
            Orbital.OrbitSolver solver = (Orbital.OrbitSolver) model;
            double first = ((Sectors.SectorCalculator) solver.FirstPoint).SectorCount, second = ((Sectors.SectorCalculator) solver.SecondPoint).SectorCount;
            double links = GetSourceCount(solver) - (first + second) * 0.5;
            double teeth = (first - second) / (2 * Math.PI);
            double center = ((Rating.RatingParameters) GetSourceValue(solver)).NominalSize * 0.25 * (links + SquareRoot(links * links - 8d * teeth * teeth));
            SetText(ScrollPanel, RoundValue(center - tolerance * center, 2).ToString());
            SetText(control3, ConcatObjects(new object[] { resourceText4, GetSourceCount(solver), resourceText5, GetSourceNumber(solver) }));
        }
    }
}
