// The host example's window: the add-in's command items (none unless it registers some), the open documents, and
// New/Open/Save As/Close. Closing the window disconnects the add-in.
using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SolidWorksHost
{
    public class HostForm : Form
    {
        private readonly AddinHost host;
        private readonly ListBox commands = new ListBox { Dock = DockStyle.Top, Height = 80 };
        private readonly ListBox documents = new ListBox { Dock = DockStyle.Fill };

        public HostForm(AddinHost host)
        {
            this.host = host;
            foreach (SwCommandItem item in host.CommandItems()) commands.Items.Add(item);
            Text = "Host: " + host.Addin.GetType().FullName;
            ClientSize = new Size(520, 360);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 72 };
            buttons.Controls.Add(MakeButton("New part", () => host.New("part.prtdot")));
            buttons.Controls.Add(MakeButton("New assembly", () => host.New("assembly.asmdot")));
            buttons.Controls.Add(MakeButton("New drawing", () => host.New("drawing.drwdot")));
            buttons.Controls.Add(MakeButton("Open...", OpenFile));
            buttons.Controls.Add(MakeButton("Save As...", SaveAsFile));
            buttons.Controls.Add(MakeButton("Close", () => { if (Selected != null) host.Close(Selected); }));
            buttons.Controls.Add(MakeButton("Resolve", () => host.Resolve(Selected)));
            Controls.Add(documents);
            Controls.Add(new Label { Text = "Documents", Dock = DockStyle.Top, Height = 18 });
            Controls.Add(commands);
            Controls.Add(new Label { Text = commands.Items.Count == 0 ? "Commands (none registered)" : "Commands", Dock = DockStyle.Top, Height = 18 });
            Controls.Add(buttons);
            commands.Click += (s, e) => { if (commands.SelectedItem is SwCommandItem item) host.App.RunCommand(item); RefreshDocuments(); };
            FormClosed += (s, e) => host.Disconnect();
            RefreshDocuments();
        }

        private SwDocument Selected => documents.SelectedItem as SwDocument ?? host.App.Active;

        private Button MakeButton(string text, Action action)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) => { action(); RefreshDocuments(); };
            return button;
        }

        private void OpenFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "SolidWorks documents|*.sldprt;*.sldasm;*.slddrw" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) host.Open(dialog.FileName);
            }
        }

        private void SaveAsFile()
        {
            SwDocument doc = Selected;
            if (doc == null) return;
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = doc.Title })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) host.SaveAs(doc, dialog.FileName);
            }
        }

        private void RefreshDocuments()
        {
            documents.Items.Clear();
            foreach (SwDocument doc in host.App.Documents) documents.Items.Add(doc);
            documents.DisplayMember = "Title";
        }
    }

    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SwHost.exe <add-in assembly>");
                return 1;
            }
            AddinHost host = new AddinHost(args[0]);
            host.Connect();
            Application.EnableVisualStyles();
            Application.Run(new HostForm(host));
            return 0;
        }
    }
}
