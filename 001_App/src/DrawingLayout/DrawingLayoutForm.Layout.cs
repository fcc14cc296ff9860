// DrawingLayoutForm's layout, in no file of the first commit: written from the fields its pieces use (their
// control types read from the wrappers they go through), the handlers of .4 and .9, and the tool-host panel the
// form's .10 wrappers drive (ToolbarForm.ConfigureButton with a per-document action).
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace DrawingLayout
{
    internal partial class DrawingLayoutForm : System.Windows.Forms.Form
    {
        private IContainer Spare204;
        private Panel Spare207, Spare222, Spare223, Spare225;
        private Label Spare208, Spare235;
        private CheckBox Spare209, Spare210, Spare211, Spare232, Spare236, Spare237, Spare240, Spare241, Spare242, Spare256,
            Spare257, Spare258, Spare259, Spare260, Spare261, Spare278, Spare291, Spare293, Spare295, Spare300;
        private TextBox Spare212, Spare213, Spare215, Spare234, Spare246, Spare247, Spare248, Spare262, L4fR3QULU0, zCURV8Ujoy, eU4RygrUBK;
        private NumericUpDown Spare227, Spare228, Spare230;
        private ComboBox Spare243;
        private RadioButton Spare268, Spare269, Spare270, Spare272, Spare273, Spare275, Spare276, Spare277, q8j5fMPULD;
        private Button Spare214, Spare216, Spare224, Spare251, Spare254, Spare255, Spare279, Spare292;
        private LinkLabel Spare244, Spare245, Spare249, Spare250, Spare252, Spare253;
        /// <summary>The layout options (margins, preset scales) the view placement reads.</summary>
        private object configurationData = new StateFlags.ConfigurationData();

        private void InitializeComponent()
        {
            Spare204 = new Container();
            SuspendLayout();
            Text = "Drawing layout";
            ClientSize = new Size(720, 560);
            FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 340, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            Spare207 = new Panel { Dock = DockStyle.Fill };
            Spare209 = Check("Fixed scale", OnScaleSourceChanged); Spare215 = new TextBox { Enabled = false };
            Spare210 = Check("Fixed height", OnHeightSourceChanged); zCURV8Ujoy = new TextBox { Enabled = false };
            Spare211 = Check("PDF", OnPdfOptionChanged); Spare212 = new TextBox { Enabled = false }; Spare213 = new TextBox { Enabled = false };
            Spare232 = Check("DWG", OnRefreshOptions); L4fR3QULU0 = new TextBox { Enabled = false };
            Spare237 = Check("Source", OnSourceToggled); Spare208 = new Label { AutoSize = true, Enabled = false }; eU4RygrUBK = new TextBox { Enabled = false };
            Spare236 = Check("Target", OnTargetToggled); Spare235 = new Label { AutoSize = true, Enabled = false }; Spare234 = new TextBox { Enabled = false };
            Spare240 = Check("", null); Spare241 = Check("", null); Spare242 = Check("", null); Spare256 = Check("", null); Spare257 = Check("", null);
            Spare258 = Check("", null); Spare259 = Check("", null); Spare260 = Check("", null); Spare261 = Check("", null); Spare278 = Check("", null);
            Spare291 = Check("", null); Spare293 = Check("", null); Spare295 = Check("", null); Spare300 = Check("", null);
            Spare227 = MarginBox(0.056m); Spare228 = MarginBox(0.025m); Spare230 = MarginBox(0.005m);
            Spare243 = new ComboBox { Width = 200 };
            Spare246 = new TextBox { Width = 300 }; Spare247 = new TextBox { Width = 300 }; Spare248 = new TextBox { Width = 300 };
            Spare262 = new TextBox { Multiline = true, Width = 300, Height = 40 };
            Spare268 = Radio("8", RefreshFieldStates); Spare270 = Radio("7", RefreshFieldStates); Spare272 = Radio("3", RefreshFieldStates);
            Spare273 = Radio("2", RefreshFieldStates); q8j5fMPULD = Radio("1", RefreshFieldStates); Spare269 = Radio("0", RefreshFieldStates);
            Spare277 = Radio("1", UpdateStatusOnClick); Spare276 = Radio("2", UpdateStatusOnClick); Spare275 = Radio("3", UpdateStatusOnClick);
            Spare214 = Press("Auto scale and place views", null); Spare279 = Press("Delete duplicate dimensions", null);
            Spare251 = Press("Save copy with sketches", null); Spare224 = Press("Default margins", OnLoadDefaultMargins);
            Spare216 = Press("Cancel", OnCancelClick); Spare292 = Press("Folder", OnSelectFolderClick);
            Spare254 = Press("About", OnAboutClick); Spare255 = Press("Help", OnHelpClick);
            Spare214.Click += (s, e) => ShowDialogButton(Spare064, null, s, new SwToolbarForms.ToolbarForm.MenuItemPredicate(LayoutDrawing), null);
            Spare279.Click += (s, e) => ShowDialogButton(Spare064, null, s, new SwToolbarForms.ToolbarForm.MenuItemPredicate(DeleteDimensionsOfDrawing), null);
            Spare251.Click += (s, e) => ShowDialogButton(Spare064, null, s, new SwToolbarForms.ToolbarForm.MenuItemPredicate(SaveSketchCopy), null);
            Spare244 = Link("Docs", OpenDocsLink); Spare245 = Link("Website", OpenWebsiteLink); Spare249 = Link("Support", OpenSupportLink);
            Spare250 = Link("Split paths", SplitPathsOnLinkClick); Spare252 = Link("Web", OnWebsiteLinkClicked); Spare253 = Link("Dimension options", OnHelpLinkClicked);
            Spare222 = new Panel { Size = new Size(210, 297), BorderStyle = BorderStyle.FixedSingle };
            Spare223 = new Panel { BorderStyle = BorderStyle.FixedSingle }; Spare225 = new Panel { BackColor = SystemColors.ControlDark };
            Spare223.Controls.Add(Spare225); Spare222.Controls.Add(Spare223);
            options.Controls.AddRange(new Control[] { Spare214, Spare279, Spare251, Spare209, Spare215, Spare210, zCURV8Ujoy, Spare211, Spare212, Spare213,
                Spare232, L4fR3QULU0, Spare237, Spare208, eU4RygrUBK, Spare236, Spare235, Spare234, Spare227, Spare228, Spare230, Spare224, Spare222,
                Spare243, Spare248, Spare247, Spare246, Spare262, Spare268, Spare270, Spare272, Spare273, q8j5fMPULD, Spare269, Spare277, Spare276, Spare275,
                Spare240, Spare241, Spare242, Spare256, Spare257, Spare258, Spare259, Spare260, Spare261, Spare278, Spare291, Spare293, Spare295, Spare300,
                Spare244, Spare245, Spare249, Spare250, Spare252, Spare253, Spare292, Spare216, Spare254, Spare255 });
            Controls.Add(Spare207);
            Controls.Add(options);
            Load += DrawingLayoutForm_Load;
            FormClosing += HandleFormClosing;
            ResumeLayout(false);
            OnProgressTick(null, EventArgs.Empty);
        }

        private CheckBox Check(string text, EventHandler changed)
        {
            CheckBox box = new CheckBox { Text = text, AutoSize = true };
            if (changed != null) box.CheckedChanged += changed;
            return box;
        }

        private RadioButton Radio(string text, EventHandler changed)
        {
            RadioButton radio = new RadioButton { Text = text, AutoSize = true };
            radio.CheckedChanged += changed;
            return radio;
        }

        private Button Press(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            if (click != null) button.Click += click;
            return button;
        }

        private LinkLabel Link(string text, LinkLabelLinkClickedEventHandler click)
        {
            LinkLabel link = new LinkLabel { Text = text, AutoSize = true };
            link.LinkClicked += click;
            return link;
        }

        private NumericUpDown MarginBox(decimal value)
        {
            NumericUpDown box = new NumericUpDown { DecimalPlaces = 3, Increment = 0.001m, Maximum = 1m, Value = value };
            box.ValueChanged += OnProgressTick;
            return box;
        }

        /// <summary>Builds the tool-host panel (active document, open documents, file list) into the form's right side.</summary>
        private void DrawingLayoutForm_Load(object sender, EventArgs e)
        {
            Spare064 = new SwToolbarForms.ToolbarForm("123", this);
            ((SwToolbarForms.ToolbarForm)Spare064).PresentationHost.Parent = Spare207;
        }

        /// <summary>
        /// The run on one document: a drawing's current sheet is scaled to the best standard scale and its first
        /// views placed (ArrangeViews2); anything else is reported and left alone.
        /// </summary>
        private string LayoutDrawing(ModelDoc2 model, bool single)
        {
            DrawingDoc drawing = model as DrawingDoc;
            if (drawing == null) return "not a drawing";
            ArrangeViews2(model, drawing);
            return "";
        }

        private string DeleteDimensionsOfDrawing(ModelDoc2 model, bool single)
        {
            DrawingDoc drawing = model as DrawingDoc;
            if (drawing == null) return "not a drawing";
            return DeleteDuplicateDimensions(model, drawing);
        }

        /// <summary>Saves the drawing as "&lt;name&gt;_sketch" beside it, with its views replaced by sketches.</summary>
        private string SaveSketchCopy(ModelDoc2 model, bool single)
        {
            DrawingDoc drawing = model as DrawingDoc;
            if (drawing == null) return "not a drawing";
            string path = model.GetPathName();
            string copy = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "_sketch" + Path.GetExtension(path));
            return SaveDrawingCopy(model, drawing, copy) == null ? "cannot be opened" : "";
        }
    }
}
