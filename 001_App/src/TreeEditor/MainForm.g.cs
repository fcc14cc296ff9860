using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TreeEditor {
    internal partial class MainForm : System.Windows.Forms.Form {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color value) {
            ((System.Windows.Forms.Control)control).BackColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle value) {
            ((System.Windows.Forms.ButtonBase)button).FlatStyle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImage(object button, object image) {
            ((System.Windows.Forms.ButtonBase)button).Image = (System.Drawing.Image)image;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object button, ContentAlignment value) {
            ((System.Windows.Forms.ButtonBase)button).ImageAlign = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object menuItem) {
            return ((System.Windows.Forms.ToolStripDropDownItem)menuItem).DropDownItems;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems2(object c) {
            return ((System.Windows.Forms.ToolStripComboBox)c).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object d) {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object c, bool value) {
            ((System.Windows.Forms.ScrollableControl)c).AutoScroll = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachResizeHandler(object control, object handler) {
            ((System.Windows.Forms.Control)control).Resize += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHideSelection(object textBox, bool value) {
            ((System.Windows.Forms.TextBoxBase)textBox).HideSelection = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object textBox, bool value) {
            ((System.Windows.Forms.TextBoxBase)textBox).Multiline = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWordWrap(object textBox, bool value) {
            ((System.Windows.Forms.TextBoxBase)textBox).WordWrap = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool value) {
            ((System.Windows.Forms.ListControl)listControl).FormattingEnabled = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF value) {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode value) {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size value) {
            ((Form)form).ClientSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control) {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMainMenuStrip(object form, object value) {
            ((Form)form).MainMenuStrip = (System.Windows.Forms.MenuStrip)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object form, Padding value) {
            ((System.Windows.Forms.Form)form).Margin = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name) {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler) {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler) {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutPending(object control, bool d) {
            ((System.Windows.Forms.Control)control).ResumeLayout(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformLayoutNow(object control) {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutNow(object control, bool d) {
            ((System.Windows.Forms.Control)control).ResumeLayout(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeExternalInitializer() {
            AppLauncher.StaticInitializer.Initialize();
        }
    }
}
