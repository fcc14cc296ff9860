/*
 * Defines a Windows Forms dialog whose members are held as plain objects and set up through small
 * static helpers, each of which casts the object to the Windows Forms type that owns the property.
 * Three text fields are read from a numbered string table when the form is constructed, the
 * constructor then builds the controls, and Dispose releases the component container. Any helper
 * given an object of the wrong type throws InvalidCastException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DependencyDialogs
{
    partial class DependencyForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these string-table lookups happen
        /// before InitializeComponent; each field holds whatever GetString returns for its id.
        /// </summary>
        private object resourceText1 = GetResourceString(272148);
        private object resourceText2 = GetResourceString(383596);
        private object resourceText3 = GetResourceString(383752);
        /// <summary>
        /// Container released in Dispose; it may stay null, and Dispose then skips it.
        /// </summary>
        private object components;
        internal object DependencyList;
        private object primaryControl;
        private object secondaryControl;

        /// <summary>
        /// Releases components only on an explicit dispose (disposing true), not during
        /// finalization, when other managed objects must not be touched; the base call always runs
        /// so the form's own handle and controls are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Throws InvalidCastException unless value implements IDisposable; Dispose checks for null
        /// before calling.
        /// </summary>
        internal static void DisposeObject(object value)
        {
            ((System.IDisposable)value).Dispose();
        }
        internal DependencyForm()
        {
            InitializeComponent();
        }
        internal void OnFormLoad(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Suspend layout before setting many properties and resume it afterwards, so the control
        /// lays out once instead of after every change; each suspend needs a matching resume.
        /// </summary>
        internal static void SuspendControl(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }
        /// <summary>
        /// Same cast and call as SuspendControl.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }
        /// <summary>
        /// Returns the live collection, so controls added to it become children of control.
        /// </summary>
        internal static object GetChildControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }
        /// <summary>
        /// collection must be a ControlCollection, such as one returned by GetChildControls or
        /// GetControlCollection.
        /// </summary>
        internal static void AddControl(object collection, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control);
        }
        internal static void SetDock(object control, System.Windows.Forms.DockStyle value)
        {
            ((System.Windows.Forms.Control)control).Dock = value;
        }
        internal static void SetLocation(object control, Point value)
        {
            ((System.Windows.Forms.Control)control).Location = value;
        }
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
        /// <summary>
        /// A null value sets a null name, and a value that is not a string throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetName(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Name = (string)value;
        }
        internal static void SetSize(object control, Size value)
        {
            ((System.Windows.Forms.Control)control).Size = value;
        }
        internal static void SetTabIndex(object control, int value)
        {
            ((System.Windows.Forms.Control)control).TabIndex = value;
        }
        internal static void SetAnchor(object control, System.Windows.Forms.AnchorStyles value)
        {
            ((System.Windows.Forms.Control)control).Anchor = value;
        }
        /// <summary>
        /// Accepts only TextBoxBase descendants such as TextBox or RichTextBox; any other control
        /// throws InvalidCastException.
        /// </summary>
        internal static void SetBorderStyle(object control, BorderStyle value)
        {
            ((System.Windows.Forms.TextBoxBase)control).BorderStyle = value;
        }
        internal static void SetFont(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)value;
        }
        internal static void SetMultiline(object control, bool value)
        {
            ((TextBoxBase)control).Multiline = value;
        }
        /// <summary>
        /// Narrower than SetMultiline because it needs a TextBox itself, and the scroll bars appear
        /// only when the box is multiline.
        /// </summary>
        internal static void SetScrollBars(object control, System.Windows.Forms.ScrollBars value)
        {
            ((System.Windows.Forms.TextBox)control).ScrollBars = value;
        }
        internal static void SetText(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Text = (string)value;
        }
        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }
        internal static void SetAllowDrop(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AllowDrop = value;
        }
        /// <summary>
        /// Works only on ContainerControl descendants such as forms and user controls; use it with
        /// SetAutoScaleMode so the layout scales to the current font or DPI.
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)control).AutoScaleDimensions = value;
        }
        internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)control).AutoScaleMode = value;
        }
        internal static void SetBackColor(object control, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)control).BackColor = value;
        }
        /// <summary>
        /// ClientSize excludes the title bar and borders, so the outer size of the form ends up
        /// larger than value.
        /// </summary>
        internal static void SetClientSize(object form, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)form).ClientSize = value;
        }
        internal static object GetControlCollection(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }
        internal static void SetKeyPreview(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).KeyPreview = value;
        }
        internal static void SetFormName(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Name = (string)value;
        }
        internal static void SetStartPosition(object form, System.Windows.Forms.FormStartPosition value)
        {
            ((System.Windows.Forms.Form)form).StartPosition = value;
        }
        /// <summary>
        /// handler must be an EventHandler and runs before the form is first shown; each call adds
        /// another subscription, so calling twice makes it run twice.
        /// </summary>
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (System.EventHandler)handler;
        }
        /// <summary>
        /// Passing false leaves pending layout unapplied until PerformControlLayout or a later
        /// layout pass, while true applies it at once.
        /// </summary>
        internal static void ResumeControl(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }
    }
}
