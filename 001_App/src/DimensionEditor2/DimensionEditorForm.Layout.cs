using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace DimensionEditor2
{
    // The form's layout, written from the fields and handlers its code uses: a tool strip with the six panel buttons
    // and the apply button, the content panel the panels are hosted in, the refresh timer, and the hook that hands the
    // active document's selection changes to ReadDimensionFit (its int() signature is the selection notification's).
    internal partial class DimensionEditorForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            toolStrip = strip;
            toleranceButton = AddButton(strip, resourceText1, ShowTolerancePanel);
            textButton = AddButton(strip, resourceText2, ShowTextPanel);
            entryButton = AddButton(strip, resourceText3, ShowEntryPanel);
            lookupButton = AddButton(strip, resourceText4, ShowLookupPanel);
            reportButton = AddButton(strip, resourceText5, ShowReportPanel);
            layoutButton = AddButton(strip, resourceText6, ShowLayoutPanel);
            AddButton(strip, resourceText7, ApplyButton_Click);
            contentPanel = new Panel { Location = new Point(0, 25), Size = new Size(330, 200) };
            fitControl = new Label { Visible = false };
            Timer timer = new Timer(components) { Interval = 200, Enabled = true };
            timer.Tick += RefreshTimer_Tick;
            extraComponent = timer;
            Controls.Add(contentPanel);
            Controls.Add(fitControl);
            Controls.Add(strip);
            ClientSize = new Size(330, 225);
            Text = resourceText10;
            Load += DimensionEditorForm_Load;
            Load += AttachActiveDocument;
            FormClosing += DimensionEditorForm_FormClosing;
        }

        private static ToolStripItem AddButton(ToolStrip strip, string text, EventHandler onClick)
        {
            ToolStripButton button = new ToolStripButton(text) { AutoToolTip = false };
            button.Click += onClick;
            strip.Items.Add(button);
            return button;
        }

        /// <summary>The panel's options (keep on top) are applied to the window again.</summary>
        private void ApplyWindowState()
        {
            TopMost = optionsForm.AutoStart;
        }

        /// <summary>The active document is the one whose selected dimension is read.</summary>
        private void AttachActiveDocument(object sender, EventArgs e)
        {
            model = BinderServices.SolidWorksSessionManager.GetSldWorksInstance()?.ActiveDoc as ModelDoc2;
            if (model is DPartDocEvents_Event events)
            {
                events.NewSelectionNotify += ReadDimensionFit;
                documentReference = events;
            }
        }

        /// <summary>The selection hook is released and the panel shown last is kept for the next start.</summary>
        private void DimensionEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (documentReference is DPartDocEvents_Event events)
            {
                events.NewSelectionNotify -= ReadDimensionFit;
                documentReference = null;
            }
            if (currentMode <= 5)
            {
                swtoolbar.Properties.Settings.Default.GC_lastWindow = currentMode;
                swtoolbar.Properties.Settings.Default.Save();
            }
        }
    }
}
