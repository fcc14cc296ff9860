using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TreeEditor {
    internal partial class MainForm : System.Windows.Forms.Form {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, Color d) {
            ((System.Windows.Forms.Control)c).BackColor = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object c, FlatStyle d) {
            ((System.Windows.Forms.ButtonBase)c).FlatStyle = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImage(object c, object d) {
            ((System.Windows.Forms.ButtonBase)c).Image = (System.Drawing.Image)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object c, ContentAlignment d) {
            ((System.Windows.Forms.ButtonBase)c).ImageAlign = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object c) {
            return ((System.Windows.Forms.ToolStripDropDownItem)c).DropDownItems;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems2(object c) {
            return ((System.Windows.Forms.ToolStripComboBox)c).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object c, object d) {
            ((System.Windows.Forms.ComboBox.ObjectCollection)c).AddRange((object[])d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object c, bool d) {
            ((System.Windows.Forms.ScrollableControl)c).AutoScroll = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachResizeHandler(object c, object d) {
            ((System.Windows.Forms.Control)c).Resize += (System.EventHandler)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHideSelection(object c, bool d) {
            ((System.Windows.Forms.TextBoxBase)c).HideSelection = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object c, bool d) {
            ((System.Windows.Forms.TextBoxBase)c).Multiline = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWordWrap(object c, bool d) {
            ((System.Windows.Forms.TextBoxBase)c).WordWrap = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object c, bool d) {
            ((System.Windows.Forms.ListControl)c).FormattingEnabled = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF d) {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d) {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, System.Drawing.Size d) {
            ((Form)c).ClientSize = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object c) {
            return ((System.Windows.Forms.Control)c).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMainMenuStrip(object c, object d) {
            ((Form)c).MainMenuStrip = (System.Windows.Forms.MenuStrip)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object c, Padding d) {
            ((System.Windows.Forms.Form)c).Margin = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object c, object d) {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d) {
            ((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object c, object d) {
            ((Form)c).FormClosing += (FormClosingEventHandler)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutPending(object c, bool d) {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformLayoutNow(object c) {
            ((System.Windows.Forms.Control)c).PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutNow(object c, bool d) {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeExternalInitializer() {
            AppLauncher.StaticInitializer.Initialize();
        }
    }
}
