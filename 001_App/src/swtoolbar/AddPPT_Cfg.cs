/*
 * Builds a fixed-size dialog that stays on top, shows no icon or taskbar entry and opens centered
 * on its parent. The constructor runs an environment setup call, loads a localized string into
 * titleText, then calls InitializeComponent, which applies each form property through small static
 * helpers that cast the form and set one property. titleText must be filled before
 * InitializeComponent because the title is resolved from it there.
 */
#pragma warning disable 1591

namespace swtoolbar
{
	public class AddPPT_Cfg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the localized title; passed by reference when the window text is set, so it must
		/// be assigned first.
		/// </summary>
		private string titleText;

		//Form 重写释放，以清理组件列表。
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit dispose; when called with disposing
			// false, only base cleanup runs.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// An object that does not implement IDisposable throws InvalidCastException here.
		/// </summary>
		internal static void DisposeObject(object c)
		{
			((System.IDisposable)c).Dispose();
		}

		//System.Windows.Forms.Form 的设计器所必需的
		private System.ComponentModel.IContainer components;

		//注意: 以下过程是 Windows 窗体设计器所必需的
		//可以使用 Windows 窗体设计器修改它。
		//不要使用代码编辑器修改它。
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			SuspendControlLayout(this);
			SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
			SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
			SetBackColor(this, ColorValues.DialogBackColor);
			SetClientSize(this, new System.Drawing.Size(625, 357));
			SetFormBorderStyle(this, System.Windows.Forms.FormBorderStyle.FixedSingle);
			SetMaximizeBox(this, false);
			SetMinimizeBox(this, false);
			SetControlName(this, GetLocalizedString(59228));
			SetShowIcon(this, false);
			SetShowInTaskbar(this, false);
			SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterParent);
			SetText(this, StringDecoder.Reference.Resolve(ref titleText));
			SetTopMost(this, true);
			ResumeControlLayout(this, false);
		}

		/// <summary>
		/// Suspends layout so the property changes that follow do not each trigger a relayout;
		/// ResumeControlLayout ends it.
		/// </summary>
		internal static void SuspendControlLayout(object c)
		{
			((System.Windows.Forms.Control)c).SuspendLayout();
		}

		internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
		{
			((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
		}

		internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
		{
			((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
		}

		internal static void SetBackColor(object c, System.Drawing.Color d)
		{
			((System.Windows.Forms.Control)c).BackColor = d;
		}

		internal static void SetClientSize(object c, System.Drawing.Size d)
		{
			((System.Windows.Forms.Form)c).ClientSize = d;
		}

		internal static void SetFormBorderStyle(object c, System.Windows.Forms.FormBorderStyle d)
		{
			((System.Windows.Forms.Form)c).FormBorderStyle = d;
		}

		internal static void SetMaximizeBox(object c, bool d)
		{
			((System.Windows.Forms.Form)c).MaximizeBox = d;
		}

		internal static void SetMinimizeBox(object c, bool d)
		{
			((System.Windows.Forms.Form)c).MinimizeBox = d;
		}

		/// <summary>
		/// Returns object, so SetControlName and SetText cast the result to string and throw if the
		/// resource is not a string.
		/// </summary>
		internal static object GetLocalizedString(int c)
		{
			return ResourceProvider.ResourceLoader.GetString(c);
		}

		internal static void SetControlName(object c, object d)
		{
			((System.Windows.Forms.Control)c).Name = (string)(d);
		}

		internal static void SetShowIcon(object c, bool d)
		{
			((System.Windows.Forms.Form)c).ShowIcon = d;
		}

		internal static void SetShowInTaskbar(object c, bool d)
		{
			((System.Windows.Forms.Form)c).ShowInTaskbar = d;
		}

		internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition d)
		{
			((System.Windows.Forms.Form)c).StartPosition = d;
		}

		internal static void SetText(object c, object d)
		{
			((System.Windows.Forms.Control)c).Text = (string)(d);
		}

		internal static void SetTopMost(object c, bool d)
		{
			((System.Windows.Forms.Form)c).TopMost = d;
		}

		/// <summary>
		/// Passing false resumes layout without forcing an immediate layout pass.
		/// </summary>
		internal static void ResumeControlLayout(object c, bool d)
		{
			((System.Windows.Forms.Control)c).ResumeLayout(d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AddPPT_Cfg()
		{
			InitializeEnvironment();
			// Must run before InitializeComponent, which reads this field.
			titleText = (string)(GetLocalizedString(59252));
			InitializeComponent();
		}

		internal static void InitializeEnvironment()
		{
			Startup3.StartupHelper.wyRleUtzVsyjD();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static AddPPT_Cfg()
		{
			// Runs once, before the type is first used or instantiated.
			InitializeStatics();
		}

		internal static void InitializeStatics()
		{
			Bootstrap2.StaticInitializer.Initialize();
		}
	}
}
#pragma warning restore 1591
