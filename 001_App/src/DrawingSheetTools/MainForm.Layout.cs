using System.Drawing;
using System.Windows.Forms;

namespace DrawingSheetTools
{
    internal partial class MainForm
    {
        /// <summary>
        /// The layout (its designer code is in no file), written from the fields and handlers the form uses: a tool
        /// strip whose buttons open the related tools by id and add or remove files, the file list (drop, Delete),
        /// the add-folder link, the six saved options and the panel the shared toolbar panel is moved into.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            control1 = new ToolStrip();
            control2 = new ToolStripButton();
            control3 = new ToolStripButton();
            control4 = new ToolStripButton();
            control5 = new ToolStripButton();
            control6 = new ToolStripButton();
            control7 = new ToolStripButton();
            control8 = new ToolStripButton();
            addFilesButton = new ToolStripButton();
            removeSelectedButton = new ToolStripButton();
            addFolderLink = new LinkLabel();
            optionsPanel = new FlowLayoutPanel();
            filePanel = new Panel();
            fileListBox = new ListBox();
            presentationParent = new Panel();
            shapesTarget = new Label();
            optionControl1 = new CheckBox();
            optionControl2 = new CheckBox();
            optionControl3 = new CheckBox();
            optionControl4 = new CheckBox();
            optionControl5 = new CheckBox();
            optionControl6 = new CheckBox();
            SuspendFormLayout(this);

            object[] actions = { control2, control3, control4, control5, control6, control7, control8 };
            object[] handlers =
            {
                new System.EventHandler(OnAction18Click), new System.EventHandler(OnAction13Click),
                new System.EventHandler(OnAction16Click), new System.EventHandler(OnAction19Click),
                new System.EventHandler(OnAction46Click), new System.EventHandler(OnItemsAction47Click),
                new System.EventHandler(OnItemsAction62Click)
            };
            object[] texts = { text2, text3, text4, text5, text6, text7, text8 };
            for (int i = 0; i < actions.Length; i++)
            {
                SetToolStripItemName(actions[i], "action" + i);
                SetToolStripItemText(actions[i], texts[i]);
                SetToolStripItemImage(actions[i], GetSlddrwImage());
                AddToolStripItemClickHandler(actions[i], handlers[i]);
            }
            SetToolStripItemName(addFilesButton, "addFiles");
            SetToolStripItemText(addFilesButton, text9);
            SetToolStripItemImage(addFilesButton, GetAddFilesImage());
            AddToolStripItemClickHandler(addFilesButton, new System.EventHandler(OnAddFilesClick));
            SetToolStripItemName(removeSelectedButton, "removeSelected");
            SetToolStripItemText(removeSelectedButton, text10);
            SetToolStripItemImage(removeSelectedButton, GetRemoveSelectedImage());
            AddToolStripItemClickHandler(removeSelectedButton, new System.EventHandler(OnRemoveSelectedClick));
            AddToolStripItemRange(GetToolStripItems(control1), new ToolStripItem[]
            {
                (ToolStripItem)addFilesButton, (ToolStripItem)removeSelectedButton, (ToolStripItem)control2, (ToolStripItem)control3,
                (ToolStripItem)control4, (ToolStripItem)control5, (ToolStripItem)control6, (ToolStripItem)control7,
                (ToolStripItem)control8
            });
            SetControlName(control1, "toolStrip");
            SetControlDock(control1, DockStyle.Top);

            SetControlName(addFolderLink, "addFolder");
            SetControlText(addFolderLink, text11);
            SetControlDock(addFolderLink, DockStyle.Top);
            SetLinkLabelTabStop(addFolderLink, true);
            AddLinkClickedHandler(addFolderLink, new LinkLabelLinkClickedEventHandler(OnAddFolderLinkClicked));

            SetControlName(fileListBox, "fileListBox");
            SetControlDock(fileListBox, DockStyle.Fill);
            SetControlAllowDrop(fileListBox, true);
            SetListFormattingEnabled(fileListBox, true);
            SetListBoxItemHeight(fileListBox, 12);
            ((ListBox)fileListBox).SelectionMode = SelectionMode.MultiExtended;
            ((ListBox)fileListBox).HorizontalScrollbar = true;
            AddDragDropHandler(fileListBox, new DragEventHandler(OnListDragDrop));
            AddDragEnterHandler(fileListBox, new DragEventHandler(OnListDragEnter));
            AddKeyDownHandler(fileListBox, new KeyEventHandler(OnListKeyDown));

            object[] options = { optionControl1, optionControl2, optionControl3, optionControl4, optionControl5, optionControl6 };
            bool[] optionDefaults = { optionFlag1, optionFlag2, optionFlag3, optionFlag4, optionFlag5, optionFlag6 };
            object[] optionTexts = { text12, text13, text14, text15, text16, text17 };
            for (int i = 0; i < options.Length; i++)
            {
                SetControlName(options[i], "option" + (i + 1));
                SetControlText(options[i], optionTexts[i]);
                SetControlAutoSize(options[i], true);
                SetCheckBoxChecked(options[i], optionDefaults[i]);
                AddCheckedChangedHandler(options[i], new System.EventHandler(OnEmptyHandler));
                AddControlToCollection(GetControlControls(optionsPanel), options[i]);
            }
            SetControlName(shapesTarget, "shapesTarget");
            SetControlAutoSize(shapesTarget, true);
            AddControlToCollection(GetControlControls(optionsPanel), shapesTarget);
            SetControlName(optionsPanel, "options");
            SetControlDock(optionsPanel, DockStyle.Bottom);
            ((FlowLayoutPanel)optionsPanel).AutoSize = true;

            SetControlName(filePanel, "filePanel");
            SetControlDock(filePanel, DockStyle.Left);
            SetControlSize(filePanel, new Size(320, 400));
            AddControlToCollection(GetControlControls(filePanel), fileListBox);
            AddControlToCollection(GetControlControls(filePanel), addFolderLink);

            SetControlName(presentationParent, "presentationParent");
            SetControlDock(presentationParent, DockStyle.Fill);

            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetFormClientSize(this, new Size(820, 520));
            AddControlToCollection(GetFormControls(this), presentationParent);
            AddControlToCollection(GetFormControls(this), filePanel);
            AddControlToCollection(GetFormControls(this), optionsPanel);
            AddControlToCollection(GetFormControls(this), control1);
            SetFormKeyPreview(this, true);
            SetFormName(this, "MainForm");
            SetFormShowIcon(this, false);
            SetFormStartPosition(this, FormStartPosition.CenterScreen);
            SetControlText(this, text1);
            AddFormClosingHandler(this, new FormClosingEventHandler(OnMainFormClosing));
            AddFormLoadHandler(this, new System.EventHandler(OnMainFormLoad));
            ResumeFormLayout(this, false);
            PerformControlLayout(this);
        }
    }
}
