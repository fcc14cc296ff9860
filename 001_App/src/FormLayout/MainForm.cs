/*
 * Builds a Windows Forms window whose controls are configured through small static helpers that
 * take object, cast it to the needed control type and set one property or make one call. Three
 * controls come from a numeric resource lookup during field initialisation, and the constructor
 * then lays them out. Layout work is meant to be bracketed: suspend layout on a control, add
 * children and set properties, then resume or perform layout. Every helper fails with
 * InvalidCastException when handed an object of the wrong type, so the type a helper casts to is
 * its precondition.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Policy;
using System.Security;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec.Data;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.ExceptionHandler;
using ThoughtWorks.QRCode.Codec.Util;
using Microsoft.CSharp;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.Logging;
using Microsoft.VisualBasic.MyServices;
using Microsoft.VisualBasic.MyServices.Internal;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using System.Timers;
using System.Net.Mime;
using System.Security.Cryptography;
using iTextSharp.text.pdf;
using Xceed.Words.NET;
using Xceed.Document.NET;
using Size = System.Drawing.Size;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using System.CodeDom.Compiler;
using Image = System.Drawing.Image;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Attribute = SolidWorks.Interop.sldworks.Attribute;

namespace FormLayout
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// The field initializers read these three by numeric id before the constructor body runs;
		/// InitializeComponent then puts the controls in their place. They are typed as object, so
		/// every helper below casts them, and a wrong type surfaces as an InvalidCastException at
		/// that helper.
		/// </summary>
		private object tableLayoutPanel1 = GetResourceObject(111630);
		private object richTextBox1 = GetResourceObject(111698);
		private object panel1 = GetResourceObject(111854);

		//Required by the Windows Form Designer
		private object components;

		internal object HostControl;
		private object stateValue;
		private object extraValue;

		//Form overrides dispose to clean up the component list.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose (disposing is true) and only
			// when the field was set; whatever is stored there must implement IDisposable.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			// The base call runs in every case, so the form's own handle and child controls are
			// released even when components is null.
			base.Dispose(disposing);
		}

		/// <summary>
		/// The field initializers above have already run here; InitializeComponent creates the
		/// controls and lays them out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MainForm() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The signature matches EventHandler, so the method can be passed to AddLoadHandler; its
		/// body is empty, so loading the form adds no extra work.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OnFormLoad(object sender, global::System.EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object target)
		{
			((global::System.IDisposable)target).Dispose();
		}

		/// <summary>
		/// SuspendControlLayout and SuspendContainerLayout behave identically; WinForms counts
		/// suspensions, so each one must be matched by a resume call or the control never lays
		/// itself out again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((global::System.Windows.Forms.Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendContainerLayout(object control)
		{
			((global::System.Windows.Forms.Control)control).SuspendLayout();
		}

		/// <summary>
		/// GetControls and GetChildControls are identical and return the ControlCollection typed as
		/// object, ready to pass to AddControlTo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((global::System.Windows.Forms.Control)control).Controls;
		}

		/// <summary>
		/// The collection must be a ControlCollection, e.g. from GetControls; adding makes the
		/// control a child of that collection's owner and removes it from any previous parent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlTo(object collection, object control)
		{
			((global::System.Windows.Forms.Control.ControlCollection)collection).Add((global::System.Windows.Forms.Control)control);
		}

		/// <summary>
		/// With any Dock value other than None, the parent's layout overrides the control's
		/// Location and Size on the next layout pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object control, global::System.Windows.Forms.DockStyle value)
		{
			((global::System.Windows.Forms.Control)control).Dock = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, global::System.Drawing.Point value)
		{
			((global::System.Windows.Forms.Control)control).Location = value;
		}

		/// <summary>
		/// Static so the field initialisers can call it before the constructor runs; it returns
		/// whatever ResourceLookup.GetObject gives for the id, unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(int resourceId)
		{
			return global::Resources.ResourceLookup.GetObject(resourceId);
		}

		/// <summary>
		/// SetControlName and SetFormName are identical; a null value passes the string cast, while
		/// any non-string throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object value)
		{
			((global::System.Windows.Forms.Control)control).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, global::System.Drawing.Size value)
		{
			((global::System.Windows.Forms.Control)control).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int value)
		{
			((global::System.Windows.Forms.Control)control).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object control, global::System.Windows.Forms.AnchorStyles value)
		{
			((global::System.Windows.Forms.Control)control).Anchor = value;
		}

		/// <summary>
		/// Needs a TextBoxBase, such as a TextBox or RichTextBox; SetMultiline has the same
		/// requirement.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object control, global::System.Windows.Forms.BorderStyle value)
		{
			((global::System.Windows.Forms.TextBoxBase)control).BorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object control, object value)
		{
			((global::System.Windows.Forms.Control)control).Font = (global::System.Drawing.Font)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiline(object control, bool value)
		{
			((global::System.Windows.Forms.TextBoxBase)control).Multiline = value;
		}

		/// <summary>
		/// Needs a TextBox specifically; a RichTextBox derives from TextBoxBase and not TextBox, so
		/// this cast throws for one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBars(object control, global::System.Windows.Forms.ScrollBars value)
		{
			((global::System.Windows.Forms.TextBox)control).ScrollBars = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object control, object value)
		{
			((global::System.Windows.Forms.Control)control).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((global::System.Windows.Forms.Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object control, bool value)
		{
			((global::System.Windows.Forms.Control)control).AllowDrop = value;
		}

		/// <summary>
		/// These two need a ContainerControl such as a Form; together they set the baseline that
		/// WinForms uses to scale child controls at run time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object control, global::System.Drawing.SizeF value)
		{
			((global::System.Windows.Forms.ContainerControl)control).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object control, global::System.Windows.Forms.AutoScaleMode value)
		{
			((global::System.Windows.Forms.ContainerControl)control).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, global::System.Drawing.Color value)
		{
			((global::System.Windows.Forms.Control)control).BackColor = value;
		}

		/// <summary>
		/// ClientSize excludes the border and title bar, so the outer Size of the window ends up
		/// larger than this value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, global::System.Drawing.Size value)
		{
			((global::System.Windows.Forms.Form)form).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object control)
		{
			return ((global::System.Windows.Forms.Control)control).Controls;
		}

		/// <summary>
		/// With KeyPreview true, the form receives key events before the control that has focus.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyPreview(object form, bool value)
		{
			((global::System.Windows.Forms.Form)form).KeyPreview = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object control, object value)
		{
			((global::System.Windows.Forms.Control)control).Name = (string)value;
		}

		/// <summary>
		/// StartPosition is read when the form is first shown, so it must be set before Show or
		/// ShowDialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, global::System.Windows.Forms.FormStartPosition value)
		{
			((global::System.Windows.Forms.Form)form).StartPosition = value;
		}

		/// <summary>
		/// The handler must be an EventHandler delegate; each call adds another subscription, so
		/// adding the same handler twice runs it twice per load.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object form, object handler)
		{
			((global::System.Windows.Forms.Form)form).Load += (global::System.EventHandler)handler;
		}

		/// <summary>
		/// With performLayout false the pending layout is deferred, which lets child controls be
		/// resumed first and the parent then laid out once through PerformControlLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((global::System.Windows.Forms.Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((global::System.Windows.Forms.Control)control).PerformLayout();
		}

		/// <summary>
		/// Identical to ResumeControlLayout; it exists to pair with SuspendContainerLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeContainerLayout(object control, bool performLayout)
		{
			((global::System.Windows.Forms.Control)control).ResumeLayout(performLayout);
		}
	}
}
