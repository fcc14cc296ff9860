/*
 * Shows a title and a message in a dialog form. The constructor stores both strings, and the Load
 * handler later copies them into the form caption and the message text box, then passes this form
 * to the application host with false. Almost every other member is a static helper that takes an
 * untyped object, casts it to the needed Windows Forms type, and sets one property or calls one
 * method. A wrong argument type therefore shows up as an InvalidCastException at run time, not as
 * a compile error. A static bootstrapper runs once from the static constructor, and a runtime
 * bootstrapper runs at the start of each construction.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TextDialogs
{
	internal partial class MessageDialog : System.Windows.Forms.Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MessageDialog(string title, string message)
		{
			// Bootstrapping runs first, before the string-table lookups and InitializeComponent
			// that follow.
			MessageDialog.InitializeRuntime();
			// Both fields start as empty strings. They receive the caller's values only after
			// InitializeComponent, and the Load handler reads them later.
			this.title = "";
			this.message = "";
			// Five string-table entries are fetched by numeric id before InitializeComponent runs,
			// and each is kept as an object field.
			this.resourceValue1 = MessageDialog.GetResourceObject(17192);
			this.resourceValue2 = MessageDialog.GetResourceObject(71638);
			this.resourceValue3 = MessageDialog.GetResourceObject(71690);
			this.resourceValue4 = MessageDialog.GetResourceObject(71742);
			this.resourceValue5 = MessageDialog.GetResourceObject(71770);
			this.InitializeComponent();
			// A null title or message is stored as is, and reaches the Text setters unchanged when
			// the form loads.
			this.title = title;
			this.message = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static MessageDialog()
		{
			// The runtime runs this once, before the first instance is built or any static member
			// is used.
			MessageDialog.InitializeStaticState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MessageDialog_Load(object sender, EventArgs e)
		{
			// The title goes to the form caption and the message to the text box. Casting null to
			// string succeeds, so a null value passes through.
			MessageDialog.SetControlText(this, this.title);
			MessageDialog.SetControlText(this.messageTextBox, this.message);
			// FindForm called on a Form returns that same form, so the host receives this dialog.
			MessageDialog.SetFormActive(MessageDialog.GetParentForm(this), false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose (disposing is true) and only if
			// they were created. The base call runs in both cases.
			if (disposing && this.components != null)
			{
				MessageDialog.DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			StartupHost.Bootstrapper.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(int id)
		{
			// Returns the string-table entry typed as object, and callers keep it without casting.
			return ResourceProvider.StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object control)
		{
			// Returns null when the control has no enclosing form.
			return ((Control)control).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormActive(object form, bool value)
		{
			// Forwards to the application host instead of the local SetTopMost helper below, which
			// sets Form.TopMost directly.
			ApplicationLocator.AppHost.SetTopMost(form, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MakeColor(int red, int green, int blue)
		{
			// Three components give an opaque colour with alpha 255, so 240, 240, 240 is an opaque
			// light grey. A component outside 0 to 255 throws ArgumentException.
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object button, DialogResult result)
		{
			((Button)button).DialogResult = result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object button, FlatStyle style)
		{
			((ButtonBase)button).FlatStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object control, AnchorStyles anchor)
		{
			((Control)control).Anchor = anchor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object textBox, BorderStyle style)
		{
			((TextBoxBase)textBox).BorderStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiline(object textBox, bool value)
		{
			((TextBoxBase)textBox).Multiline = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReadOnly(object textBox, bool value)
		{
			((TextBoxBase)textBox).ReadOnly = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			// Returns the live child collection, which AddControl casts back to
			// Control.ControlCollection before adding to it.
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object form, FormBorderStyle style)
		{
			((Form)form).FormBorderStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimizeBox(object form, bool value)
		{
			((Form)form).MinimizeBox = value;
		}

		/// <summary>
		/// Sets the same Name property as SetControlName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComponentName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowInTaskbar(object form, bool value)
		{
			((Form)form).ShowInTaskbar = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTopMost(object form, bool value)
		{
			((Form)form).TopMost = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// Pairs with SuspendControlLayout. Passing true also runs any pending layout at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStaticState()
		{
			StaticInitializer.Bootstrapper.Initialize();
		}

		/// <summary>
		/// Held as object and cast to string only when the Load handler passes it to
		/// SetControlText.
		/// </summary>
		private object title;

		private object message;

		private object resourceValue1;

		private object resourceValue2;

		private object resourceValue3;

		private object resourceValue4;

		private object resourceValue5;

		private object components;

		private object control1;

		private object control2;

		private object control3;

		private object control4;

		/// <summary>
		/// The Load handler writes the message here, so it must hold a Control for the cast in
		/// SetControlText to succeed.
		/// </summary>
		private object messageTextBox;
	}
}
