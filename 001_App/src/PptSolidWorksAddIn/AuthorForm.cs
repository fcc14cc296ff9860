/*
 * A Windows Forms dialog for a SolidWorks add-in that collects a custom-property name and value
 * and writes them to models, configurations or features. Both constructors fill fields in the same
 * order: resource strings looked up by numeric id, flags from SettingsStore2, and product details
 * from AppContext. They then build the controls, call LoadOptions, and hand the eleven controls
 * from GetSettingControls and the settings section to SettingsManager. Closing the form hands the
 * same controls back to SettingsManager. The value control opens a borderless tree popup beneath
 * itself. Most remaining members are one-line static wrappers that cast an object argument to a
 * concrete type, so a wrong type throws InvalidCastException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace PptSolidWorksAddIn
{
	internal partial class AuthorForm : Form
	{
		/// <summary>
		/// Disposes the components container only when called from Dispose() (disposing is true)
		/// and the container exists. The base Form is then disposed on every path, including
		/// finalizer calls where disposing is false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the form with no grid attached, so dataGrid stays null for instances made this
		/// way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AuthorForm()
		{
			// Runs before any field is assigned; both constructors start with this call.
			InitializeRuntime();
			// Each text field holds the object returned by ResourceLookup for a fixed id. The
			// fields are typed object, so code reading them must cast to string.
			this.textKey01 = GetResourceString(376642);
			this.textKey02 = GetResourceString(376734);
			this.textKey03 = GetResourceString(376802);
			this.textKey04 = GetResourceString(336606);
			this.textKey05 = GetResourceString(376894);
			this.textKey06 = GetResourceString(335854);
			this.textKey07 = GetResourceString(124676);
			this.textKey08 = GetResourceString(364470);
			this.textKey09 = GetResourceString(335614);
			this.textKey10 = GetResourceString(335666);
			this.textKey11 = GetResourceString(377010);
			this.textKey12 = GetResourceString(377190);
			this.textKey13 = GetResourceString(377258);
			this.textKey14 = GetResourceString(377350);
			this.textKey15 = GetResourceString(377442);
			this.textKey16 = GetResourceString(377574);
			this.textKey17 = GetResourceString(377706);
			this.textKey18 = GetResourceString(377774);
			this.textKey19 = GetResourceString(377890);
			this.textKey20 = GetResourceString(378006);
			this.textKey21 = GetResourceString(378098);
			this.textKey22 = GetResourceString(378166);
			this.textKey23 = GetResourceString(378218);
			this.textKey24 = GetResourceString(343974);
			this.textKey25 = GetResourceString(378286);
			this.textKey26 = GetResourceString(31294);
			this.textKey27 = GetResourceString(31322);
			this.textKey28 = GetResourceString(378786);
			this.textKey29 = GetResourceString(378878);
			this.textKey30 = GetResourceString(378970);
			this.textKey31 = GetResourceString(379022);
			this.textKey32 = GetResourceString(379074);
			this.textKey33 = GetResourceString(379254);
			this.textKey34 = GetResourceString(126084);
			// Section key shared by CompareItems at the end of construction and CheckFormState on
			// closing; both calls must use the same key to refer to the same stored settings.
			this.settingsSection = GetResourceString(379642);
			// Starts at 1 in both constructors.
			this.stepValue = 1;
			this.textKey35 = GetResourceString(31776);
			this.textKey36 = GetResourceString(31790);
			this.textKey37 = GetResourceString(31804);
			this.textKey38 = GetResourceString(31818);
			this.textKey39 = GetResourceString(31832);
			this.textKey40 = GetResourceString(31846);
			this.textKey41 = GetResourceString(31860);
			this.textKey42 = GetResourceString(31874);
			// These flags are captured twice: once here as text (bool.ToString gives "True" or
			// "False") and again below as bool. Each getter reads SettingsStore2 again on every
			// call; nothing is cached between the two reads.
			this.checkedFlagAText = GetCheckedFlagA().ToString();
			this.checkedFlagBText = GetCheckedFlagB().ToString();
			this.afterUpdateText = GetAfterUpdateFlag().ToString();
			// Stored as returned by the settings store, without a cast.
			this.documentObject = GetDocumentObject();
			this.enabledFlagText = GetEnabledFlag().ToString();
			this.autoAddAuthorName = GetAutoAddAuthorName();
			this.autoAddAuthorValue = GetAutoAddAuthorValue();
			this.promptFlagText = GetPromptFlag().ToString();
			this.hasLinkFlagText = GetHasLinkFlag().ToString();
			this.selectionFlagText = GetSelectionFlag().ToString();
			this.visibleFlagText = GetVisibleFlag().ToString();
			this.checkedFlagA = GetCheckedFlagA();
			this.checkedFlagB = GetCheckedFlagB();
			this.afterUpdate = GetAfterUpdateFlag();
			this.readOnlyFlag = GetReadOnlyFlag();
			this.enabledFlag = GetEnabledFlag();
			this.committedFlag = GetCommittedFlag();
			this.savedFlag = GetSavedFlag();
			this.promptFlag = GetPromptFlag();
			this.hasLinkFlag = GetHasLinkFlag();
			this.selectionFlag = GetSelectionFlag();
			this.visibleFlag = GetVisibleFlag();
			// Product name and code are stored as returned; the version is converted to its string
			// form.
			this.contextObject1 = AppContextLib.AppContext.ProductName;
			this.contextObject2 = AppContextLib.AppContext.ProductCode;
			this.contextText = AppContextLib.AppContext.ProductVersion.ToString();
			// The page count is stored only as text.
			this.pageCountText = GetPageCount().ToString();
			// Fixed integers, identical in both constructors; 20 is assigned to two of them.
			this.layoutValue01 = 10;
			this.layoutValue02 = 20;
			this.layoutValue03 = 11;
			this.layoutValue04 = 12;
			this.layoutValue05 = 13;
			this.layoutValue06 = 20;
			this.layoutValue07 = 30;
			this.layoutValue08 = 31;
			this.layoutValue09 = 50;
			this.layoutValue10 = 60;
			this.layoutValue11 = 70;
			// Every form instance gets its own helper object.
			this.solidWorksHelpers = new SheetMetalTools.SheetMetalHelper();
			// These three strings start empty rather than null, so length and IndexOf calls on
			// them do not throw before the user enters anything.
			this.selectedText = "";
			this.currentText = "";
			this.propertyName = "";
			// Starts true, so ApplyAuthorProperty builds linked-value text unless this flag is
			// cleared first.
			this.useLinkedValue = true;
			// Must come before GetSettingControls, which reads the control fields and would
			// otherwise put nulls into its array.
			InitializeFormComponents(this);
			this.LoadOptions();
			// isLoading is true only while the settings comparison runs. It is reset to false as
			// soon as construction ends.
			this.isLoading = true;
			// The count returned by SettingsManager is discarded.
			CompareItems(this.GetSettingControls(), this.settingsSection);
			this.isLoading = false;
		}

		/// <summary>
		/// Same sequence as the parameterless constructor, but it also keeps the caller's grid. The
		/// ref parameter is only read, never reassigned, so the caller's variable is left
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AuthorForm(ref DataGridView grid)
		{
			InitializeRuntime();
			this.textKey01 = GetResourceString(376642);
			this.textKey02 = GetResourceString(376734);
			this.textKey03 = GetResourceString(376802);
			this.textKey04 = GetResourceString(336606);
			this.textKey05 = GetResourceString(376894);
			this.textKey06 = GetResourceString(335854);
			this.textKey07 = GetResourceString(124676);
			this.textKey08 = GetResourceString(364470);
			this.textKey09 = GetResourceString(335614);
			this.textKey10 = GetResourceString(335666);
			this.textKey11 = GetResourceString(377010);
			this.textKey12 = GetResourceString(377190);
			this.textKey13 = GetResourceString(377258);
			this.textKey14 = GetResourceString(377350);
			this.textKey15 = GetResourceString(377442);
			this.textKey16 = GetResourceString(377574);
			this.textKey17 = GetResourceString(377706);
			this.textKey18 = GetResourceString(377774);
			this.textKey19 = GetResourceString(377890);
			this.textKey20 = GetResourceString(378006);
			this.textKey21 = GetResourceString(378098);
			this.textKey22 = GetResourceString(378166);
			this.textKey23 = GetResourceString(378218);
			this.textKey24 = GetResourceString(343974);
			this.textKey25 = GetResourceString(378286);
			this.textKey26 = GetResourceString(31294);
			this.textKey27 = GetResourceString(31322);
			this.textKey28 = GetResourceString(378786);
			this.textKey29 = GetResourceString(378878);
			this.textKey30 = GetResourceString(378970);
			this.textKey31 = GetResourceString(379022);
			this.textKey32 = GetResourceString(379074);
			this.textKey33 = GetResourceString(379254);
			this.textKey34 = GetResourceString(126084);
			this.settingsSection = GetResourceString(379642);
			this.stepValue = 1;
			this.textKey35 = GetResourceString(31776);
			this.textKey36 = GetResourceString(31790);
			this.textKey37 = GetResourceString(31804);
			this.textKey38 = GetResourceString(31818);
			this.textKey39 = GetResourceString(31832);
			this.textKey40 = GetResourceString(31846);
			this.textKey41 = GetResourceString(31860);
			this.textKey42 = GetResourceString(31874);
			this.checkedFlagAText = GetCheckedFlagA().ToString();
			this.checkedFlagBText = GetCheckedFlagB().ToString();
			this.afterUpdateText = GetAfterUpdateFlag().ToString();
			this.documentObject = GetDocumentObject();
			this.enabledFlagText = GetEnabledFlag().ToString();
			this.autoAddAuthorName = GetAutoAddAuthorName();
			this.autoAddAuthorValue = GetAutoAddAuthorValue();
			this.promptFlagText = GetPromptFlag().ToString();
			this.hasLinkFlagText = GetHasLinkFlag().ToString();
			this.selectionFlagText = GetSelectionFlag().ToString();
			this.visibleFlagText = GetVisibleFlag().ToString();
			this.checkedFlagA = GetCheckedFlagA();
			this.checkedFlagB = GetCheckedFlagB();
			this.afterUpdate = GetAfterUpdateFlag();
			this.readOnlyFlag = GetReadOnlyFlag();
			this.enabledFlag = GetEnabledFlag();
			this.committedFlag = GetCommittedFlag();
			this.savedFlag = GetSavedFlag();
			this.promptFlag = GetPromptFlag();
			this.hasLinkFlag = GetHasLinkFlag();
			this.selectionFlag = GetSelectionFlag();
			this.visibleFlag = GetVisibleFlag();
			this.contextObject1 = AppContextLib.AppContext.ProductName;
			this.contextObject2 = AppContextLib.AppContext.ProductCode;
			this.contextText = AppContextLib.AppContext.ProductVersion.ToString();
			this.pageCountText = GetPageCount().ToString();
			this.layoutValue01 = 10;
			this.layoutValue02 = 20;
			this.layoutValue03 = 11;
			this.layoutValue04 = 12;
			this.layoutValue05 = 13;
			this.layoutValue06 = 20;
			this.layoutValue07 = 30;
			this.layoutValue08 = 31;
			this.layoutValue09 = 50;
			this.layoutValue10 = 60;
			this.layoutValue11 = 70;
			this.solidWorksHelpers = new SheetMetalTools.SheetMetalHelper();
			this.selectedText = "";
			this.currentText = "";
			this.propertyName = "";
			this.useLinkedValue = true;
			InitializeFormComponents(this);
			this.LoadOptions();
			this.isLoading = true;
			CompareItems(this.GetSettingControls(), this.settingsSection);
			// The grid is stored after the settings pass, so dataGrid is still null while
			// CompareItems runs.
			this.dataGrid = grid;
			this.isLoading = false;
		}

		/// <summary>
		/// First passes the setting controls and section to SettingsManager, then asks an open tree
		/// popup to save its tree. Any exception from SaveTree is swallowed, so the handler always
		/// returns normally and the close continues.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AuthorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs before the popup step, so a failure in the popup cannot prevent this call.
			CheckFormState(this.GetSettingControls(), this.settingsSection);
			try
			{
				// The popup exists only if the value control was clicked at least once, so it may
				// be null here.
				if (this.treePopup != null)
				{
					ClosePopup(this.treePopup);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds a new 11-element array on every call, in a fixed order. The constructor
		/// comparison and the closing save both receive this array, so reordering, adding or
		/// removing entries changes both calls. detailControl2 and detailControl3 are included;
		/// detailControl1 and detailControl4 are not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] GetSettingControls()
		{
			Control[] controls = new Control[11];
			controls[0] = (Control)this.firstOptionControl;
			controls[1] = (Control)this.valueRadioButton;
			controls[2] = (Control)this.alternateRadioButton;
			controls[3] = (Control)this.valueComboBox;
			controls[4] = (Control)this.alternateValueControl;
			controls[5] = (Control)this.detailCheckBox;
			controls[6] = (Control)this.optionControl6;
			controls[7] = (Control)this.detailControl2;
			controls[8] = (Control)this.detailControl3;
			controls[9] = (Control)this.optionControl9;
			controls[10] = (Control)this.optionControl10;
			return controls;
		}

		/// <summary>
		/// Replaces the value control's own drop-down with a tree popup placed directly under it.
		/// The popup is preselected with the control's text, and its height is fitted to the
		/// primary screen. Any exception is reported through the error logger instead of
		/// propagating.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ValueComboBox_Click(object sender, EventArgs e)
		{
			try
			{
				Control control = (Control)this.valueComboBox;
				ComboBox comboBox;
				// ResolveTypeHandle ignores its token and always yields ComboBox, and Type
				// equality is exact. So the drop-down is shrunk only when the control is exactly a
				// ComboBox, not a subclass of it.
				if (TypesEqual(control.GetType(), GetTypeFromHandle(ResolveTypeHandle(16777390))))
				{
					comboBox = (ComboBox)control;
					// 1 is the smallest DropDownHeight a ComboBox accepts, which keeps the native
					// list as small as possible while the popup is in use.
					SetDropDownHeight(comboBox, 1);
				}
				// The popup is created once and reused on later clicks. It is borderless and keeps
				// a reference to the control passed in.
				if (this.treePopup == null)
				{
					this.treePopup = new TreeEditorApp.TreeEditorForm(ref control);
					SetFormBorderStyle(this.treePopup, FormBorderStyle.None);
				}
				// This point is the control's bottom-left corner in screen coordinates. For
				// example, a control at screen (100, 200) with height 21 puts the popup at (100,
				// 221). The popup's width is then set to the control's width.
				Point point = ToScreenPoint(control, new Point(0, GetControlHeight(control)));
				SetFormLocation(this.treePopup, point);
				SetControlWidth(this.treePopup, GetControlWidth(control));
				ShowControl(this.treePopup);
				// The shown text is the default selection; a tag value may replace it below.
				string text = (string)GetControlText(control);
				ComboNamespace.CacheEntry cacheEntry;
				// Resource string 59486 is the same one ApplyAuthorProperty places between the
				// name and the file name of a linked value. When the shown text contains it and
				// the control carries a tag, the tag's cached Value text is selected instead
				// of the shown text.
				if (IndexOfText(text, GetResourceString(59486)) != -1 && GetControlTag(control) != null)
				{
					// If the tag is not a CacheEntry, or its Value is not a string, the cast
					// throws. The exception is swallowed and the shown text is kept.
					try
					{
						cacheEntry = (ComboNamespace.CacheEntry)GetControlTag(control);
						text = (string)cacheEntry.Value;
					}
					catch
					{
					}
				}
				// Despite the wrapper's name, this selects the tree node whose text matches,
				// rather than setting a caption.
				SetPopupText(this.treePopup, text);
				// The fit test uses the popup's current height, which after the first click is 350
				// or a previously shrunk value, and it measures only the primary screen. Example:
				// working-area height 1040, point.Y 900, current height 350 gives 1250 > 1040, so
				// the height becomes 140.
				int height = GetWorkingArea(GetPrimaryScreen()).Height;
				if (point.Y + GetControlHeight(this.treePopup) > height)
				{
					SetControlHeight(this.treePopup, height - point.Y);
				}
				else
				{
					// When the popup fits, its height is reset to a fixed 350 pixels.
					SetControlHeight(this.treePopup, 350);
				}
			}
			catch (Exception ex)
			{
				// The message is a fixed resource prefix followed directly by the exception's
				// Message.
				ShowErrorMessage(ConcatTwo(GetResourceString(379658), GetExceptionMessage(ex)));
			}
		}

		/// <summary>
		/// Sets applyToAll and reuses the single-apply handler with null sender and args, so that
		/// handler must not dereference either. Nothing here resets applyToAll afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyAllButton_Click(object sender, EventArgs e)
		{
			this.applyToAll = true;
			this.ApplyButton_Click(null, null);
		}

		/// <summary>
		/// Writes one property value, choosing between the feature and document paths. With
		/// useLinkedValue set, the user's value is replaced by text built from resource fragments
		/// plus the feature or configuration name and the file name. The boolean result comes
		/// straight from CustomPropertyReader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ApplyAuthorProperty(ModelDoc2 model, string configuration, Feature feature, string featureName, string value)
		{
			string path = model.GetPathName();
			// The file name is everything after the last backslash. For example,
			// C:\Parts\bracket.sldprt gives bracket.sldprt. With no backslash, LastIndexOf returns
			// -1, the +1 makes it 0, and the whole path is kept.
			string fileName = (string)SubstringFrom(path, FindLastIndex(path, '\\') + 1);
			// A non-null feature takes precedence: configuration and ignoreConfiguration are not
			// used on this path.
			if (feature != null)
			{
				if (this.useLinkedValue)
				{
					// Five parts are joined with no separators added here: a fixed prefix, the
					// feature name, the same separator string ValueComboBox_Click searches for,
					// the file name, and a fixed suffix.
					value = (string)JoinStrings(new string[]
					{
						(string)GetResourceString(379688),
						featureName,
						(string)GetResourceString(59486),
						fileName,
						(string)GetResourceString(122208)
					});
				}
				return CheckFeatureAuthor(feature, this.propertyName, value);
			}
			// Clearing the configuration both forces the file-only text below and sends an empty
			// configuration to the document update.
			if (this.ignoreConfiguration)
			{
				configuration = "";
			}
			if (this.useLinkedValue)
			{
				// configuration must not be null when linked values are on, because its length is
				// read here.
				if (GetStringLength(configuration) > 0)
				{
					value = (string)JoinStrings(new string[]
					{
						(string)GetResourceString(379722),
						configuration,
						(string)GetResourceString(59486),
						fileName,
						(string)GetResourceString(122208)
					});
				}
				else
				{
					// Without a configuration, the text has only three parts: a different prefix,
					// the file name and the shared suffix.
					value = (string)ConcatThree(GetResourceString(379754), fileName, GetResourceString(122208));
				}
			}
			// propertyName starts empty in both constructors, so a name must be set before this
			// call writes anything meaningful.
			return CheckDocumentAuthor(model, configuration, this.propertyName, value);
		}

		/// <summary>
		/// Each value input is enabled exactly while its own radio button is checked, so at most
		/// one source is editable when the radios are exclusive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ValueSource_CheckedChanged(object sender, EventArgs e)
		{
			SetEnabled(this.valueComboBox, IsRadioChecked(this.valueRadioButton));
			SetEnabled(this.alternateValueControl, IsRadioChecked(this.alternateRadioButton));
		}

		/// <summary>
		/// Marks every entry checked through SetAllChecked; the clear link below passes false
		/// instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SelectAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.SetAllChecked(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.SetAllChecked(false);
		}

		/// <summary>
		/// One checkbox toggles all four detail controls together. Only detailControl2 and
		/// detailControl3 are also stored by GetSettingControls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DetailCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			bool enabled = IsCheckBoxChecked(this.detailCheckBox);
			SetEnabled(this.detailControl1, enabled);
			SetEnabled(this.detailControl2, enabled);
			SetEnabled(this.detailControl3, enabled);
			SetEnabled(this.detailControl4, enabled);
		}

		/// <summary>
		/// A new About form is created on each click and shown modelessly with Show, so clicking
		/// again opens another instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AboutLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ToolbarDialogs.AboutForm aboutForm = new ToolbarDialogs.AboutForm();
			ShowControl(aboutForm);
		}

		/// <summary>
		/// Runs once, before the first use of AuthorForm, by calling the startup initializer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static AuthorForm()
		{
			RunStaticInitializer();
		}

		/// <summary>
		/// Throws InvalidCastException when target does not implement IDisposable. Dispose(bool)
		/// calls this only for a non-null components field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		/// <summary>
		/// Calls the protected Dispose(bool) override from a static context; this works because the
		/// wrapper is inside the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeFormInstance(object target, bool disposing)
		{
			((AuthorForm)target).Dispose(disposing);
		}

		/// <summary>
		/// Constant helpers: this one always returns true, and IsFalse below always returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsFalse()
		{
			return false;
		}

		/// <summary>
		/// This and SuspendContainerLayout are identical; each should be paired with a matching
		/// ResumeLayout call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object target)
		{
			((Control)target).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendContainerLayout(object target)
		{
			((Control)target).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object target, AnchorStyles value)
		{
			((Control)target).Anchor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object target, object value)
		{
			((Control)target).Font = (Font)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object target, bool value)
		{
			((ListControl)target).FormattingEnabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object target, Point value)
		{
			((Control)target).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object target, Padding value)
		{
			((Control)target).Margin = value;
		}

		/// <summary>
		/// Returns whatever ResourceLookup yields for the id, typed as object; callers cast the
		/// result to string as needed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object target, Size value)
		{
			((Control)target).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object target, object value)
		{
			((Control)target).Tag = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object target, bool value)
		{
			((Control)target).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object target, object value)
		{
			((Control)target).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckedChangedHandler(object target, object handler)
		{
			((CheckBox)target).CheckedChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object target, Color value)
		{
			((Control)target).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object target, FlatStyle value)
		{
			((ButtonBase)target).FlatStyle = value;
		}

		/// <summary>
		/// Returns the button image from the project resources without caching it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetButtonImage()
		{
			return swtoolbar.Properties.Resources.zGbLcCT3KHB();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImage(object target, object value)
		{
			((ButtonBase)target).Image = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object target, ContentAlignment value)
		{
			((ButtonBase)target).ImageAlign = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextImageRelation(object target, TextImageRelation value)
		{
			((ButtonBase)target).TextImageRelation = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object target, object handler)
		{
			((Control)target).Click += (EventHandler)handler;
		}

		/// <summary>
		/// Identical to GetFormControls: both return the control's child collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object target)
		{
			return ((Control)target).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemSize(object target, Size value)
		{
			((TabControl)target).ItemSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPadding(object target, Point value)
		{
			((TabControl)target).Padding = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedIndex(object target, int value)
		{
			((TabControl)target).SelectedIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object target, Point value)
		{
			((TabPage)target).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object target, Padding value)
		{
			((Control)target).Padding = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageTabIndex(object target, int value)
		{
			((TabPage)target).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageUseVisualStyleBackColor(object target, bool value)
		{
			((TabPage)target).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkTabStop(object target, bool value)
		{
			((LinkLabel)target).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkClickedHandler(object target, object handler)
		{
			((LinkLabel)target).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object target, bool value)
		{
			((Control)target).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object target)
		{
			return ((ComboBox)target).Items;
		}

		/// <summary>
		/// items must be an object array, or the cast throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboItems(object collection, object items)
		{
			((ComboBox.ObjectCollection)collection).AddRange((object[])items);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioTabStop(object target, bool value)
		{
			((RadioButton)target).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRadioCheckedChangedHandler(object target, object handler)
		{
			((RadioButton)target).CheckedChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object target, bool value)
		{
			((RadioButton)target).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object target, SizeF value)
		{
			((ContainerControl)target).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object target, AutoScaleMode value)
		{
			((ContainerControl)target).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object target, Size value)
		{
			((Form)target).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object target)
		{
			return ((Control)target).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object target, FormStartPosition value)
		{
			((Form)target).StartPosition = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object target, object handler)
		{
			((Form)target).FormClosing += (FormClosingEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object target, object handler)
		{
			((Form)target).Load += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object target, bool performLayout)
		{
			((Control)target).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object target)
		{
			((Control)target).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object target, bool performLayout)
		{
			((Control)target).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Called first by both constructors; it forwards to the bootstrap entry stub.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		/// <summary>
		/// Each getter reads SettingsStore2 on every call, so two calls can observe different
		/// values if the store changes between them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetCheckedFlagA()
		{
			return Factories.SettingsStore2.ayLLDJbngqf();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetCheckedFlagB()
		{
			return Factories.SettingsStore2.qyoLDTrW0q7();
		}

		/// <summary>
		/// Reads a store field directly instead of calling a method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetAfterUpdateFlag()
		{
			return Factories.SettingsStore2.bAfterUpdate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDocumentObject()
		{
			return Factories.SettingsStore2.s9CLcSu6FNW();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetEnabledFlag()
		{
			return Factories.SettingsStore2.i1mLcPDrGH0();
		}

		/// <summary>
		/// This and GetAutoAddAuthorValue read store fields and return them as object, without
		/// converting them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorName()
		{
			return Factories.SettingsStore2.bAutoAddAuthorPPTName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorValue()
		{
			return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetPromptFlag()
		{
			return Factories.SettingsStore2.MPkLcXdO3pn();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetHasLinkFlag()
		{
			return Factories.SettingsStore2.h0eLcxJpru2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetSelectionFlag()
		{
			return Factories.SettingsStore2.KgkLDM1kh90();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetVisibleFlag()
		{
			return Factories.SettingsStore2.RMbLDVtBaFc();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetReadOnlyFlag()
		{
			return Factories.SettingsStore2.ULtLczG0qHw();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetCommittedFlag()
		{
			return Factories.SettingsStore2.uXJLDOn0FUW();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetSavedFlag()
		{
			return Factories.SettingsStore2.FHVLDksm9gx();
		}

		/// <summary>
		/// Supplies the integer that the constructors store only in its string form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPageCount()
		{
			return AppContextLib.AppContext.Wjb9by36Vcl();
		}

		/// <summary>
		/// Forwards to SettingsManager.CountMatchingItems with the control array and section. The
		/// constructors ignore the returned count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareItems(object controls, object section)
		{
			return SettingsStore.SettingsManager.CountMatchingItems(controls, section);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindParentForm(object target)
		{
			return ((Control)target).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParent(object target, object parent)
		{
			((Control)target).Parent = (Control)parent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object target)
		{
			return ((Control)target).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatTextValue(object text, object format)
		{
			return ValueComparison.TextFileHelper.FormatText(text, format);
		}

		/// <summary>
		/// C# string concatenation treats a null operand as empty, so one null argument yields the
		/// other string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatTwo(object first, object second)
		{
			return (string)first + (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridColumns(object grid)
		{
			return ((DataGridView)grid).Columns;
		}

		/// <summary>
		/// DataGridViewColumnCollection derives from BaseCollection, so the grid's column
		/// collection is accepted here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCollectionEnumerator(object collection)
		{
			return ((BaseCollection)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsBandVisible(object band)
		{
			return ((DataGridViewBand)band).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnName(object column)
		{
			return ((DataGridViewColumn)column).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return (string)first + (string)second + (string)third;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddComboItem(object collection, object item)
		{
			return ((ComboBox.ObjectCollection)collection).Add(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		/// <summary>
		/// Forwards to SettingsManager.MatchesControlValue. FormClosing ignores the boolean result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckFormState(object controls, object section)
		{
			return SettingsStore.SettingsManager.MatchesControlValue(controls, section);
		}

		/// <summary>
		/// Only asks the popup to save its tree; the popup form is neither hidden nor disposed
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClosePopup(object popup)
		{
			((TreeEditorApp.TreeEditorForm)popup).SaveTree();
		}

		/// <summary>
		/// The token argument is ignored, so the result is always the ComboBox type handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return typeof(ComboBox).TypeHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Exact Type comparison: a subclass never equals its base type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TypesEqual(Type first, Type second)
		{
			return first == second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDropDownHeight(object target, int value)
		{
			((ComboBox)target).DropDownHeight = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object target, FormBorderStyle value)
		{
			((Form)target).FormBorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlHeight(object target)
		{
			return ((Control)target).Height;
		}

		/// <summary>
		/// Converts a point from the control's client coordinates to screen coordinates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point ToScreenPoint(object target, Point point)
		{
			return ((Control)target).PointToScreen(point);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormLocation(object target, Point value)
		{
			((Form)target).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlWidth(object target)
		{
			return ((Control)target).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlWidth(object target, int value)
		{
			((Control)target).Width = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object target)
		{
			((Control)target).Show();
		}

		/// <summary>
		/// Culture-sensitive string.IndexOf; returns -1 when the value is absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object target)
		{
			return ((Control)target).Tag;
		}

		/// <summary>
		/// Forwards the text to SelectNodeByText on the tree popup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPopupText(object popup, object text)
		{
			((TreeEditorApp.TreeEditorForm)popup).SelectNodeByText((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrimaryScreen()
		{
			return Screen.PrimaryScreen;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle GetWorkingArea(object screen)
		{
			return ((Screen)screen).WorkingArea;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlHeight(object target, int value)
		{
			((Control)target).Height = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		/// <summary>
		/// Passes the message object to ErrorLogger.Report.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowErrorMessage(object message)
		{
			ErrorReporting.ErrorLogger.Report(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object target)
		{
			return ((CheckBox)target).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object target)
		{
			return ((RadioButton)target).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object text, object value)
		{
			return ((string)text).StartsWith((string)value);
		}

		/// <summary>
		/// Passes the object to ErrorLogger.ReportNoStack.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseDocument(object document)
		{
			ErrorReporting.ErrorLogger.ReportNoStack(document);
		}

		/// <summary>
		/// Tests whether a column with this name exists; calling it before GetCellByName avoids a
		/// failed lookup by name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ContainsColumn(object columns, object name)
		{
			return ((DataGridViewColumnCollection)columns).Contains((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object grid)
		{
			return ((DataGridView)grid).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumerableEnumerator(object enumerable)
		{
			return ((IEnumerable)enumerable).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowCells(object row)
		{
			return ((DataGridViewRow)row).Cells;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellByName(object cells, object name)
		{
			// The string indexer throws ArgumentException when the grid has no column of that
			// name.
			return ((DataGridViewCellCollection)cells)[(string)name];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellValue(object cell)
		{
			return ((DataGridViewCell)cell).Value;
		}

		/// <summary>
		/// Adds column definitions to the exporter; this must happen before rows and columns are
		/// appended to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddExporterColumns(object exporter)
		{
			((PptExport.SlideExporter)exporter).AddColumnDefinitions();
		}

		/// <summary>
		/// Casts each argument to the type the progress dialog expects and starts it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunProgressDialog(object dialog, object exporter, object button, object kind, object callback)
		{
			((AuthorPanelTools.ProgressDialog)dialog).Run((PptExport.SlideExporter)exporter, (Button)button, (AuthorPanelTools.ProgressDialog.ActionKind)kind, (AuthorPanelTools.ProgressDialog.ActionCallback)callback);
		}

		/// <summary>
		/// Splits on any of the given characters and keeps empty entries between adjacent
		/// separators.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppendExporterRow(object exporter, object text)
		{
			((PptExport.SlideExporter)exporter).AppendNewRow((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppendExporterFourthColumn(object exporter, object text)
		{
			((PptExport.SlideExporter)exporter).AppendFourthColumn((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppendExporterBody(object exporter, object text)
		{
			((PptExport.SlideExporter)exporter).AppendToBody((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppendExporterFifthColumn(object exporter, object text)
		{
			((PptExport.SlideExporter)exporter).AppendFifthColumn((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppendExporterBodyColumn(object exporter, object text)
		{
			((PptExport.SlideExporter)exporter).AppendBodyColumn((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppendExporterSixthColumn(object exporter, object text)
		{
			((PptExport.SlideExporter)exporter).AppendSixthColumn((string)text);
		}

		/// <summary>
		/// Forwards the document and both flags to SolidWorksDocumentHelper.CloseDocument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseDocumentSafely(object document, bool first, bool second)
		{
			SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseDocument(document, first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object list)
		{
			return ((List<string>)list).Count;
		}

		/// <summary>
		/// Forwards the application and document to SolidWorksDocumentHelper.CloseUnlistedDocument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseDocumentIfOpen(object application, object document)
		{
			SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(application, document);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveListItemAt(object list, int index)
		{
			((List<string>)list).RemoveAt(index);
		}

		/// <summary>
		/// Returns -1 when the character is absent; ApplyAuthorProperty adds one to this result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindLastIndex(object text, char value)
		{
			return ((string)text).LastIndexOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object text, int startIndex)
		{
			return ((string)text).Substring(startIndex);
		}

		/// <summary>
		/// string.Concat joins the array with no separators and treats null elements as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinStrings(object parts)
		{
			return string.Concat((string[])parts);
		}

		/// <summary>
		/// Forwards to CustomPropertyReader.TryReadFeatureProperty and returns its result
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckFeatureAuthor(object feature, object name, object value)
		{
			return App.CustomProperties.CustomPropertyReader.TryReadFeatureProperty(feature, name, value);
		}

		/// <summary>
		/// Forwards to CustomPropertyReader.UpdateCustomProperty, with the configuration possibly
		/// emptied by ApplyAuthorProperty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckDocumentAuthor(object model, object configuration, object name, object value)
		{
			return App.CustomProperties.CustomPropertyReader.UpdateCustomProperty(model, configuration, name, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabled(object target, bool value)
		{
			((Control)target).Enabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object rows, int index)
		{
			return ((DataGridViewRowCollection)rows)[index];
		}

		/// <summary>
		/// Copies the list into a new array, so later list changes do not affect the returned
		/// array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ListToArray(object list)
		{
			return ((List<string>)list).ToArray();
		}

		/// <summary>
		/// Replaces all existing lines of the text box with the given array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLines(object target, object lines)
		{
			((TextBoxBase)target).Lines = (string[])lines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStaticInitializer()
		{
			Startup5.StaticInitializer.Initialize();
		}

		private object textKey01;

		private object textKey02;

		private object textKey03;

		private object textKey04;

		private object textKey05;

		private object textKey06;

		private object textKey07;

		private object textKey08;

		private object textKey09;

		private object textKey10;

		private object textKey11;

		private object textKey12;

		private object textKey13;

		private object textKey14;

		private object textKey15;

		private object textKey16;

		private object textKey17;

		private object textKey18;

		private object textKey19;

		private object textKey20;

		private object textKey21;

		private object textKey22;

		private object textKey23;

		private object textKey24;

		/// <summary>
		/// Disposed only through Dispose(bool) with disposing set to true.
		/// </summary>
		private object components;

		/// <summary>
		/// Typed object; ValueComboBox_Click shrinks its drop-down only when the runtime type is
		/// exactly ComboBox.
		/// </summary>
		private object valueComboBox;

		private object firstOptionControl;

		private object formItem01;

		private object formItem02;

		private object formItem03;

		private object formItem04;

		private object formItem05;

		private object formItem06;

		private object formItem07;

		private object formItem08;

		private object alternateValueControl;

		private object alternateRadioButton;

		private object valueRadioButton;

		private object detailControl4;

		private object optionControl6;

		private object formItem09;

		private object optionControl10;

		private object formItem10;

		private object optionControl9;

		private object formItem11;

		private object formItem12;

		private object detailCheckBox;

		private object detailControl3;

		private object detailControl2;

		private object detailControl1;

		private object formItem13;

		private object formItem14;

		private object textKey25;

		private object textKey26;

		private object textKey27;

		private object textKey28;

		private object textKey29;

		private object textKey30;

		private object textKey31;

		private object textKey32;

		private object textKey33;

		private object textKey34;

		/// <summary>
		/// Null when the parameterless constructor was used; the other constructor sets it after
		/// the settings pass.
		/// </summary>
		private object dataGrid;

		/// <summary>
		/// True only during the constructors' settings comparison.
		/// </summary>
		private bool isLoading;

		/// <summary>
		/// Shared by the constructor comparison and the closing save.
		/// </summary>
		private object settingsSection;

		private int stepValue;

		private object formItem15;

		private object formItem16;

		private object textKey35;

		private object textKey36;

		private object textKey37;

		private object textKey38;

		private object textKey39;

		private object textKey40;

		private object textKey41;

		private object textKey42;

		private object checkedFlagAText;

		private object checkedFlagBText;

		private object afterUpdateText;

		private object documentObject;

		private object enabledFlagText;

		private object autoAddAuthorName;

		private object autoAddAuthorValue;

		private object promptFlagText;

		private object hasLinkFlagText;

		private object selectionFlagText;

		private object visibleFlagText;

		private bool checkedFlagA;

		private bool checkedFlagB;

		private bool afterUpdate;

		private bool readOnlyFlag;

		private bool enabledFlag;

		private bool committedFlag;

		private bool savedFlag;

		private bool promptFlag;

		private bool hasLinkFlag;

		private bool selectionFlag;

		private bool visibleFlag;

		private object contextObject1;

		private object contextObject2;

		private object contextText;

		private object pageCountText;

		private int layoutValue01;

		private int layoutValue02;

		private int layoutValue03;

		private int layoutValue04;

		private int layoutValue05;

		private int layoutValue06;

		private int layoutValue07;

		private int layoutValue08;

		private int layoutValue09;

		private int layoutValue10;

		private int layoutValue11;

		/// <summary>
		/// Created on the first click of the value control, then reused; FormClosing checks it for
		/// null.
		/// </summary>
		private object treePopup;

		private object solidWorksHelpers;

		private bool optionFlag1;

		private object selectedText;

		private bool optionFlag2;

		private object currentText;

		private object pathValue;

		/// <summary>
		/// Neither constructor assigns this or valueList, so both are null until first assigned.
		/// </summary>
		private Dictionary<string, string> valueMap;

		private List<string> valueList;

		/// <summary>
		/// Set by ApplyAllButton_Click just before the shared apply handler runs; nothing in this
		/// class clears it.
		/// </summary>
		private bool applyToAll;

		private bool optionFlag3;

		/// <summary>
		/// Starts empty; ApplyAuthorProperty passes it as the property name on both paths.
		/// </summary>
		private object propertyName;

		/// <summary>
		/// Starts true; when set, ApplyAuthorProperty replaces the given value with linked-value
		/// text.
		/// </summary>
		private bool useLinkedValue;

		/// <summary>
		/// Defaults to false; when true, the document path uses an empty configuration.
		/// </summary>
		private bool ignoreConfiguration;
	}
}
