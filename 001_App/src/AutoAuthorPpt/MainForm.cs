/*
 * Defines a Windows Forms window. Its constructor reads localized strings, settings-store flags
 * and application context values into fields, then calls InitializeLayout and ApplyStoredSettings.
 * On Load it hands the three persisted controls and the settings section to SettingsManager,
 * creates a ProgressDialog for this form and moves that dialog's control into progressHost. On
 * FormClosing it passes the same controls and section back to SettingsManager. Most of the class
 * is static one-line wrappers: each casts its object arguments to a WinForms, string or exporter
 * type and forwards to a single member, so a wrong argument type raises InvalidCastException
 * inside the wrapper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace AutoAuthorPpt
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// The constructor fills these strings by integer id through LookupResource and never
		/// reloads them afterwards.
		/// </summary>
		private object captionText;

		private object promptText;

		private object noteText;

		private object hintText;

		private object statusText;

		/// <summary>
		/// Set to true at the start of MainForm_Load and back to false at its end.
		/// </summary>
		private bool isLoading;

		/// <summary>
		/// A resource string passed as the section argument to both the load-time and the
		/// closing-time SettingsManager calls, so both calls address the same section.
		/// </summary>
		private object settingsSection;

		/// <summary>
		/// Created in MainForm_Load, not in the constructor, so it stays null until the Load event
		/// fires.
		/// </summary>
		private object progressDialog;

		/// <summary>
		/// Set to 3 in the constructor and passed to the ProgressDialog constructor as the string
		/// "3".
		/// </summary>
		private int dialogMode;

		private object pendingText;

		private object columnTitle1;

		private object columnTitle2;

		private object columnTitle3;

		private object columnTitle4;

		private object columnTitle5;

		private object columnTitle6;

		private object columnTitle7;

		private object columnTitle8;

		/// <summary>
		/// Each of these text fields holds bool.ToString(), "True" or "False", of the same settings
		/// read that fills the matching bool field below. authorName, authorValue and currentValue
		/// keep the returned object as is.
		/// </summary>
		private object storedFlagText;

		private object flagBText;

		private object afterUpdateText;

		private object currentValue;

		private object readyText;

		private object authorName;

		private object authorValue;

		private object matchPolicyText;

		private object handlerFlagText;

		private object knownFlagText;

		private object allowFlagText;

		/// <summary>
		/// The constructor reads these once, so a later change in SettingsStore2 does not reach
		/// them.
		/// </summary>
		private bool storedFlag;

		private bool flagB;

		private bool afterUpdate;

		private bool limitReached;

		private bool ready;

		private bool pendingChange;

		private bool enabledState;

		private bool matchPolicy;

		private bool handlerFlag;

		private bool knownFlag;

		private bool allowFlag;

		/// <summary>
		/// The constructor reads the product name, code and version from AppContext; only the
		/// version is turned into text.
		/// </summary>
		private object contextValue1;

		private object contextValue2;

		private object contextText3;

		/// <summary>
		/// The decimal text of GetItemCount's result; for example, 7 becomes "7".
		/// </summary>
		private object itemCountText;

		private int layoutValue1;

		private int layoutValue2;

		private int layoutValue3;

		private int layoutValue4;

		private int layoutValue5;

		private int layoutValue6;

		private int layoutValue7;

		private int layoutValue8;

		private int layoutValue9;

		private int layoutValue10;

		private int layoutValue11;

		private object activeDocument;

		private List<string> itemNames;

		private bool isBusy;

		/// <summary>
		/// Five more resource strings, the last fields set before the layout is built.
		/// </summary>
		private object messageText1;

		private object messageText2;

		private object messageText3;

		private object messageText4;

		private object messageText5;

		/// <summary>
		/// Dispose releases this only when it is non-null.
		/// </summary>
		private object components;

		/// <summary>
		/// The controls are stored as object, and the wrappers cast them back. PersistedControls
		/// reads firstOption, secondOption and authorTextBox.
		/// </summary>
		private object mainButton;

		private object firstOption;

		private object infoLabel;

		private object progressHost;

		private object secondOption;

		private object authorTextBox;

		private object closeButton;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MainForm()
		{
			// Every field is assigned before InitializeLayout and ApplyStoredSettings run, so both
			// can rely on the strings, flags and context values being set. Each settings flag is
			// read twice, once for its text and once for its bool, so a store that changed between
			// the two reads would leave the pair disagreeing.
			captionText = LookupResource(270790);
			promptText = LookupResource(143302);
			noteText = LookupResource(270842);
			hintText = LookupResource(270958);
			statusText = LookupResource(271010);
			settingsSection = LookupResource(271062);
			dialogMode = 3;
			columnTitle1 = LookupResource(31776);
			columnTitle2 = LookupResource(31790);
			columnTitle3 = LookupResource(31804);
			columnTitle4 = LookupResource(31818);
			columnTitle5 = LookupResource(31832);
			columnTitle6 = LookupResource(31846);
			columnTitle7 = LookupResource(31860);
			columnTitle8 = LookupResource(31874);
			storedFlagText = ReadStoredFlag().ToString();
			flagBText = ReadFlagB().ToString();
			afterUpdateText = IsAfterUpdate().ToString();
			currentValue = GetCurrentValue();
			readyText = IsReady().ToString();
			authorName = GetAutoAddAuthorName();
			authorValue = GetAutoAddAuthorValue();
			matchPolicyText = CheckMatchPolicy().ToString();
			handlerFlagText = CheckHandlerFlag().ToString();
			knownFlagText = IsKnownFlag().ToString();
			allowFlagText = ReadAllowFlag().ToString();
			storedFlag = ReadStoredFlag();
			flagB = ReadFlagB();
			afterUpdate = IsAfterUpdate();
			limitReached = IsLimitReached();
			ready = IsReady();
			pendingChange = HasPendingChange();
			enabledState = IsEnabledState();
			matchPolicy = CheckMatchPolicy();
			handlerFlag = CheckHandlerFlag();
			knownFlag = IsKnownFlag();
			allowFlag = ReadAllowFlag();
			contextValue1 = AppContextLib.AppContext.ProductName;
			contextValue2 = AppContextLib.AppContext.ProductCode;
			contextText3 = AppContextLib.AppContext.ProductVersion.ToString();
			itemCountText = GetItemCount().ToString();
			layoutValue1 = 10;
			layoutValue2 = 20;
			layoutValue3 = 11;
			layoutValue4 = 12;
			layoutValue5 = 13;
			layoutValue6 = 20;
			layoutValue7 = 30;
			layoutValue8 = 31;
			layoutValue9 = 50;
			layoutValue10 = 60;
			layoutValue11 = 70;
			messageText1 = LookupResource(271078);
			messageText2 = LookupResource(271170);
			messageText3 = LookupResource(271238);
			messageText4 = LookupResource(271330);
			messageText5 = LookupResource(271638);
			InitializeLayout(this);
			ApplyStoredSettings();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainForm_Load(object sender, EventArgs e)
		{
			// isLoading is true for the whole span in which the settings call and the dialog setup
			// run.
			isLoading = true;
			// Hands the three persisted controls and the shared section to
			// SettingsManager.CountMatchingItems before the progress dialog exists.
			CountMatchingItems(PersistedControls, settingsSection);
			// FindParentForm(this) climbs to the containing Form, which for this top-level form is
			// the form itself. dialogMode 3 is passed as "3".
			progressDialog = new AuthorPanelTools.ProgressDialog(dialogMode.ToString(), (Form)FindParentForm(this));
			// Moves the dialog's xHZQTHtkcua control into progressHost. Setting Parent also
			// removes the control from its previous parent's Controls collection.
			SetParentControl(((AuthorPanelTools.ProgressDialog)progressDialog).xHZQTHtkcua, progressHost);
			isLoading = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Uses the same PersistedControls order and section as MainForm_Load, so each control
			// keeps the position it had at load time.
			MatchesControlValue(PersistedControls, settingsSection);
		}

		private Control[] PersistedControls
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Builds a new three-element array on every read, always in the order firstOption,
				// secondOption, authorTextBox. A null field gives a null slot, and a field that is
				// not a Control throws InvalidCastException.
				Control[] array = new Control[3];
				array[0] = (Control)firstOption;
				array[1] = (Control)secondOption;
				array[2] = (Control)authorTextBox;
				return array;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Follows the standard dispose pattern: components are released only when disposing is
			// true, and base.Dispose runs in every case.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainForm()
		{
			// Runs once, before the first instance is created or any static member is used.
			InitializeStatics();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupResource(int id)
		{
			// Turns an integer id into a string through ResourceLookup.GetString; every text field
			// set by id in the constructor goes through here.
			return Resources.ResourceLookup.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadStoredFlag()
		{
			// Each reader from here on forwards to one member of SettingsStore2 and keeps no copy
			// of the result, so every call reads the store again.
			return Factories.SettingsStore2.ayLLDJbngqf();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagB()
		{
			return Factories.SettingsStore2.qyoLDTrW0q7();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAfterUpdate()
		{
			// Reads the bAfterUpdate member directly instead of calling a method.
			return Factories.SettingsStore2.bAfterUpdate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentValue()
		{
			return Factories.SettingsStore2.s9CLcSu6FNW();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsReady()
		{
			return Factories.SettingsStore2.i1mLcPDrGH0();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorName()
		{
			// Returns bAutoAddAuthorPPTName as object; the constructor stores it in authorName
			// without converting it.
			return Factories.SettingsStore2.bAutoAddAuthorPPTName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorValue()
		{
			return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckMatchPolicy()
		{
			return Factories.SettingsStore2.MPkLcXdO3pn();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckHandlerFlag()
		{
			return Factories.SettingsStore2.h0eLcxJpru2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsKnownFlag()
		{
			return Factories.SettingsStore2.KgkLDM1kh90();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadAllowFlag()
		{
			return Factories.SettingsStore2.RMbLDVtBaFc();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLimitReached()
		{
			return Factories.SettingsStore2.ULtLczG0qHw();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasPendingChange()
		{
			return Factories.SettingsStore2.uXJLDOn0FUW();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEnabledState()
		{
			return Factories.SettingsStore2.FHVLDksm9gx();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetItemCount()
		{
			// Returns the int from AppContext.Wjb9by36Vcl; the constructor turns it into
			// itemCountText.
			return AppContextLib.AppContext.Wjb9by36Vcl();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareValues(object controls, object section)
		{
			// Calls the same SettingsManager.CountMatchingItems with the same arguments as
			// CountMatchingItems below, so the two methods give the same result.
			return SettingsStore.SettingsManager.CountMatchingItems(controls, section);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountMatchingItems(object controls, object section)
		{
			return SettingsStore.SettingsManager.CountMatchingItems(controls, section);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindParentForm(object control)
		{
			// FindForm follows the Parent chain up to the first Form and returns null when the
			// control is on no form.
			return ((Control)control).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParentControl(object control, object parent)
		{
			((Control)control).Parent = (Control)parent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSameValue(object controls, object section)
		{
			// Makes the same call as MatchesControlValue below; both return
			// SettingsManager.MatchesControlValue's result unchanged.
			return SettingsStore.SettingsManager.MatchesControlValue(controls, section);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MatchesControlValue(object controls, object section)
		{
			return SettingsStore.SettingsManager.MatchesControlValue(controls, section);
		}

		/// <summary>
		/// Calls AddColumnDefinitions on the exporter; the cast throws InvalidCastException when
		/// exporter is not a SlideExporter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseHandle(object exporter)
		{
			((PptExport.SlideExporter)exporter).AddColumnDefinitions();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object radioButton)
		{
			// Casts to RadioButton, so a CheckBox or any other control throws
			// InvalidCastException.
			return ((RadioButton)radioButton).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNewLine()
		{
			// Environment.NewLine is "\r\n" on Windows.
			return Environment.NewLine;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			// string.Replace replaces every occurrence; for example, "a-b-c" with "-" replaced by
			// "+" gives "a+b+c". A null or empty oldValue throws, and a null newValue removes the
			// matches.
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object text, object separators)
		{
			// With ',' as the separator, "a,,b" gives three parts, "a", "" and "b", because empty
			// entries are kept. A null or empty separator array splits on whitespace instead.
			return ((string)text).Split((char[])separators);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			// Counts UTF-16 code units, not the characters a user sees; null text throws
			// NullReferenceException.
			return ((string)text).Length;
		}

		/// <summary>
		/// Passes index and flag unchanged to InsertColumnValue; value is cast to string, so an
		/// argument that is not a string throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteText(object exporter, object value, int index, bool flag)
		{
			((PptExport.SlideExporter)exporter).InsertColumnValue((string)value, index, flag);
		}

		/// <summary>
		/// Casts all five arguments to the types ProgressDialog.Run takes, including kind to
		/// ActionKind and callback to ActionCallback, then calls Run with them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ConfigureDialog(object dialog, object exporter, object button, object kind, object callback)
		{
			((AuthorPanelTools.ProgressDialog)dialog).Run((PptExport.SlideExporter)exporter, (Button)button, (AuthorPanelTools.ProgressDialog.ActionKind)kind, (AuthorPanelTools.ProgressDialog.ActionCallback)callback);
		}

		/// <summary>
		/// Calls AppendNewRow with the value as a string. SetSlideNotes, SetSlideSubtitle,
		/// SetSlideFooter and SetSlideHeader have the same shape and forward to AppendToBody,
		/// AppendFifthColumn, AppendSixthColumn and AppendBodyColumn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSlideTitle(object exporter, object value)
		{
			((PptExport.SlideExporter)exporter).AppendNewRow((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSlideNotes(object exporter, object value)
		{
			((PptExport.SlideExporter)exporter).AppendToBody((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			// Turns a runtime type handle, such as the one behind typeof, back into its Type.
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertValue(CSharpBinderFlags flags, Type type, Type context)
		{
			// Binder.Convert creates the call-site binder for a dynamic conversion to type;
			// context is the type whose accessibility applies to that conversion.
			return Binder.Convert(flags, type, context);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsBinderReady()
		{
			// The result comes from SessionCloser.CanCloseSession.
			return Flags.SessionCloser.CanCloseSession();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBoundValue(object value)
		{
			// Returns FileTools.GetSecondField(value) unchanged.
			return FileUtilities.FileTools.GetSecondField(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSlideSubtitle(object exporter, object value)
		{
			((PptExport.SlideExporter)exporter).AppendFifthColumn((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSlideFooter(object exporter, object value)
		{
			((PptExport.SlideExporter)exporter).AppendSixthColumn((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSlideHeader(object exporter, object value)
		{
			((PptExport.SlideExporter)exporter).AppendBodyColumn((string)value);
		}

		/// <summary>
		/// Passes name, value and flag to WriteCellText; both strings are cast, so arguments that
		/// are not strings throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReplaceSlideText(object exporter, object name, object value, bool flag)
		{
			((PptExport.SlideExporter)exporter).WriteCellText((string)name, (string)value, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RegisterHandler(object application, object document)
		{
			// Calls SolidWorksDocumentHelper.CloseUnlistedDocument with both arguments as given.
			SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(application, document);
		}

		/// <summary>
		/// Throws InvalidCastException for an object that does not implement IDisposable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		/// <summary>
		/// Pairs with ResumeControlLayout; layout stays suspended until the matching resume call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object control, AnchorStyles anchor)
		{
			((Control)control).Anchor = anchor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object button, FlatStyle style)
		{
			((ButtonBase)button).FlatStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object button, ContentAlignment alignment)
		{
			((ButtonBase)button).ImageAlign = alignment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object control, object name)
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
		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		/// <summary>
		/// Each call adds one more subscription, so registering the same handler twice makes it run
		/// twice per click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		/// <summary>
		/// Accepts any TextBoxBase, while SetScrollBars below needs a TextBox.
		/// </summary>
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
		internal static void SetScrollBars(object textBox, ScrollBars scrollBars)
		{
			((TextBox)textBox).ScrollBars = scrollBars;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}

		/// <summary>
		/// TabStop exists on every Control, but this cast accepts only a RadioButton.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object radioButton, bool value)
		{
			((RadioButton)radioButton).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object control, bool value)
		{
			((Control)control).AllowDrop = value;
		}

		/// <summary>
		/// AutoScaleDimensions is the design-time size that WinForms compares with the current font
		/// or DPI, as AutoScaleMode selects, to scale child controls.
		/// </summary>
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
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		/// <summary>
		/// With KeyPreview on, the form gets key events before the focused control does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyPreview(object form, bool value)
		{
			((Form)form).KeyPreview = value;
		}

		/// <summary>
		/// Has the same effect as SetName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}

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
		/// A performLayout of true applies pending layout requests at once; false leaves them for
		/// the next layout pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformLayout11(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			// Delegates to StaticInitializer.Initialize; the static constructor is the caller.
			Startup5.StaticInitializer.Initialize();
		}
	}
}
