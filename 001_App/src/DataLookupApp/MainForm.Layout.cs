// The lookup panel's missing pieces, written from what MainForm.cs uses: the constructor, the
// layout (the panel a host takes from sharedControl, the size/fit/limit boxes, the fit labels) and
// the fit-label click handler, which follows the same family's ConfigEditor.MainForm.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataLookupApp
{
    internal partial class MainForm
    {
        internal MainForm()
        {
            InitializeComponent();
            // The fit tables are files in the program folder.
            dataFolder = GetDefaultContext();
        }

        /// <summary>The panel that the dimension editor hosts.</summary>
        internal object SharedControl => sharedControl;

        private void InitializeComponent()
        {
            Panel panel = FitPanels.FitPanelLayout.Build(this, "sharedControl", new[] { "nameTextBox", "pathTextBox", "valueTextBox", "codeTextBox" }, false,
                OnTextBoxTextChanged, OnForwardClick, OnTriggerButtons, FitPanels.FitPanelLayout.HoleFits, KiNNzGY7gJf,
                OnLabelMouseEnter, OnLabelMouseLeave, out Control[] slots);
            nameTextBox = slots[0];
            pathTextBox = slots[1];
            valueTextBox = slots[2];
            codeTextBox = slots[3];
            sharedControl = panel;
            hostControl = panel;
            AddLoadHandler(this, new EventHandler(OnFormShown));
        }

        /// <summary>
        /// A fit label was clicked (or, with a null sender, the last fit again): the limits of that fit
        /// for the size in nameTextBox are looked up and shown, the larger first, in mm. A failure is
        /// logged.
        /// </summary>
        private void KiNNzGY7gJf(object sender, EventArgs e)
        {
            try
            {
                FitPanels.FitPanelLayout.ShowLimits(sender, (Control)nameTextBox, (Control)pathTextBox, (Control)valueTextBox, (Control)codeTextBox, savedBackColor,
                    fit => LookupRangeValues((string)ConcatStrings(WrapValue(ToUpperText(fit)), GetResourceString(71162)), (string)UnwrapValue(fit)),
                    DialogService.ConnectionProvider.GetDecimals(), (string)GetResourceString(18348),
                    (value, digits) => (string)CallCalculate(new TextFileTools.TextHelpers2(), value, digits));
            }
            catch (Exception exception)
            {
                LogError(GetExceptionMessage(exception));
            }
        }
       }
}
