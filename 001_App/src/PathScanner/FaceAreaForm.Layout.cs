namespace PathScanner
{
    using System.Windows.Forms;

    // The form's layout (absent from the first commit), written from what its own code uses: button1 and the closing handler.
    internal partial class FaceAreaForm
    {
        private Button button1;

        public FaceAreaForm()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new Button();
            base.SuspendLayout();
            this.button1.Location = new System.Drawing.Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.Text = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            base.ClientSize = new System.Drawing.Size(200, 50);
            base.Controls.Add(this.button1);
            base.Name = "FaceAreaForm";
            base.FormClosing += new FormClosingEventHandler(this.FaceAreaForm_FormClosing);
            base.ResumeLayout(false);
        }
    }
}
