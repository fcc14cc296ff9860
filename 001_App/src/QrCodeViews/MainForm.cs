/*
 * Defines the main window as a Windows Forms form whose constructor builds its controls, plus one
 * click handler per button, each with the standard sender-and-arguments signature.
 */
namespace QrCodeViews
{
    using System;
    using System.Windows.Forms;

    internal partial class MainForm : Form
    {
        /// <summary>
        /// Internal, so the form can only be created from within the same assembly.
        /// </summary>
        internal MainForm()
        {
            // Controls exist only after this call returns, so code that uses them must follow it.
            this.InitializeComponent();
        }

        /// <summary>
        /// sender is the object raising the Click event and e carries its event data.
        /// </summary>
        private void widthButton_Click(object sender, EventArgs e)
        {
        }

        private void horizontalButton_Click(object sender, EventArgs e)
        {
        }

        private void replaceIntervalButton_Click(object sender, EventArgs e)
        {
        }

        private void rotationButton_Click(object sender, EventArgs e)
        {
        }

        private void keywordsButton_Click(object sender, EventArgs e)
        {
        }

        private void verticalButton_Click(object sender, EventArgs e)
        {
        }

        private void cursorButton_Click(object sender, EventArgs e)
        {
        }

        private void animationProgressButton_Click(object sender, EventArgs e)
        {
        }

        private void heightButton_Click(object sender, EventArgs e)
        {
        }

        private void delayButton_Click(object sender, EventArgs e)
        {
        }

        private void specialCharsButton_Click(object sender, EventArgs e)
        {
        }

        private void recursionButton_Click(object sender, EventArgs e)
        {
        }

        private void replaceButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses the same EventHandler signature as the other handlers.
        /// </summary>
        private void findButton_Click(object sender, EventArgs e)
        {
        }
    }
}
