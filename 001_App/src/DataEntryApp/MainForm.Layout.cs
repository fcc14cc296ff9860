// The entry panel's missing pieces, written from what MainForm.cs uses: the constructor, the
// layout (the panel a host takes from SharedState, the size/fit/limit boxes, the fit labels) and
// the fit-label click handler, which follows the same family's ConfigEditor.MainForm.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataEntryApp
{
    internal partial class MainForm
    {
        internal MainForm()
        {
            InitializeComponent();
            // The fit tables are files in the program folder.
            tablePathPrefix = GetExecutableFolder();
        }

        private void InitializeComponent()
        {
            Panel panel = FitPanels.FitPanelLayout.Build(this, "SharedState", new[] { "codeTextBox", "nameTextBox", "pathTextBox", "titleTextBox" }, false,
                OnPrefixedTextChanged, OnShortcutInvoked, ClickFormButtons, FitPanels.FitPanelLayout.ShaftFits, ApplyChanges,
                OnLabelMouseEnter, OnLabelMouseLeave, out Control[] slots);
            codeTextBox = slots[0];
            nameTextBox = slots[1];
            pathTextBox = slots[2];
            titleTextBox = slots[3];
            SharedState = panel;
            hostControl = panel;
            AddLoadHandler(this, new EventHandler(OnPlaceholderEvent));
        }

        /// <summary>
        /// A fit label was clicked (or, with a null sender, the last fit again): the limits of that fit
        /// for the size in codeTextBox are looked up and shown, the larger first, in mm. A failure is
        /// reported.
        /// </summary>
        private void ApplyChanges(object sender, EventArgs e)
        {
            try
            {
                FitPanels.FitPanelLayout.ShowLimits(sender, (Control)codeTextBox, (Control)nameTextBox, (Control)pathTextBox, (Control)titleTextBox, savedBackColor,
                    fit => FindRangeValues((string)ConcatStrings(ForwardToProxyA(ToUpperText(fit)), GetResourceString(71162)), (string)ForwardToProxyB(fit)),
                    DialogService.ConnectionProvider.GetDecimals(), (string)GetResourceString(18348),
                    (value, digits) => (string)CalculateRoundedValue(new TextFileTools.TextHelpers2(), value, digits));
            }
            catch (Exception exception)
            {
                ReportError(GetExceptionMessage(exception));
            }
        }
       }
}
