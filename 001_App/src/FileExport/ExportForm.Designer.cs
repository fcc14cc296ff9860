// The layout of ExportForm (its InitializeComponent, not in the first
// commit), written from the fields and handlers the form's code uses.
using System.Drawing;
using System.Windows.Forms;

namespace FileExport {
    internal partial class ExportForm {
        private void InitializeComponent() {
            Label infoLabel = new Label();
            LinkLabel downloadLink = new LinkLabel();
            Button closeButton = new Button();
            element1 = infoLabel;
            element2 = downloadLink;
            element3 = closeButton;
            SuspendLayout();
            infoLabel.Location = new Point(12, 12);
            infoLabel.Name = "infoLabel";
            infoLabel.Size = new Size(360, 60);
            infoLabel.Text = (string)resourceText1;
            downloadLink.AutoSize = true;
            downloadLink.Location = new Point(12, 84);
            downloadLink.Name = "downloadLink";
            downloadLink.Text = (string)resourceText2;
            downloadLink.LinkClicked += DownloadLink_LinkClicked;
            closeButton.Location = new Point(297, 110);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(75, 25);
            closeButton.Text = (string)resourceText3;
            closeButton.Click += CloseButton_Click;
            ClientSize = new Size(384, 147);
            Controls.Add(infoLabel);
            Controls.Add(downloadLink);
            Controls.Add(closeButton);
            Name = "ExportForm";
            Text = (string)resourceText4;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
