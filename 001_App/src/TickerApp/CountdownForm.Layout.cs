using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TickerApp
{
    // The form's layout code (absent from the folder), written from the helpers and fields CountdownForm.cs holds:
    // a read-only message box, a red countdown label, a close button and a one-second timer.
    internal partial class CountdownForm
    {
        private void InitializeComponent() {
            components = new Container();
            messageBox = new TextBox();
            countdownLabel = new Label();
            closeButton = new Button();
            countdownTimer = new Timer((IContainer)components);
            SuspendControlLayout(this);
            SetMultiline(messageBox, true);
            SetReadOnly(messageBox, true);
            SetBorderStyle(messageBox, BorderStyle.None);
            SetBackColor(messageBox, SystemColors.Control);
            SetControlName(messageBox, "messageBox");
            SetTabIndex(messageBox, 2);
            SetAutoSize(countdownLabel, true);
            SetForeColor(countdownLabel, RedColor());
            SetControlName(countdownLabel, "countdownLabel");
            SetDialogResult(closeButton, DialogResult.OK);
            SetControlName(closeButton, "closeButton");
            SetText(closeButton, "OK");
            SetTabIndex(closeButton, 0);
            SetUseVisualStyleBackColor(closeButton, true);
            AddClickHandler(closeButton, new EventHandler(CloseButton_Click));
            SetTimerInterval(countdownTimer, 1000);
            AddTickHandler(countdownTimer, new EventHandler(CountdownTimer_Tick));
            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(360, 150));
            AddControl(GetControls(this), closeButton);
            AddControl(GetControls(this), countdownLabel);
            AddControl(GetControls(this), messageBox);
            SetFormBorderStyle(this, FormBorderStyle.FixedDialog);
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetName(this, "CountdownForm");
            SetShowIcon(this, false);
            SetShowInTaskbar(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetTopMost(this, true);
            AddLoadHandler(this, new EventHandler(CountdownForm_Load));
            AddFormClosingHandler(this, new FormClosingEventHandler(CountdownForm_FormClosing));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        // Places the controls in the client area: message on top, count and button along the bottom edge.
        private void ArrangeControls() {
            Size client = ClientSize;
            SetLocation(messageBox, new Point(12, 12));
            SetSize(messageBox, new Size(client.Width - 24, client.Height - 60));
            SetAnchor(messageBox, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(countdownLabel, new Point(12, client.Height - 30));
            SetAnchor(countdownLabel, AnchorStyles.Bottom | AnchorStyles.Left);
            SetSize(closeButton, new Size(75, 23));
            SetLocation(closeButton, new Point(client.Width - 87, client.Height - 35));
            SetAnchor(closeButton, AnchorStyles.Bottom | AnchorStyles.Right);
        }
    }
}
