/*
 * Settings dialog that, when its button is clicked, saves the text box's text under settingKey,
 * hands null to the model inspector's SetFilePaths and closes; closing by any route then passes
 * the form and settingKey to the settings manager. Its many one-line static helpers cast an object
 * to a control type and set one property or wire one event, so an object of the wrong type throws
 * InvalidCastException. The static constructor loads embedded resources before any helper, such as
 * LookupResource, runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LinkLauncher
{
	internal partial class MainForm : Form
	{
		protected override void Dispose(bool c)
		{
			// Managed components are released only on an explicit dispose; from a finalizer they
			// may already be gone, so they are skipped, while the base call runs in both cases.
			if (c && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(c);
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// For a form, FindForm returns the form itself, so this passes this instance along
			// with settingKey and false.
			InvokeClose(GetParentForm(this), settingKey, false);
		}

		private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The fixed number 1005 is passed to ShellHelper.WriteIntegerLine; nothing on the form
			// is read or changed.
			ShowHelpTopic(1005);
		}

		private void Button_Click(object sender, EventArgs e)
		{
			// Saving runs before CloseForm, because closing raises FormClosing and its own call to
			// the settings manager; the bool result of the save is not checked.
			RequestClose(settingKey, GetControlText(textBox), true);
			SolidWorksFeatures.ModelInspector.SetFilePaths(null);
			CloseForm(this);
		}

		static MainForm()
		{
			InitializeStaticData();
		}

		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		/// <summary>
		/// Pairs with ResumeControlLayout; layout changes made between the two calls are applied
		/// once, when layout resumes with true or on PerformControlLayout.
		/// </summary>
		internal static void SuspendControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		internal static void SetAnchor(object c, AnchorStyles d)
		{
			((Control)c).Anchor = d;
		}

		internal static void SetLocation(object c, Point d)
		{
			((Control)c).Location = d;
		}

		internal static void SetMultiline(object c, bool d)
		{
			((TextBoxBase)c).Multiline = d;
		}

		internal static object LookupResource(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		internal static void SetName(object c, object d)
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

		internal static void SetWordWrap(object c, bool d)
		{
			((TextBoxBase)c).WordWrap = d;
		}

		internal static void SetAutoSize(object c, bool d)
		{
			((Control)c).AutoSize = d;
		}

		internal static void SetText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}

		internal static void SetFont(object c, object d)
		{
			((Control)c).Font = (Font)d;
		}

		internal static void SetTabStop(object c, bool d)
		{
			((LinkLabel)c).TabStop = d;
		}

		internal static void AddLinkClicked(object c, object d)
		{
			((LinkLabel)c).LinkClicked += (LinkLabelLinkClickedEventHandler)d;
		}

		internal static void SetBackColor(object c, Color d)
		{
			((Control)c).BackColor = d;
		}

		internal static void SetDialogResult(object c, DialogResult d)
		{
			((Button)c).DialogResult = d;
		}

		internal static void SetFlatStyle(object c, FlatStyle d)
		{
			((ButtonBase)c).FlatStyle = d;
		}

		internal static void SetUseVisualStyleBackColor(object c, bool d)
		{
			((ButtonBase)c).UseVisualStyleBackColor = d;
		}

		internal static void AddClick(object c, object d)
		{
			((Control)c).Click += (EventHandler)d;
		}

		internal static void SetAutoScaleDimensions(object c, SizeF d)
		{
			((ContainerControl)c).AutoScaleDimensions = d;
		}

		internal static void SetAutoScaleMode(object c, AutoScaleMode d)
		{
			((ContainerControl)c).AutoScaleMode = d;
		}

		internal static Color GetBackgroundColor()
		{
			// Fixed color, not read from settings or resources.
			return Color.AliceBlue;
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

		internal static void SetComponentName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		internal static void SetShowIcon(object c, bool d)
		{
			((Form)c).ShowIcon = d;
		}

		internal static void AddFormClosing(object c, object d)
		{
			((Form)c).FormClosing += (FormClosingEventHandler)d;
		}

		internal static void AddLoad(object c, object d)
		{
			((Form)c).Load += (EventHandler)d;
		}

		/// <summary>
		/// A true argument lays the control out at once; false defers it until a later
		/// PerformLayout.
		/// </summary>
		internal static void ResumeControlLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		internal static void PerformControlLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		internal static object GetParentForm(object c)
		{
			return ((Control)c).FindForm();
		}

		internal static void InvokeAttach(object c, object d)
		{
			// Takes the same argument order as InvokeClose: the form first, the key second.
			SettingsPersistence.SettingsManager.ApplyWindowBounds(c, d);
		}

		internal static void InvokeClose(object c, object d, bool e)
		{
			SettingsPersistence.SettingsManager.BuildWindowStateString(c, d, e);
		}

		internal static void ShowHelpTopic(int c)
		{
			Authoring.ShellHelper.WriteIntegerLine(c);
		}

		internal static object GetControlText(object c)
		{
			// Returns the control's Text property, which for a text box is its current contents.
			return ((Control)c).Text;
		}

		internal static bool RequestClose(object c, object d, bool e)
		{
			return SettingsPersistence.SettingsManager.TrySaveSetting(c, d, e);
		}

		internal static void CloseForm(object c)
		{
			((Form)c).Close();
		}

		internal static void InitializeStaticData()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

		private object control1;

		private object control2;

		private object control3;

		private object control4;

		private object control5;

		private object control6;

		private object components;

		private object textBox;

		private object control7;

		private object control8;

		private object control9;

		private object control10;

		private object control11;

		private object control12;

		private object control13;

		/// <summary>
		/// Key shared by the save in Button_Click and the call made on FormClosing.
		/// </summary>
		private object settingKey;
	}
}
