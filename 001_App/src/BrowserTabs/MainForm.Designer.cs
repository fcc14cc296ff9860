// The form's layout (the first commit holds its code but not its InitializeComponent): written from the fields and
// handlers that MainForm.cs declares.
using System.Drawing;
using System.Windows.Forms;

namespace BrowserTabs
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.HeaderPanel = new Panel();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.webBrowser1 = new WebBrowser();
            this.HeaderPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            this.HeaderPanel.Dock = DockStyle.Top;
            this.HeaderPanel.Height = 30;
            this.HeaderPanel.Controls.Add(this.textBox1);
            this.HeaderPanel.Controls.Add(this.button1);
            this.textBox1.Location = new Point(4, 4);
            this.textBox1.Size = new Size(400, 21);
            this.textBox1.ReadOnly = true;
            this.button1.Location = new Point(410, 3);
            this.button1.Size = new Size(75, 23);
            this.button1.Text = text1;
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabPage1.Text = text2;
            this.tabPage1.Controls.Add(this.webBrowser1);
            this.webBrowser1.Dock = DockStyle.Fill;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.HeaderPanel);
            this.Text = text3;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.HeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
