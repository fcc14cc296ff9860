using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DesignerLayout
{
    // Written from the form's own code (no layout, constructor or fields of it are in any file): a tool-button panel on the
    // left (buttons tagged with form ids: a click opens the tool embedded, a drag swaps two buttons, the order is kept in a
    // layout file), a command strip and header on top, and the area that takes an opened tool's "ButtonStyle" panel. Which
    // tools the panel lists is in no file: AddToolButton adds one.
    internal partial class MainForm
    {
        private System.ComponentModel.IContainer TitleLabel;
        private Panel buttonPanel;
        private Panel HeaderPanel;
        private Panel ItemList;
        private ToolStrip commandStrip;
        private ContextMenuStrip buttonMenu;
        private Form adoptedForm;
        private Button ActiveRequest;
        private readonly List<Form> OpenForms = new List<Form>();
        private bool IsBusy;
        private bool HasPendingSave;
        private long LastClickTicks;
        private int DragStartX, DragStartY, ControlWidth, ControlHeight, LastError, Attempts;
        private int LabelStart, RightEdgeX, BottomEdgeY;

        internal MainForm()
        {
            InitializeComponent();
            // Only a saved layout is loaded: without one the buttons keep their places.
            if (File.Exists(GetLayoutFilePath()))
                LoadControlLayout();
        }

        /// <summary>Standalone tool windows are owned by this window.</summary>
        private IWin32Window SharedContext => this;

        private void InitializeComponent()
        {
            TitleLabel = new System.ComponentModel.Container();
            buttonPanel = new Panel(); HeaderPanel = new Panel(); ItemList = new Panel();
            commandStrip = new ToolStrip(); buttonMenu = new ContextMenuStrip(TitleLabel);
            SuspendLayout();
            buttonMenu.Items.Add(new ToolStripMenuItem(Text2(0), null, OnToggleClick));
            commandStrip.Items.AddRange(new ToolStripItem[] {
                new ToolStripButton(Text2(1), null, OnClearBinFolderClick) { Tag = 104 },
                new ToolStripButton(Text2(2), null, OnFirstCommandClick) { Tag = 105 },
                new ToolStripButton(Text2(3), null, OnSecondCommandClick) { Tag = 106 },
                new ToolStripButton(Text2(4), null, OnThirdCommandClick) { Tag = 109 },
                new ToolStripButton(Text2(5), null, OnFourthCommandClick) { Tag = 110 } });
            commandStrip.Dock = DockStyle.Top; commandStrip.Name = "commandStrip";
            HeaderPanel.Dock = DockStyle.Top; HeaderPanel.Height = 24; HeaderPanel.Name = "HeaderPanel"; HeaderPanel.Visible = false;
            buttonPanel.Dock = DockStyle.Left; buttonPanel.Width = 120; buttonPanel.Name = "ButtonPanel";
            ItemList.Dock = DockStyle.Fill; ItemList.Name = "ItemList";
            Controls.Add(ItemList); Controls.Add(buttonPanel); Controls.Add(HeaderPanel); Controls.Add(commandStrip);
            AutoScaleDimensions = new SizeF(6F, 13F); AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(420, 360); Name = "MainForm"; StartPosition = FormStartPosition.CenterScreen;
            Text = StringResources.StringTable.GetString(115884);
            // The title keeps its own text up to LabelStart; an adopted tool's title follows it.
            LabelStart = Text.Length;
            // The adopted panel gets the room beside the button panel and below the strip and header.
            RightEdgeX = buttonPanel.Width;
            BottomEdgeY = commandStrip.Height + HeaderPanel.Height;
            Load += OnPlaceholderLoad; Shown += OnPlaceholderShown;
            FormClosing += CloseChildWindows; FormClosing += (sender, e) => SaveControlLayout();
            ResumeLayout(false); PerformLayout();
        }

        private static string Text2(int n) { return StringResources.StringTable.GetString(115900 + n); }

        /// <summary>Adds a tool button for form id formId to the panel, wired as the panel's buttons are.</summary>
        internal Button AddToolButton(int formId, string text, Point location)
        {
            Button button = new Button { Tag = formId, Text = text, Location = location, Size = new Size(110, 40), Cursor = Cursors.Hand };
            button.FlatStyle = FlatStyle.Flat; button.ContextMenuStrip = buttonMenu;
            button.MouseDown += OnButtonMouseDown; button.MouseMove += OnMouseMoveSimple; button.MouseUp += OnButtonMouseMove;
            buttonPanel.Controls.Add(button);
            return button;
        }

        /// <summary>A new, not yet shown form of the id from the launcher's table (null for an id it has not).</summary>
        private object CreateChildForm(int formId, bool fromMenu)
        {
            if (!ProcessMonitor.Utilities.AppMonitor.Forms.TryGetValue(formId, out Func<Form> create))
                return null;
            return create();
        }

        /// <summary>Embedding needs the whole window on its screen; otherwise tools open standalone (inferred).</summary>
        private bool HasSufficientSpace()
        {
            Rectangle area = Screen.FromControl(this).WorkingArea;
            return Width <= area.Width && Height <= area.Height;
        }

        /// <summary>The button positions file, beside the user's data.</summary>
        private static string GetLayoutFilePath()
        {
            return Path.Combine(AppStorage.UserDataStore.GetExecutableFolder(), "DesignerLayout.txt");
        }

        /// <summary>The layout is written: nothing is pending any more (inferred).</summary>
        private void CommitLayoutFile(string path)
        {
            HasPendingSave = !File.Exists(path);
        }
    }
}
