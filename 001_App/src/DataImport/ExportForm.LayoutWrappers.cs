namespace DataImport
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class ExportForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object c, int d)
        {
            ((DataGridViewRow) c).Height = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object c, object d)
        {
            ((DataGridViewColumn) c).HeaderText = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object c, object d)
        {
            ((DataGridViewColumn) c).Name = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object c, int d)
        {
            ((DataGridViewColumn) c).Width = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object c, bool d)
        {
            ((RadioButton) c).Checked = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object c, bool d)
        {
            ((RadioButton) c).TabStop = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonFlatStyle(object c, FlatStyle d)
        {
            ((ButtonBase) c).FlatStyle = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureImage(object c, object d)
        {
            ((PictureBox) c).Image = (System.Drawing.Image) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureSizeMode(object c, PictureBoxSizeMode d)
        {
            ((PictureBox) c).SizeMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object c, int d)
        {
            ((PictureBox) c).TabIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object c, bool d)
        {
            ((PictureBox) c).TabStop = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d)
        {
            ((Control) c).Click += (EventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object c)
        {
            return ((ComboBox) c).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object c, object d)
        {
            ((ComboBox.ObjectCollection) c).AddRange((object[]) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object c, object d)
        {
            ((ButtonBase) c).Image = (System.Drawing.Image) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImageAlign(object c, System.Drawing.ContentAlignment d)
        {
            ((ButtonBase) c).ImageAlign = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object c, DockStyle d)
        {
            ((Control) c).Dock = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
        {
            ((ContainerControl) c).AutoScaleDimensions = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((ContainerControl) c).AutoScaleMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object c, System.Drawing.Size d)
        {
            ((Form) c).ClientSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((Control) c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyPreview(object c, bool d)
        {
            ((Form) c).KeyPreview = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainMenuStrip(object c, object d)
        {
            ((Form) c).MainMenuStrip = (MenuStrip) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object c, object d)
        {
            ((Control) c).Name = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool d)
        {
            ((Form) c).ShowIcon = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, FormStartPosition d)
        {
            ((Form) c).StartPosition = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object c, object d)
        {
            ((Control) c).Tag = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((Form) c).Load += (EventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object c, object d)
        {
            ((Form) c).FormClosing += (FormClosingEventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((Control) c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyControlLayout(object c)
        {
            ((Control) c).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialization(object c)
        {
            ((ISupportInitialize) c).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutDeferred(object c, bool d)
        {
            ((Control) c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartup2()
        {
            Bootstrap.StaticInitializer.Initialize();
        }
    }
}
