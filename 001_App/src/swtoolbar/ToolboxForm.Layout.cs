// Layout of the toolbox window, written from its fields and handlers (the designer file is not in the first commit):
// a navigation tree on the left (its nodes the ten captions), the content panel beside it, a top row of tool
// buttons with the menu button, and the form's own surface as the splitter between tree and panel.
using System.Drawing;
using System.Windows.Forms;

namespace SwToolbar
{
    internal partial class ToolboxForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolButton1 = new Button { Name = "toolButton1", Location = new Point(3, 3), Size = new Size(75, 26), Text = (string)nodeText1 };
            toolButton3 = new Button { Name = "toolButton3", Location = new Point(81, 3), Size = new Size(75, 26), Text = (string)nodeText2 };
            contextMenuButton = new Button { Name = "contextMenuButton", Location = new Point(159, 3), Size = new Size(75, 26), Text = (string)nodeText3 };
            leftPane = new TreeView { Name = "leftPane", Location = new Point(0, 32), Size = new Size(180, 420), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left, HideSelection = false };
            foreach (object text in new[] { nodeText4, nodeText5, nodeText6, nodeText7, nodeText8, nodeText9, nodeText10 })
                leftPane.Nodes.Add((string)text);
            leftPane.MouseDown += Tree_MouseDown;
            contentPanel = new Panel { Name = "contentPanel", Location = new Point(185, 32), Size = new Size(515, 420), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            SuspendLayout();
            ClientSize = new Size(700, 452);
            Controls.AddRange(new Control[] { toolButton1, toolButton3, contextMenuButton, leftPane, contentPanel });
            Name = "ToolboxForm";
            StartPosition = FormStartPosition.CenterScreen;
            MouseDown += Splitter_MouseDown;
            MouseMove += Splitter_MouseMove;
            MouseUp += Splitter_MouseUp;
            MouseLeave += Splitter_MouseLeave;
            Load += ToolboxForm_Load;
            FormClosing += ToolboxForm_FormClosing;
            ResumeLayout(false);
        }
    }
}
