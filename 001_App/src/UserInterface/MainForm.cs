using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserInterface
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Runs once before the first MainForm is created, so embedded resources are ready before
		/// any string lookup.
		/// </summary>
		static MainForm()
		{
			InitializeStatics();
		}

		internal MainForm()
		{
			this.InitializeComponent();
		}

		private void MainForm_Load(object c, EventArgs d)
		{
		}

		/// <summary>
		/// The components container is disposed only on an explicit Dispose call (c true) and only
		/// if it was created; finalizer-driven calls skip it and go straight to the base class.
		/// </summary>
		protected override void Dispose(bool c)
		{
			if (c && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(c);
		}

		/// <summary>
		/// Layout is suspended before the labels are configured and resumed only after both are
		/// added and the form's properties are set, so layout runs once at the end instead of after
		/// every property change.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			SuspendControlLayout(this);
			SetAutoSize(this.label1, true);
			SetLocation(this.label1, new Point(29, 33));
			SetControlIdentifier(this.label1, GetString(6796));
			SetSize(this.label1, new Size(41, 12));
			SetTabIndex(this.label1, 0);
			SetText(this.label1, GetString(6796));
			SetAutoSize(this.label2, true);
			SetLocation(this.label2, new Point(29, 68));
			SetControlIdentifier(this.label2, GetString(4674));
			SetSize(this.label2, new Size(41, 12));
			SetTabIndex(this.label2, 1);
			SetText(this.label2, GetString(4674));
			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetBackColor(this, MakeColor(240, 249, 255));
			SetClientSize(this, new Size(584, 227));
			AddControl(GetControls(this), this.label2);
			AddControl(GetControls(this), this.label1);
			SetMaximizeBox(this, false);
			SetControlName(this, GetString(117004));
			SetShowIcon(this, false);
			SetText(this, GetString(117038));
			AddLoadHandler(this, new EventHandler(this.MainForm_Load));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}

		/// <summary>
		/// Every helper below casts its object argument to the expected control type, so passing
		/// the wrong type fails with InvalidCastException at run time.
		/// </summary>
		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		internal static void SuspendControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		internal static void SetAutoSize(object c, bool d)
		{
			((Control)c).AutoSize = d;
		}

		internal static void SetLocation(object c, Point d)
		{
			((Control)c).Location = d;
		}

		internal static object GetString(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		internal static void SetControlIdentifier(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		internal static void SetSize(object c, Size d)
		{
			((Control)c).Size = d;
		}

		internal static void SetTabIndex(object c, int d)
		{
			((Control)c).TabIndex = d;
		}

		internal static void SetText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}

		internal static void SetAutoScaleDimensions(object c, SizeF d)
		{
			((ContainerControl)c).AutoScaleDimensions = d;
		}

		internal static void SetAutoScaleMode(object c, AutoScaleMode d)
		{
			((ContainerControl)c).AutoScaleMode = d;
		}

		/// <summary>
		/// Builds an opaque colour from red, green and blue, each 0 to 255; for example, 240, 249,
		/// 255 gives the light blue background.
		/// </summary>
		internal static Color MakeColor(int c, int d, int e)
		{
			return Color.FromArgb(c, d, e);
		}

		internal static void SetBackColor(object c, Color d)
		{
			((Control)c).BackColor = d;
		}

		internal static void SetClientSize(object c, Size d)
		{
			((Form)c).ClientSize = d;
		}

		internal static object GetControls(object c)
		{
			return ((Control)c).Controls;
		}

		internal static void AddControl(object c, object d)
		{
			((Control.ControlCollection)c).Add((Control)d);
		}

		internal static void SetMaximizeBox(object c, bool d)
		{
			((Form)c).MaximizeBox = d;
		}

		internal static void SetControlName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		internal static void SetShowIcon(object c, bool d)
		{
			((Form)c).ShowIcon = d;
		}

		internal static void AddLoadHandler(object c, object d)
		{
			((Form)c).Load += (EventHandler)d;
		}

		internal static void ResumeControlLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		internal static void PerformControlLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		internal static void InitializeStatics()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

		private object components;

		private object label2;

		private object label1;
	}
}
