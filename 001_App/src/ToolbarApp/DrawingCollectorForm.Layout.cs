using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ToolbarApp
{
	// The drawing collector's layout (InitializeComponent), written from the fields and handlers its code uses:
	// the list of pending model paths, and a two-page tab control holding the two saved option boxes and the Collect and
	// Open buttons.
	internal partial class DrawingCollectorForm
	{
		private void InitializeComponent()
		{
			components = new Container();
			pendingItemsList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, HorizontalScrollbar = true };
			tabControl = new TabControl { Dock = DockStyle.Bottom, Height = 76 };
			TabPage optionsPage = new TabPage((string)text02);
			TabPage drawingsPage = new TabPage((string)text03);
			control01 = optionsPage;
			control02 = drawingsPage;
			firstOptionControl = new CheckBox { Text = (string)text04, Location = new Point(8, 12), Size = new Size(200, 20) };
			secondOptionControl = new CheckBox { Text = (string)text05, Location = new Point(216, 12), Size = new Size(200, 20) };
			optionsPage.Controls.AddRange(new Control[] { (Control)firstOptionControl, (Control)secondOptionControl });
			Button collect = new Button { Text = (string)text06, Location = new Point(8, 8), Size = new Size(120, 25) };
			collect.Click += CollectButton_Click;
			Button open = new Button { Text = (string)text07, Location = new Point(136, 8), Size = new Size(120, 25) };
			open.Click += OpenButton_Click;
			control03 = collect;
			control04 = open;
			drawingsPage.Controls.AddRange(new Control[] { collect, open });
			tabControl.TabPages.Add(optionsPage);
			tabControl.TabPages.Add(drawingsPage);
			Controls.Add(pendingItemsList);
			Controls.Add(tabControl);
			ClientSize = new Size(440, 320);
			StartPosition = FormStartPosition.CenterScreen;
			Text = (string)text01;
			Load += MainForm_Load;
			FormClosing += MainForm_FormClosing;
		}
	}
}
