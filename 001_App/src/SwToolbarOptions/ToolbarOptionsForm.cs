/*
 * Implements a modal options dialog for a SolidWorks toolbar. The constructor loads its strings by
 * numeric id and builds the controls. It registers seven controls with the settings manager under
 * windowKey, then raises a counter shown in the form and the AddTH_X user setting by one. Load
 * restores the window bounds stored under that key, and closing saves them. Load can also disable
 * the primary checkbox once the stored count is high enough. The buttons act on the active
 * SolidWorks document or reopen the BOM exporter. The rest of the class is thin static wrappers
 * that cast an object argument and make one library or helper call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AssemblyDependencies;
using Microsoft.CSharp.RuntimeBinder;

namespace SwToolbarOptions
{
	internal partial class ToolbarOptionsForm : Form
	{
		/// <summary>
		/// Text fetched once in the constructor through GetResourceById; this and the other
		/// resourceText fields are not changed afterwards in the shown code.
		/// </summary>
		private object resourceText1;

		private object resourceText2;

		private object resourceText3;

		private object resourceText4;

		private object resourceText5;

		private object resourceText6;

		private object resourceText7;

		private object resourceText8;

		/// <summary>
		/// Run count read from AddTH_X plus one. It stays 0 if anything in the constructor's try
		/// block throws before the assignment.
		/// </summary>
		private int usageCount;

		/// <summary>
		/// Key under which the settings manager stores this form's controls and window bounds. The
		/// same key is used at attach, load and close, so the three must agree.
		/// </summary>
		private object windowKey;

		/// <summary>
		/// Exporter created after InitializeComponent with argument 1. The settings button reloads
		/// it and its result fills bomSummaryControl.
		/// </summary>
		private object bomExporter;

		private List<string> itemNames;

		private object formElement1;

		/// <summary>
		/// Scanner instance created in the constructor, before InitializeComponent runs.
		/// </summary>
		private object dependencyScanner;

		private object formElement2;

		private object formElement3;

		private int storedIndex;

		private object resourceText9;

		private object resourceText10;

		private object resourceText11;

		private object resourceText12;

		private object resourceText13;

		private object resourceText14;

		private object resourceText15;

		private object resourceText16;

		private object resourceText17;

		private object resourceText18;

		private object resourceText19;

		private object resourceText20;

		private object resourceText21;

		private object resourceText22;

		private object resourceText23;

		private object resourceText24;

		/// <summary>
		/// Designer component container; Dispose releases it only when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private RadioButton optionControl4;

		private RadioButton optionControl3;

		/// <summary>
		/// Internal, so code elsewhere in the assembly can reach the form's tooltip.
		/// </summary>
		internal ToolTip SharedTooltip;

		/// <summary>
		/// First entry of PersistedControls. OnFormLoad disables it when the run count exceeds 120
		/// under settings version 2011.
		/// </summary>
		private CheckBox primaryOptionControl;

		private Button formElement4;

		private Button formElement5;

		/// <summary>
		/// Its value is raised by one on every construction. Setting a value above Maximum throws,
		/// which the constructor's catch absorbs.
		/// </summary>
		private NumericUpDown counterUpDown;

		private Button formElement6;

		private Button formElement7;

		private Button formElement8;

		private LinkLabel formElement9;

		private RadioButton optionControl2;

		private Label formElement10;

		/// <summary>
		/// Read-write text box that receives the formatted exporter result after the settings
		/// dialog returns OK.
		/// </summary>
		private TextBox bomSummaryControl;

		private object formElement11;

		private object formElement12;

		private object formElement13;

		private CheckBox optionControl6;

		private object formElement14;

		private object formElement15;

		/// <summary>
		/// The order matters: strings first, then the controls, then the exporter, then
		/// registration. The counter bump runs last inside a try so that a failure there cannot
		/// stop the form from opening.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ToolbarOptionsForm()
		{
			// Holds AddTH_X as read, before the increment.
			int savedCount = 0;
			// Runs before any field is set; the called stub takes no arguments and returns
			// nothing.
			RefreshToolbarState();
			resourceText1 = GetResourceById(339056);
			resourceText2 = GetResourceById(339148);
			resourceText3 = GetResourceById(339240);
			resourceText4 = GetResourceById(339356);
			resourceText5 = GetResourceById(339424);
			resourceText6 = GetResourceById(49444);
			resourceText7 = GetResourceById(339492);
			resourceText8 = GetResourceById(49952);
			windowKey = GetResourceById(339608);
			dependencyScanner = new DependencyScanner();
			resourceText9 = GetResourceById(339622);
			resourceText10 = GetResourceById(339690);
			resourceText11 = GetResourceById(339782);
			resourceText12 = GetResourceById(339874);
			resourceText13 = GetResourceById(166884);
			resourceText14 = GetResourceById(102542);
			resourceText15 = GetResourceById(78358);
			resourceText16 = GetResourceById(339966);
			resourceText17 = GetResourceById(340058);
			resourceText18 = GetResourceById(340150);
			resourceText19 = GetResourceById(124464);
			resourceText20 = GetResourceById(124436);
			resourceText21 = GetResourceById(10852);
			resourceText22 = GetResourceById(340242);
			resourceText23 = GetResourceById(340310);
			resourceText24 = GetResourceById(335614);
			// Must come before AttachControls: PersistedControls reads the control fields, which
			// are null until InitializeComponent assigns them.
			InitializeComponent();
			bomExporter = new BomExport3.BomExporter(1);
			// Passes the seven-control array and windowKey on; the int result is discarded.
			AttachControls(PersistedControls, windowKey);
			try
			{
				// Adds one to the displayed counter, so 4 becomes 5. If the new value exceeds
				// Maximum, NumericUpDown throws and the settings update below is skipped.
				SetNumericValue(counterUpDown, IncrementDecimal(GetNumericValue(counterUpDown)));
				// Example: AddTH_X holds 41, so savedCount is 41, usageCount becomes 42, and 42 is
				// written back and saved.
				savedCount = GetAddThickness(GetSettingsDefault());
				usageCount = savedCount + 1;
				SetAddThickness(GetSettingsDefault(), usageCount);
				// Persists the changed setting right away, so the count survives even if the form
				// is never closed normally.
				SaveSettings(GetSettingsDefault());
			}
			catch
			{
			}
		}

		/// <summary>
		/// FindForm on a Form returns the form itself, so this reads the int parsed from this
		/// form's tag, with 271 as the fallback.
		/// </summary>
		private int HostTag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ReadIntOption(FindParentForm(this), 271);
			}
		}

		/// <summary>
		/// Restores stored bounds and marks the form as modified. The limit is strict: a run count
		/// of 121 under version 2011 disables the checkbox, while 120 leaves it enabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormLoad(object sender, EventArgs e)
		{
			SetFormValue(FindParentForm(this), windowKey);
			SetFormModified(FindParentForm(this), true);
			if (usageCount > 120 && PptAuthorAddin.PptAddinSettings.settingsVersion == 2011)
			{
				SetControlEnabled(primaryOptionControl, false);
			}
		}

		/// <summary>
		/// Saves the window bounds under the same key that OnFormLoad restored, passing false as
		/// the flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			ShutdownSession(FindParentForm(this), windowKey, false);
		}

		/// <summary>
		/// Builds a new array on every read, so callers cannot change the form's registration by
		/// editing a previously returned array. Index order is fixed, from the primary checkbox at
		/// 0 to optionControl6 at 6.
		/// </summary>
		private Control[] PersistedControls
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Control[] controls = new Control[7];
				controls[0] = primaryOptionControl;
				controls[1] = counterUpDown;
				controls[2] = optionControl2;
				controls[3] = optionControl3;
				controls[4] = optionControl4;
				controls[5] = bomSummaryControl;
				controls[6] = optionControl6;
				return controls;
			}
		}

		/// <summary>
		/// Passes HostTag, the tag-derived id or 271, to OpenDocumentById.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenDocumentById(HostTag);
		}

		/// <summary>
		/// Opens the settings dialog seeded with HostTag. Only an OK result reloads the exporter
		/// and replaces the summary text; Cancel or any other result leaves both untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSettingsButtonClick(object sender, EventArgs e)
		{
			ConfigurationDialogs.SettingsForm settingsForm = new ConfigurationDialogs.SettingsForm(HostTag);
			if (ShowFormDialog(settingsForm) == DialogResult.OK)
			{
				CommitEdit(bomExporter);
				SetControlText(bomSummaryControl, FormatValue(ReadEditValue(bomExporter)));
			}
		}

		/// <summary>
		/// Casts the helper's object result to string, so a non-string result throws
		/// InvalidCastException here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetDocumentLabel(bool isDrawing)
		{
			return (string)GetBoolLabel(isDrawing);
		}

		/// <summary>
		/// Gets the active document and fills documentKind by reference. A kind of 2 selects the
		/// true label, any other kind the false one. A null document stops early, and an empty
		/// label skips processing. A null label would throw at the Length check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRunButtonClick(object sender, EventArgs e)
		{
			int documentKind = 0;
			SolidWorks.Interop.sldworks.ModelDoc2 modelDoc = ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocumentWithPath(ref documentKind);
			if (modelDoc == null)
			{
				return;
			}
			string text = GetDocumentLabel(documentKind == 2);
			if (text.Length > 0)
			{
				ProcessDocument(null, modelDoc, text);
			}
		}

		/// <summary>
		/// Passes true to the active-document lookup. When no document comes back, the click does
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnApplyButtonClick(object sender, EventArgs e)
		{
			SolidWorks.Interop.sldworks.ModelDoc2 modelDoc = (SolidWorks.Interop.sldworks.ModelDoc2)GetActiveDocument(true);
			if (modelDoc != null)
			{
				ApplyToDocument(modelDoc);
			}
		}

		/// <summary>
		/// Both option handlers share SetOptionState and differ only in the flag; this one passes
		/// true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnEnableOptionClick(object sender, EventArgs e)
		{
			SetOptionState(true);
		}

		/// <summary>
		/// Passes false; see the enable handler above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDisableOptionClick(object sender, EventArgs e)
		{
			SetOptionState(false);
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, never from the finalizer
		/// path. The base call always runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The runtime runs this once, before the first use of the type, so the initializer call
		/// precedes the constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ToolbarOptionsForm()
		{
			InitializeStaticResources();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshToolbarState()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		/// <summary>
		/// Looks up a string by numeric id; every resourceText field and windowKey come through
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceById(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}

		/// <summary>
		/// Forwards the controls and key to CountMatchingItems and returns its int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AttachControls(object controls, object key)
		{
			return SettingsStore.SettingsManager.CountMatchingItems(controls, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetNumericValue(object control)
		{
			return ((NumericUpDown)control).Value;
		}

		/// <summary>
		/// Plain decimal addition of one, for example 9.5 becomes 10.5; it does not clamp to any
		/// control range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal IncrementDecimal(decimal value)
		{
			return value + 1m;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericValue(object control, decimal value)
		{
			((NumericUpDown)control).Value = value;
		}

		/// <summary>
		/// Settings.Default is one shared instance, so the get, set and save in the constructor all
		/// act on the same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingsDefault()
		{
			return swtoolbar.Properties.Settings.Default;
		}

		/// <summary>
		/// Reads the AddTH_X user setting, which the constructor uses as the persisted run count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAddThickness(object settings)
		{
			return ((swtoolbar.Properties.Settings)settings).AddTH_X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAddThickness(object settings, int value)
		{
			((swtoolbar.Properties.Settings)settings).AddTH_X = value;
		}

		/// <summary>
		/// Writes changed settings through SettingsBase.Save.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveSettings(object settings)
		{
			((System.Configuration.SettingsBase)settings).Save();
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

		/// <summary>
		/// Walks up the parent chain to the nearest Form, returning null if there is none. For a
		/// Form it returns the form itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindParentForm(object control)
		{
			return ((Control)control).FindForm();
		}

		/// <summary>
		/// The int argument is the fallback handed to ParseTagOrDefault together with the form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadIntOption(object target, int defaultValue)
		{
			return AppHelpers.ShellHelper.ParseTagOrDefault((Form)target, defaultValue);
		}

		/// <summary>
		/// Restores window bounds; pairs with ShutdownSession, which saves them under the same key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormValue(object form, object key)
		{
			SettingsStore.SettingsManager.RestoreWindowBounds(form, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormModified(object form, bool value)
		{
			AppHelpers.ShellHelper.SetFormModified(form, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool enabled)
		{
			((Control)control).Enabled = enabled;
		}

		/// <summary>
		/// Saves the window bounds, forwarding the bool flag unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShutdownSession(object form, object key, bool value)
		{
			SettingsStore.SettingsManager.SaveWindowBounds(form, key, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void OpenDocumentById(int id)
		{
			Toolkit.Reporting.Workspace2.LogId(id);
		}

		/// <summary>
		/// ShowDialog blocks until the dialog closes and returns how it was closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		/// <summary>
		/// Reloads the exporter; OnSettingsButtonClick calls this before reading the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CommitEdit(object exporter)
		{
			((BomExport3.BomExporter)exporter).Reload();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadEditValue(object exporter)
		{
			return ((BomExport3.BomExporter)exporter).GetResult();
		}

		/// <summary>
		/// Turns the exporter result into text for the summary box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatValue(object value)
		{
			return ValueComparison.TextFileHelper.ToLineText(value);
		}

		/// <summary>
		/// A null text is accepted; a non-string value throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBoolLabel(bool value)
		{
			return SiteCache.PageStore.GetDebugLabel(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveDocument(bool value)
		{
			return ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocument(value);
		}

		/// <summary>
		/// Calls IModelDoc2.GetType, the interop member that returns an int document type, not
		/// object.GetType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDocumentType(object modelDoc)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)modelDoc).GetType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDocumentOption(bool flag, int value)
		{
			ActiveDocumentAccess.SolidWorksDocumentHelper.RefreshDocumentCache(flag, value);
		}

		/// <summary>
		/// Returns the bool from ActivateDocument for the given document.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDocumentOpen(object modelDoc)
		{
			return ActiveDocHost.SolidWorksDocumentHelper.ActivateDocument(modelDoc);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Creates a runtime-binder conversion binder for the given target type and context; it is
		/// used with the dynamic call sites below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertValue(CSharpBinderFlags flags, Type type, Type context)
		{
			return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIndexedValue(object first, object second, object third)
		{
			ShellHelpers.ProcessLauncher.AppendReplacedTwice(first, second, third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseObject(object value)
		{
			ShellHelpers.ProcessLauncher.ReleaseObject(value);
		}

		/// <summary>
		/// ToLower uses the current culture, so results can differ between machines with different
		/// locales.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLower();
		}

		/// <summary>
		/// string.Concat treats null parts as empty, so a null middle part gives first followed by
		/// third.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetValueWithKey(object first, object second)
		{
			SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDocumentKind(object value)
		{
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentCategory(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppendReplacedText(object first, object second)
		{
			ShellHelpers.ProcessLauncher.AppendReplaced(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object control)
		{
			return ((RadioButton)control).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetItemIndex(object value)
		{
			return DependencyScanner.GetSuppressionState(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// Sets the document's save flag so that it counts as changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MarkDocumentDirty(object modelDoc)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)modelDoc).SetSaveFlag();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatTwoStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// Convert.ToInt16 rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. Values outside
		/// −32768 to 32767 throw OverflowException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ToInt16Value(decimal value)
		{
			return Convert.ToInt16(value);
		}

		/// <summary>
		/// File.Exists returns false rather than throwing for null, empty or malformed paths.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}

		/// <summary>
		/// Process.Start can return null when no new process is started, for example when the file
		/// opens in an already running process.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcess(object fileName)
		{
			return System.Diagnostics.Process.Start((string)fileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			return System.Text.Encoding.UTF8;
		}

		/// <summary>
		/// Cast to IDisposable; Dispose calls this for the components container.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeForm(object form, bool disposing)
		{
			((ToolbarOptionsForm)form).Dispose(disposing);
		}

		/// <summary>
		/// SuspendLayout calls must be balanced by ResumeControlLayout or ResumeFormLayout, or
		/// layout stays deferred.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// BeginInit must be matched by EndInitialize once the component's properties are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object component)
		{
			((System.ComponentModel.ISupportInitialize)component).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendFormLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// This setter and the ones that follow each write one property after a cast; the cast
		/// throws InvalidCastException if the object is of the wrong control type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object control, Color value)
		{
			((Control)control).ForeColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object control, bool value)
		{
			((ButtonBase)control).UseVisualStyleBackColor = value;
		}

		/// <summary>
		/// When AutoCheck is on, checking a radio button clears the other radio buttons in the same
		/// container.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object control, bool value)
		{
			((RadioButton)control).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object control, bool value)
		{
			((RadioButton)control).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		/// <summary>
		/// Adding a control makes it a child of the collection's owner; a control can have only one
		/// parent at a time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object control, DockStyle value)
		{
			((Control)control).Dock = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object control, bool value)
		{
			((CheckBox)control).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object control, CheckState value)
		{
			((CheckBox)control).CheckState = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkTabStop(object control, bool value)
		{
			((LinkLabel)control).TabStop = value;
		}

		/// <summary>
		/// Subscribes the handler; repeated calls add it again, so it would run once per
		/// subscription.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkClickedHandler(object control, object handler)
		{
			((LinkLabel)control).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object control, bool value)
		{
			((ListControl)control).FormattingEnabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItems(object control)
		{
			return ((ComboBox)control).Items;
		}

		/// <summary>
		/// The items must be an object[]; any other array type fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemsRange(object collection, object items)
		{
			((ComboBox.ObjectCollection)collection).AddRange((object[])items);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemSize(object control, Size value)
		{
			((TabControl)control).ItemSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPadding(object control, Point value)
		{
			((TabControl)control).Padding = value;
		}

		/// <summary>
		/// Selects a tab by zero-based index; out-of-range values throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedIndex(object control, int value)
		{
			((TabControl)control).SelectedIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object control, Point value)
		{
			((TabPage)control).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object control, Padding value)
		{
			((Control)control).Padding = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageIndex(object control, int value)
		{
			((TabPage)control).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageVisualStyle(object control, bool value)
		{
			((TabPage)control).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object control, FlatStyle value)
		{
			((ButtonBase)control).FlatStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImage(object control, object image)
		{
			((ButtonBase)control).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextImageRelation(object control, TextImageRelation value)
		{
			((ButtonBase)control).TextImageRelation = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object control, ContentAlignment value)
		{
			((ButtonBase)control).ImageAlign = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object control, BorderStyle value)
		{
			((TextBoxBase)control).BorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGrayColor()
		{
			return Color.Gray;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiline(object control, bool value)
		{
			((TextBoxBase)control).Multiline = value;
		}

		/// <summary>
		/// Sets the upper limit that the constructor's counter increment can hit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximum(object control, decimal value)
		{
			((NumericUpDown)control).Maximum = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSecondaryResource()
		{
			return swtoolbar.Properties.Resources.GetSecondaryImage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTertiaryResource()
		{
			return swtoolbar.Properties.Resources.GetTertiaryImage();
		}

		/// <summary>
		/// AutoScaleDimensions and AutoScaleMode together control how the form rescales at other
		/// DPI or font sizes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object control, SizeF value)
		{
			((ContainerControl)control).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object control, AutoScaleMode value)
		{
			((ContainerControl)control).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object form, FormBorderStyle value)
		{
			((Form)form).FormBorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, FormStartPosition value)
		{
			((Form)form).StartPosition = value;
		}

		/// <summary>
		/// The closing and load subscriptions are how the form's lifecycle handlers get attached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// The bool decides whether pending layout runs immediately on resume.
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
		internal static void EndInitialize(object component)
		{
			((System.ComponentModel.ISupportInitialize)component).EndInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Called from the static constructor, so it runs before any instance is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStaticResources()
		{
			Startup5.StaticInitializer.Initialize();
		}

		/// <summary>
		/// Holds call sites for converting dynamic results to a Configuration, a ModelDoc2 or an
		/// object[]. The static constructor runs the initializer before the fields are first read.
		/// </summary>
		private static class CallSiteCache
		{
			public static CallSite<Func<CallSite, object, SolidWorks.Interop.sldworks.Configuration>> ConfigurationSite;

			public static CallSite<Func<CallSite, object, SolidWorks.Interop.sldworks.ModelDoc2>> ModelDocSite;

			public static CallSite<Func<CallSite, object, object[]>> ObjectArraySite;

			[MethodImpl(MethodImplOptions.NoInlining)]
			static CallSiteCache()
			{
				InitializeCallSites();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InitializeCallSites()
			{
				Startup5.StaticInitializer.Initialize();
			}
		}

		/// <summary>
		/// Single call site for converting a dynamic result to ModelDoc2, set up through the same
		/// static initializer as CallSiteCache.
		/// </summary>
		private static class ModelDocCallSiteCache
		{
			public static CallSite<Func<CallSite, object, SolidWorks.Interop.sldworks.ModelDoc2>> CachedModelDocSite;

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ModelDocCallSiteCache()
			{
				InitializeModelDocCallSite();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InitializeModelDocCallSite()
			{
				Startup5.StaticInitializer.Initialize();
			}
		}
	}
}
