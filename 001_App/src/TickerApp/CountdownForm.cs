/*
 * Shows a dialog with a caption, a message and a label that counts down whole seconds, and closes
 * it when the count runs out or its button is clicked. The constructor builds the controls, then
 * sets the texts and the starting count. Load starts the timer, each Tick lowers the count and
 * redraws the label, and FormClosing stops the timer. secondsLeft is the state shared between the
 * constructor and the tick handler. Property changes go through small static helpers that cast
 * their object argument to the control type each one needs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace TickerApp {
    internal partial class CountdownForm : Form {
        /// <summary>
        /// The control fields are typed as object, so a field holding the wrong type fails only
        /// when a helper casts it, with an InvalidCastException.
        /// </summary>
        int secondsLeft; object textResourceA, textResourceB, components, closeButton, messageBox, countdownTimer, countdownLabel;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CountdownForm(string caption, string message, int seconds) {
            // This starting value of 5 is replaced by the seconds argument further down. No tick
            // can see it, because the timer starts only on Load.
            secondsLeft = 5;
            textResourceA = LookupResource(229356);
            textResourceB = LookupResource(347948);
            InitializeComponent();
            ArrangeControls();
            // The caption goes into the form's own Text property, which is the window title.
            SetText(this, caption);
            SetText(messageBox, message);
            secondsLeft = seconds;
            // The label shows the count followed by a looked-up suffix. For example, seconds = 3
            // gives "3" followed by that suffix.
            SetText(countdownLabel, ConcatStrings(secondsLeft.ToString(), LookupResource(304902)));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CountdownForm_Load(object sender, EventArgs e) {
            // The countdown starts when the form loads, not when it is constructed, so time spent
            // before showing the form is not counted.
            StartTimer(countdownTimer);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CountdownForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Both ways of closing, the button and the final tick, pass through here, so stopping
            // the timer ends further Tick events once closing begins.
            StopTimer(countdownTimer);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CountdownTimer_Tick(object sender, EventArgs e) {
            // Tracing seconds = 3: the ticks take the count to 2, then 1, then 0, and the close
            // happens on the third tick.
            secondsLeft--;
            SetText(countdownLabel, ConcatStrings(secondsLeft.ToString(), LookupResource(304902)));
            // Refresh repaints the label at once instead of waiting for the next normal paint.
            RefreshControl(countdownLabel);
            // Testing <= rather than == also closes the form when the start value is zero or
            // negative. For example, 0 becomes -1 on the first tick and the form closes.
            if (secondsLeft <= 0)
                CloseForm(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseButton_Click(object sender, EventArgs e) {
            // The click closes the form at once, whatever count remains. FormClosing then stops
            // the timer.
            CloseForm(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            // components is disposed only on the explicit disposing path, and only when it was
            // created.
            if (disposing && components != null)
                DisposeComponent(components);
            base.Dispose(disposing);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CountdownForm() {
            // A static constructor runs once per type, before the first instance is created or any
            // static member is used. The loader is therefore initialized before any string lookup.
            RunStaticInit();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupResource(int c) {
            // The entry is returned as object, and callers cast it to string when they set text or
            // concatenate.
            return StringResources.StringTable.GetString(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object c, object d) {
            ((Control)c).Text = (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d) {
            // In C#, a null operand concatenates as an empty string, but a non-string argument
            // throws at the cast.
            return (string)c + (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartTimer(object c) {
            ((Timer)c).Start();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopTimer(object c) {
            ((Timer)c).Stop();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object c) {
            ((Control)c).Refresh();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object c) {
            ((Form)c).Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object c) {
            ((IDisposable)c).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c) {
            ((Control)c).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, AnchorStyles d) {
            ((Control)c).Anchor = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, Color d) {
            ((Control)c).BackColor = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object c, DialogResult d) {
            ((Button)c).DialogResult = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object c, FlatStyle d) {
            ((ButtonBase)c).FlatStyle = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point d) {
            ((Control)c).Location = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d) {
            ((Control)c).Name = (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, Size d) {
            ((Control)c).Size = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d) {
            ((Control)c).TabIndex = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d) {
            ((ButtonBase)c).UseVisualStyleBackColor = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d) {
            ((Control)c).Click += (EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object c, BorderStyle d) {
            ((TextBoxBase)c).BorderStyle = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object c, object d) {
            ((Control)c).Font = (Font)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object c, bool d) {
            ((TextBoxBase)c).Multiline = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object c, bool d) {
            ((TextBoxBase)c).ReadOnly = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerEnabled(object c, bool d) {
            ((Timer)c).Enabled = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerInterval(object c, int d) {
            ((Timer)c).Interval = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTickHandler(object c, object d) {
            ((Timer)c).Tick += (EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d) {
            ((Control)c).AutoSize = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color RedColor() {
            return Color.Red;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object c, Color d) {
            ((Control)c).ForeColor = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF d) {
            ((ContainerControl)c).AutoScaleDimensions = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d) {
            ((ContainerControl)c).AutoScaleMode = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, Size d) {
            ((Form)c).ClientSize = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c) {
            // The collection is returned as object so that AddControl can take it back and cast it
            // to Control.ControlCollection.
            return ((Control)c).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d) {
            ((Control.ControlCollection)c).Add((Control)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object c, FormBorderStyle d) {
            ((Form)c).FormBorderStyle = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object c, bool d) {
            ((Form)c).MaximizeBox = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object c, bool d) {
            ((Form)c).MinimizeBox = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object c, object d) {
            ((Control)c).Name = (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool d) {
            ((Form)c).ShowIcon = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object c, bool d) {
            ((Form)c).ShowInTaskbar = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, FormStartPosition d) {
            ((Form)c).StartPosition = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTopMost(object c, bool d) {
            ((Form)c).TopMost = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d) {
            ((Form)c).Load += (EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object c, object d) {
            ((Form)c).FormClosing += (FormClosingEventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d) {
            ((Control)c).ResumeLayout(d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c) {
            ((Control)c).PerformLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticInit() {
            // This runs the loader's one-time setup. The static constructor calls it.
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
