// Layout of DrawingExport.ExportForm (no file held it), written from the fields' uses and the handlers: three option
// pages (tabs) whose controls are saved under three keys, the mode radios with their panels (feature check boxes on the
// second), the layout / dimension / weldment text boxes with the dialogs that fill them, the links, the progress host,
// and the two run buttons whose handler (in no file) is written here: through the progress panel, DWG/DXF export of the
// active part, or a flat-pattern drawing of it (inferred from the two run methods the form holds).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Layout;
using AuthorPanelTools;
using DrawingNotes;
using SolidWorks.Interop.sldworks;

namespace DrawingExport
{
    internal partial class ExportForm
    {
        private Button dwgButton, drawingButton;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutMetrics = new System.Collections.Generic.List<LayoutMetrics>();
            TabControl tabs = new TabControl { Location = new Point(4, 4), Size = new Size(452, 330) };
            formControl01 = tabs;
            TabPage first = new TabPage(T(183020)), second = new TabPage(T(29202)), third = new TabPage(T(183136));
            tabs.TabPages.AddRange(new[] { first, second, third });
            // First page: fourteen option boxes and the weldment text (saved as page one).
            object[] firstFields = new object[14];
            for (int i = 0; i < 14; i++)
            {
                firstFields[i] = new CheckBox { Text = T(183188 + 52 * i), AutoSize = true, Location = new Point(8 + 220 * (i / 7), 8 + 24 * (i % 7)) };
                first.Controls.Add((Control)firstFields[i]);
            }
            firstPageControl01 = firstFields[0]; firstPageControl02 = firstFields[1]; firstPageControl03 = firstFields[2]; firstPageControl04 = firstFields[3];
            firstPageControl05 = firstFields[4]; firstPageControl06 = firstFields[5]; firstPageControl07 = firstFields[6]; firstPageControl08 = firstFields[7];
            firstPageControl09 = firstFields[8]; firstPageControl10 = firstFields[9]; firstPageControl11 = firstFields[10]; firstPageControl12 = firstFields[11];
            firstPageControl13 = firstFields[12]; firstPageControl14 = firstFields[13];
            LinkLabel weldmentLink = new LinkLabel { Text = T(67082), AutoSize = true, Location = new Point(8, 180) };
            weldmentLink.LinkClicked += OnWeldmentLinkClicked;
            formControl02 = weldmentLink;
            weldmentTextBox = new TextBox { Location = new Point(8, 200), Size = new Size(420, 40), Multiline = true, ReadOnly = true };
            first.Controls.AddRange(new[] { weldmentLink, (Control)weldmentTextBox });
            // Second page: default/custom mode, the whole-part / feature-selection radios with their panels, layout and dimension texts.
            RadioButton defaultMode = new RadioButton { Text = T(67110), AutoSize = true, Location = new Point(8, 8), Checked = true };
            RadioButton customMode = new RadioButton { Text = T(67242), AutoSize = true, Location = new Point(120, 8) };
            defaultMode.CheckedChanged += OnDefaultModeChanged;
            defaultModeRadioButton = defaultMode; formControl03 = customMode;
            customOptionControl1 = new CheckBox { Text = T(183292), AutoSize = true, Location = new Point(230, 8) };
            customOptionControl2 = new CheckBox { Text = T(39976), AutoSize = true, Location = new Point(230, 30) };
            customOptionControl3 = new Label { Text = T(183424), AutoSize = true, Location = new Point(230, 52) };
            RadioButton firstMode = new RadioButton { Text = T(171108), AutoSize = true, Location = new Point(8, 34), Checked = true };
            RadioButton featureMode = new RadioButton { Text = T(18638), AutoSize = true, Location = new Point(8, 100) };
            firstMode.CheckedChanged += OnModeOptionChanged; featureMode.CheckedChanged += OnModeOptionChanged;
            firstModeRadioButton = firstMode; featureSelectionRadioButton = featureMode;
            secondPageControl01 = firstMode; secondPageControl03 = featureMode;
            Panel firstPanel = new Panel { Location = new Point(24, 56), Size = new Size(200, 40) };
            object[] secondFields = new object[6];
            for (int i = 0; i < 6; i++) secondFields[i] = new CheckBox { Text = T(67506 + 52 * i), AutoSize = true, Location = new Point(i < 2 ? 4 + 96 * i : 8, i < 2 ? 4 : 0) };
            firstPanel.Controls.Add((Control)secondFields[0]); firstPanel.Controls.Add((Control)secondFields[1]);
            secondPageControl06 = secondFields[0]; secondPageControl07 = secondFields[1];
            firstModePanel = firstPanel;
            FlowLayoutPanel featurePanel = new FlowLayoutPanel { Location = new Point(24, 122), Size = new Size(200, 60), Enabled = false };
            foreach (int id in new[] { 67294, 183492, 183560 }) featurePanel.Controls.Add(new CheckBox { Text = T(id), AutoSize = true });
            featureCheckBoxPanel = featurePanel;
            secondPageControl08 = new CheckBox { Text = T(183612), AutoSize = true, Location = new Point(230, 80) };
            secondPageControl09 = new CheckBox { Text = T(183664), AutoSize = true, Location = new Point(230, 102) };
            secondPageControl10 = new CheckBox { Text = T(183716), AutoSize = true, Location = new Point(230, 124) };
            secondPageControl11 = new CheckBox { Text = T(183768), AutoSize = true, Location = new Point(230, 146) };
            CheckBox layoutBox = new CheckBox { Text = T(183820), AutoSize = true, Location = new Point(8, 190) };
            layoutBox.CheckedChanged += OnLayoutOptionChanged;
            layoutCheckBox = layoutBox;
            layoutTextBox = new TextBox { Location = new Point(8, 212), Size = new Size(200, 60), Multiline = true, Visible = false };
            CheckBox dimensionBox = new CheckBox { Text = T(183912), AutoSize = true, Location = new Point(230, 190) };
            dimensionBox.MouseClick += OnDimensionOptionClick;
            secondPageControl14 = dimensionBox;
            dimensionTextBox = new TextBox { Location = new Point(230, 212), Size = new Size(200, 60), Multiline = true };
            CheckBox noticeBox = new CheckBox { Text = T(74502), AutoSize = true, Location = new Point(8, 280) };
            noticeBox.CheckedChanged += OnNoticeOptionChanged;
            secondPageControl16 = noticeBox;
            second.Controls.AddRange(new[] { defaultMode, customMode, (Control)customOptionControl1, (Control)customOptionControl2, (Control)customOptionControl3,
                firstMode, featureMode, firstPanel, featurePanel, (Control)secondPageControl08, (Control)secondPageControl09, (Control)secondPageControl10,
                (Control)secondPageControl11, layoutBox, (Control)layoutTextBox, dimensionBox, (Control)dimensionTextBox, noticeBox });
            // Third page: the drawing template (the helper's Label) and four options.
            thirdPageControl1 = new CheckBox { Text = T(67678), AutoSize = true, Location = new Point(8, 8) };
            thirdPageControl2 = new CheckBox { Text = T(67810), AutoSize = true, Location = new Point(8, 30) };
            thirdPageControl3 = new CheckBox { Text = T(68310), AutoSize = true, Location = new Point(8, 52) };
            thirdPageControl4 = new CheckBox { Text = T(8160), AutoSize = true, Location = new Point(8, 74) };
            thirdPageControl5 = new TextBox { Location = new Point(8, 100), Size = new Size(420, 20) };
            third.Controls.AddRange(new[] { (Control)thirdPageControl1, (Control)thirdPageControl2, (Control)thirdPageControl3, (Control)thirdPageControl4, (Control)thirdPageControl5 });
            // Links, run buttons and the progress host below the pages.
            LinkLabel help = new LinkLabel { Text = T(31442), AutoSize = true, Location = new Point(8, 340) };
            help.LinkClicked += OnHelpLinkClicked;
            LinkLabel setup = new LinkLabel { Text = T(184004), AutoSize = true, Location = new Point(90, 340) };
            setup.LinkClicked += OnSetupLinkClicked;
            LinkLabel info = new LinkLabel { Text = T(184288), AutoSize = true, Location = new Point(180, 340) };
            info.LinkClicked += OnInfoLinkClicked;
            formControl04 = help; formControl05 = setup; formControl06 = info;
            dwgButton = new Button { Text = T(68942), Location = new Point(250, 336), Size = new Size(100, 26) };
            drawingButton = new Button { Text = T(184532), Location = new Point(356, 336), Size = new Size(100, 26) };
            dwgButton.Click += OnRunClicked; drawingButton.Click += OnRunClicked;
            Panel host = new Panel { Location = new Point(4, 368), Size = new Size(452, 132) };
            host.Click += OnPanelClick;
            progressHost = host;
            Controls.AddRange(new Control[] { tabs, help, setup, info, dwgButton, drawingButton, host });
            ClientSize = new Size(460, 504);
            Text = T(184776);
            Load += RunExport;
            FormClosing += OnFormClosing;
        }

        private static string T(int id) { return (string)LookupResource(id); }

        /// <summary>
        /// A new log for each run; the progress panel runs the button's step on its document (the active one: the panel is
        /// built with mode 1) and writes its row. The DWG button exports the part to DWG/DXF, the drawing button makes its
        /// flat-pattern drawing (next to the part, with the template of page three and the options of page two).
        /// Inferred: no file held it.
        /// </summary>
        private void OnRunClicked(object sender, EventArgs e)
        {
            slideExporter = new PptExport.SlideExporter();
            ((ProgressDialog)progressDialog).Run(slideExporter, (Button)sender, new ProgressDialog.ActionKind((model, single) => RunOnPart(model, sender == dwgButton)), null);
        }

        private string RunOnPart(ModelDoc2 model, bool toDwg)
        {
            if (model.GetType() != (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocPART)
            {
                return T(184828);
            }
            if (toDwg)
            {
                ExportActivePartToDwg();
                return "";
            }
            NoteBendHelper helper = (NoteBendHelper)noteBendHelper;
            helper.Label = ((Control)thirdPageControl5).Text;
            helper.DisplayMode = ((RadioButton)featureSelectionRadioButton).Checked ? 3 : 0;
            helper.IsAutoFlip = ((CheckBox)secondPageControl14).Checked;
            helper.IsAlternateEnabled = ((CheckBox)customOptionControl1).Checked && !((RadioButton)defaultModeRadioButton).Checked;
            CollectSelectedFeatures();
            CreateFlatPatternDrawing(model, Path.ChangeExtension(model.GetPathName(), ".slddrw"));
            return "";
        }
    }
}
