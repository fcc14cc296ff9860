/*
 * A settings form for a SolidWorks add-in, plus a large set of static one-line helpers. The
 * constructor first takes a snapshot of resource strings, option flags from
 * Factories.SettingsStore2 and product details from AppContext. It then builds the form's controls
 * and creates the settings record and value lookup. On Load the form restores its saved window
 * bounds and stored control values under settingsKey, starts the editor and places the progress
 * dialog's control inside hostPanel. On closing it saves the same bounds and control values under
 * the same key. Fields are declared as object and cast to a concrete type inside the helper that
 * uses them. A wrong type therefore fails there with InvalidCastException, not at compile time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace App.Forms3
{
	internal partial class SettingsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// text1 to text44 hold strings fetched by numeric id through GetResourceString in the
		/// constructor. Each is fetched once, so later changes to the resources do not reach an
		/// open form.
		/// </summary>
		private object text1;
		private object text2;
		private object text3;
		private object text4;
		private object text5;
		private object text6;
		private object text7;
		private object text8;
		private object text9;
		private object text10;
		private object text11;
		private object text12;
		private object text13;
		private object text14;
		/// <summary>
		/// Disposed through DisposeObject in Dispose. Whatever it holds must implement IDisposable,
		/// because that helper casts to it.
		/// </summary>
		private object components;
		internal object externalControl;
		private object controlA;
		/// <summary>
		/// settingControl1 to settingControl8 are the eight controls that GetSettingControls
		/// gathers. The gathered array goes to the settings-store calls made on load and on close.
		/// </summary>
		private object settingControl8;
		private object controlB;
		private object settingControl7;
		private object controlC;
		private object controlD;
		private object settingControl3;
		private object settingControl4;
		private object settingControl2;
		private object settingControl1;
		private object settingControl5;
		/// <summary>
		/// In OnFormLoad the progress dialog's control becomes a child of this panel.
		/// </summary>
		private object hostPanel;
		private object controlE;
		/// <summary>
		/// Its Text is read once in OnFormLoad and passed to the editor. Later edits to it do not
		/// reach the editor through this form.
		/// </summary>
		private object settingControl6;
		private object controlF;
		private object text15;
		private object text16;
		private object text17;
		private object text18;
		private object text19;
		private object text20;
		private object text21;
		private object text22;
		private object text23;
		private object text24;
		private object text25;
		private object text26;
		private object text27;
		private object text28;
		private object text29;
		private object text30;
		private object text31;
		private object text32;
		private object text33;
		private object text34;
		private object text35;
		private object text36;
		/// <summary>
		/// Created as the last step of the constructor, after the settings record.
		/// </summary>
		private object valueLookup;
		private object settingsRecord;
		/// <summary>
		/// Stays null until OnFormLoad runs, so code that reads it before Load gets null.
		/// </summary>
		private object editor;
		/// <summary>
		/// Set true at the start of OnFormLoad and false after its last step. It is the only shown
		/// place that writes this field.
		/// </summary>
		private bool isLoading;
		/// <summary>
		/// Resource string used as the key for restoring bounds and control values on load and for
		/// saving them on close. Because both sides use the same key, they address the same stored
		/// entry.
		/// </summary>
		private object settingsKey;
		/// <summary>
		/// Set to 3 in the constructor. ProgressDialog receives it converted to the string "3".
		/// </summary>
		private int dialogMode;
		private object progressDialog;
		private object controlG;
		private object text37;
		private object text38;
		private object text39;
		private object text40;
		private object text41;
		private object text42;
		private object text43;
		private object text44;
		/// <summary>
		/// String snapshots of the option flags made with bool.ToString, so each holds "True" or
		/// "False". optionText, autoAddAuthorName and autoAddAuthorValue keep the objects returned
		/// by their readers.
		/// </summary>
		private object option1Text;
		private object option2Text;
		private object afterUpdateText;
		private object optionText;
		private object option3Text;
		private object autoAddAuthorName;
		private object autoAddAuthorValue;
		private object option4Text;
		private object option5Text;
		private object option6Text;
		private object option7Text;
		/// <summary>
		/// Bool snapshots of the same settings, read in the constructor. option8, option9 and
		/// option10 have no string counterpart.
		/// </summary>
		private bool option1;
		private bool option2;
		private bool afterUpdate;
		private bool option8;
		private bool option3;
		private bool option9;
		private bool option10;
		private bool option4;
		private bool option5;
		private bool option6;
		private bool option7;
		private object appValue1;
		private object appValue2;
		private object appValue3Text;
		private object appValue4Text;
		/// <summary>
		/// Fixed numbers assigned in the constructor before InitializeComponent is called, so they
		/// hold these values when it runs.
		/// </summary>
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
		private object controlH;
		private object controlI;

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// The disposing flag follows the standard Dispose pattern: managed components are
			// released only on an explicit Dispose, not when disposing is false. The null test
			// covers a form whose components were never created.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			// The base Form still has to release its own handle and child controls, so this call
			// runs whatever the branch above did.
			base.Dispose(disposing);
		}
		/// <summary>
		/// Returns the sheet's format name with one resource substring removed. When the result
		/// equals a second resource string or is empty, the size-based name from DrawingSheetReader
		/// is used instead.
		/// </summary>
		internal string GetSheetSizeName(Sheet swsheet)
		{
			global::DrawingExport2.DrawingSheetReader sheetReader = new global::DrawingExport2.DrawingSheetReader();
			string func = null;
			double sheetWidth = 0d;
			double sheetHeight = 0d;

			// The format name comes from DrawingSheetReader through ReadSheetFormatName and is
			// then cast to string.
			func = (string)ReadSheetFormatName(sheetReader, swsheet);
			// The removal deletes every occurrence of the resource substring. If the format name
			// consists only of that substring, Replace returns "" and the empty-string test below
			// applies.
			func = (string)ReplaceText(func, GetResourceString(287032), "");
			// StringEquals uses the string == operator, so the comparison is by value and ordinal,
			// with case counting.
			if (StringEquals(func, GetResourceString(71174)) || StringEquals(func, ""))
			{
				// GetSize fills the two doubles through ref. They start at zero, and those zeros
				// reach GetStandardSizeName unchanged if the call leaves them untouched.
				swsheet.GetSize(ref sheetWidth, ref sheetHeight);
				// The name is worked out from the measured width and height alone, so two sheets
				// of the same size get the same name whatever their formats are called.
				func = sheetReader.GetStandardSizeName(sheetWidth, sheetHeight);
			}
			// Returns the adjusted format name unchanged when neither fallback condition held.
			return func;
		}

		/// <summary>
		/// The order matters here: the snapshot fields must be set before InitializeComponent is
		/// called, and the settings record and lookup are built after it.
		/// </summary>
		internal SettingsForm()
		{
			text1 = GetResourceString(449568);
			text2 = GetResourceString(26286);
			text3 = GetResourceString(242796);
			text4 = GetResourceString(97032);
			text5 = GetResourceString(25618);
			text6 = GetResourceString(242020);
			text7 = GetResourceString(242088);
			text8 = GetResourceString(242156);
			text9 = GetResourceString(242224);
			text10 = GetResourceString(242292);
			text11 = GetResourceString(26182);
			text12 = GetResourceString(241860);
			text13 = GetResourceString(65958);
			text14 = GetResourceString(449636);
			text15 = GetResourceString(449704);
			text16 = GetResourceString(449756);
			text17 = GetResourceString(449808);
			text18 = GetResourceString(449860);
			text19 = GetResourceString(449912);
			text20 = GetResourceString(449964);
			text21 = GetResourceString(450016);
			text22 = GetResourceString(450068);
			text23 = GetResourceString(450120);
			text24 = GetResourceString(450172);
			text25 = GetResourceString(224644);
			text26 = GetResourceString(241024);
			text27 = GetResourceString(97940);
			text28 = GetResourceString(87152);
			text29 = GetResourceString(241052);
			text30 = GetResourceString(241172);
			text31 = GetResourceString(141868);
			text32 = GetResourceString(241288);
			text33 = GetResourceString(241356);
			text34 = GetResourceString(241408);
			text35 = GetResourceString(143302);
			text36 = GetResourceString(241500);
			// The key is read here, in the constructor, so it is already set when the Load and
			// FormClosing handlers run.
			settingsKey = GetResourceString(450224);
			dialogMode = 3;
			text37 = GetResourceString(31776);
			text38 = GetResourceString(31790);
			text39 = GetResourceString(31804);
			text40 = GetResourceString(31818);
			text41 = GetResourceString(31832);
			text42 = GetResourceString(31846);
			text43 = GetResourceString(31860);
			text44 = GetResourceString(31874);
			// Each Read call is made separately for the string field and again below for the bool
			// field, so each setting is read from the store twice.
			option1Text = ReadOption1().ToString();
			option2Text = ReadOption2().ToString();
			afterUpdateText = GetAfterUpdateFlag().ToString();
			optionText = ReadOptionText();
			option3Text = ReadOption3().ToString();
			autoAddAuthorName = GetAutoAddAuthorName();
			autoAddAuthorValue = GetAutoAddAuthorValue();
			option4Text = ReadOption4().ToString();
			option5Text = ReadOption5().ToString();
			option6Text = ReadOption6().ToString();
			option7Text = ReadOption7().ToString();
			// These bools are the values the form holds. The strings above are separate copies,
			// and updating one kind does not change the other.
			option1 = ReadOption1();
			option2 = ReadOption2();
			afterUpdate = GetAfterUpdateFlag();
			option8 = ReadOption8();
			option3 = ReadOption3();
			option9 = ReadOption9();
			option10 = ReadOption10();
			option4 = ReadOption4();
			option5 = ReadOption5();
			option6 = ReadOption6();
			option7 = ReadOption7();
			// Product name and code are stored as returned. The version and the value from
			// GetAppContextValue are stored as text through ToString.
			appValue1 = global::AppContextLib.AppContext.ProductName;
			appValue2 = global::AppContextLib.AppContext.ProductCode;
			appValue3Text = global::AppContextLib.AppContext.ProductVersion.ToString();
			appValue4Text = GetAppContextValue().ToString();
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
			InitializeComponent();
			// Created only after the layout call above, so it runs before any settings record
			// exists.
			settingsRecord = CreateSettingsRecord(new global::SettingsDialogs.SettingsForm(1));
			// Built with no arguments. No shown member reads it.
			valueLookup = new global::eRDdgWSAUNcv6uYJ4Si.Yg6dAjSlOcOeQsvW0pP();
		}
		/// <summary>
		/// Save order on close: first the bounds of the nearest Form found by FindForm, with the
		/// flag set to true, then the current values of the eight setting controls. Both use
		/// settingsKey.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			StoreWindowBounds(FindParentForm(this), settingsKey, true);
			// The bool returned by MatchesControlValue is not used here.
			CheckControlValues(GetSettingControls(), settingsKey);
		}

		/// <summary>
		/// Steps run in order: stored values go back into the setting controls, then window bounds
		/// are restored, then the editor is created and seeded, and finally the progress dialog is
		/// built and reparented. isLoading stays true while these steps run.
		/// </summary>
		internal void OnFormLoad(object sender, EventArgs e)
		{
			isLoading = true;
			// The count returned by CountMatchingItems is not used; only the call's effect on the
			// controls is needed.
			CountMatches(GetSettingControls(), settingsKey);
			LoadWindowBounds(FindParentForm(this), settingsKey);
			// Built with the argument 101. It is created before ApplyEditorText, which needs an
			// existing instance.
			editor = new global::AeG4WZYKSMS5A5TZV9e.yOiEq5YJs37QNHT6WGX(101);
			ApplyEditorText(editor, GetControlText(settingControl6));
			// The dialog's parent is the nearest Form found by FindForm, cast to Form, with
			// dialogMode passed as text.
			progressDialog = new global::AuthorPanelTools.ProgressDialog(dialogMode.ToString(), (Form)FindParentForm(this));
			// Setting Parent to hostPanel adds the control to the panel's Controls collection and
			// removes it from any earlier parent.
			SetParentControl(((global::AuthorPanelTools.ProgressDialog)progressDialog).xHZQTHtkcua, hostPanel);
			isLoading = false;
		}
		/// <summary>
		/// Builds a new array on each call, in the order settingControl1 to settingControl8. A
		/// field that is still null stays null in the array, because casting null to Control
		/// succeeds.
		/// </summary>
		private System.Windows.Forms.Control[] GetSettingControls()
		{
			System.Windows.Forms.Control[] func = new System.Windows.Forms.Control[] {
				(Control)this.settingControl1,
				(Control)this.settingControl2,
				(Control)this.settingControl3,
				(Control)this.settingControl4,
				(Control)this.settingControl5,
				(Control)this.settingControl6,
				(Control)this.settingControl7,
				(Control)this.settingControl8};

			return func;
		}
		/// <summary>
		/// The helpers from here on wrap one call each and take their inputs as object, casting
		/// them to the needed type. Each carries NoInlining so it stays a separate method call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c) { ((IDisposable)c).Dispose(); }
		/// <summary>
		/// ReadOption1 to ReadOption10, GetAfterUpdateFlag and ReadOptionText read the current
		/// values straight from Factories.SettingsStore2. Nothing is cached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadOption1() { return global::Factories.SettingsStore2.ayLLDJbngqf(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadOption2() { return global::Factories.SettingsStore2.qyoLDTrW0q7(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetAfterUpdateFlag() { return global::Factories.SettingsStore2.bAfterUpdate; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadOptionText() { return global::Factories.SettingsStore2.s9CLcSu6FNW(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadOption3() { return global::Factories.SettingsStore2.i1mLcPDrGH0(); }
		/// <summary>
		/// Returns the SettingsStore2 fields bAutoAddAuthorPPTName and bAutoAddAuthorPPTValue as
		/// object, with no conversion.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorName() { return global::Factories.SettingsStore2.bAutoAddAuthorPPTName; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorValue() { return global::Factories.SettingsStore2.bAutoAddAuthorPPTValue; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadOption4() { return global::Factories.SettingsStore2.MPkLcXdO3pn(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadOption5() { return global::Factories.SettingsStore2.h0eLcxJpru2(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadOption6() { return global::Factories.SettingsStore2.KgkLDM1kh90(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadOption7() { return global::Factories.SettingsStore2.RMbLDVtBaFc(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadOption8() { return global::Factories.SettingsStore2.ULtLczG0qHw(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadOption9() { return global::Factories.SettingsStore2.uXJLDOn0FUW(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadOption10() { return global::Factories.SettingsStore2.FHVLDksm9gx(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAppContextValue() { return global::AppContextLib.AppContext.Wjb9by36Vcl(); }
		/// <summary>
		/// Casts its argument to SettingsDialogs.SettingsForm and returns that instance's
		/// BuildSettingsRecord result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateSettingsRecord(object c) { return ((global::SettingsDialogs.SettingsForm)c).BuildSettingsRecord(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountMatches(object c, object d) { return global::SettingsStore.SettingsManager.CountMatchingItems(c, d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadWindowBounds(object c, object d) { global::SettingsStore.SettingsManager.RestoreWindowBounds(c, d); }
		/// <summary>
		/// Moving a control to a new parent takes it out of its old parent's collection, as
		/// WinForms keeps one parent per control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParentControl(object c, object d) { ((Control)c).Parent = (Control)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object c) { return ((Control)c).Text; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyEditorText(object c, object d) { ((global::AeG4WZYKSMS5A5TZV9e.yOiEq5YJs37QNHT6WGX)c).FgP9F8iVtLL((string)d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindParentForm(object c) { return ((Control)c).FindForm(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StoreWindowBounds(object c, object d, bool e) { global::SettingsStore.SettingsManager.SaveWindowBounds(c, d, e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckControlValues(object c, object d) { return global::SettingsStore.SettingsManager.MatchesControlValue(c, d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetCheckBoxChecked(object c) { return ((CheckBox)c).Checked; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetRadioChecked(object c) { return ((RadioButton)c).Checked; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSlideColumns(object c) { ((global::PptExport.SlideExporter)c).AddColumnDefinitions(); }
		/// <summary>
		/// Returns the Lines array of a TextBoxBase, which is the text split at line breaks into a
		/// new string array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTextLines(object c) { return ((TextBoxBase)c).Lines; }
		/// <summary>
		/// All four arguments after the dialog are cast to their exact types: SlideExporter,
		/// Button, ActionKind and ActionCallback. A null for a reference type passes the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunProgressAction(object c, object d, object e, object o, object @as) { ((global::AuthorPanelTools.ProgressDialog)c).Run((global::PptExport.SlideExporter)d, (System.Windows.Forms.Button)e, (global::AuthorPanelTools.ProgressDialog.ActionKind)o, (global::AuthorPanelTools.ProgressDialog.ActionCallback)@as); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSlideRow(object c, object d) { ((global::PptExport.SlideExporter)c).AppendNewRow((string)d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ActivateDoc(object c) { return global::ActiveDocHost.SolidWorksDocumentHelper.ActivateDocument(c); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckSingleHeader(object c) { return ((global::DrawingAutomation.DrawingConfig)c).HasSingleHeader(); }
		/// <summary>
		/// Compares with the string != operator, so two nulls count as equal and null differs from
		/// "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringNotEquals(object c, object d) { return (string)c != (string)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool RebuildModel(object c) { return ((IModelDoc2)c).EditRebuild3(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object c) { return ((string)c).Length; }
		/// <summary>
		/// string.Concat treats a null argument as an empty string, so ConcatStrings(null, "x")
		/// returns "x". ConcatThreeStrings and ConcatFourStrings behave the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d) { return string.Concat((string)c, (string)d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddBoldBodyCell(object c, object d) { ((global::PptExport.SlideExporter)c).AppendBodyColumnBold((string)d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c) { return ((System.Exception)c).Message; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ZoomToFit(object c) { ((IModelDoc2)c).ViewZoomtofit2(); }
		/// <summary>
		/// ToLower uses the current culture's casing rules, so the result can depend on the
		/// machine's locale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerString(object c) { return ((string)c).ToLower(); }
		/// <summary>
		/// Uses the string == operator, so the comparison is ordinal and case-sensitive and does
		/// not throw on null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object c, object d) { return (string)c == (string)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreatePdfExportData(object c, object d, bool e, int o) { return ((global::SheetExport.SheetPdfExporter)c).BuildPdfExportData((ModelDoc2)d, e, o); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CanCloseCurrentSession() { return global::Flags.SessionCloser.CanCloseSession(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadSecondField(object c) { return global::FileUtilities.FileTools.GetSecondField(c); }
		/// <summary>
		/// Casts to List&lt;string&gt;, so any other list type fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object c) { return ((List<string>)c).Count; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object c, object d, object e, object o) { return string.Concat((string)c, (string)d, (string)e, (string)o); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object c, object d, object e) { return string.Concat((string)c, (string)d, (string)e); }
		/// <summary>
		/// File.Exists returns false, rather than throwing, for a null, empty or invalid path and
		/// for a file the caller cannot access.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c) { return File.Exists((string)c); }
		/// <summary>
		/// File.Delete does not throw when the file is missing, but it does throw when the
		/// directory part of the path does not exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object c) { File.Delete((string)c); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddBodyCell(object c, object d) { ((global::PptExport.SlideExporter)c).AppendBodyColumn((string)d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitPath(object c) { return global::FileUtilities.FileTools.BuildPathSegments(c); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool RunDocumentAction(object c, object d, object e, object o) { return ((global::SolidWorksDocumentTasks.SolidWorksDocumentHelper)c).ApplyProperty((ModelDoc2)d, (string)e, o); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatText(object c, object d, bool e) { return global::ValueComparison.TextFileHelper.FormatTextWithFlag(c, d, e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSixthCell(object c, object d) { ((global::PptExport.SlideExporter)c).AppendSixthColumn((string)d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseDocument(object c, object d) { global::SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(c, d); }
		/// <summary>
		/// Calls the int-returning GetType of the SolidWorks IAnnotation interface, not
		/// System.Object.GetType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAnnotationType(object c) { return ((IAnnotation)c).GetType(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadSheetFormatName(object c, object d) { return ((global::DrawingExport2.DrawingSheetReader)c).GetSheetFormatName((Sheet)d); }
		/// <summary>
		/// String.Replace with "" as the replacement removes each match. It throws when the search
		/// string is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object c, object d, object e) { return ((string)c).Replace((string)d, (string)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatTextWith(object c, object d, object e) { return global::ValueComparison.TextFileHelper.FormatTextThree(c, d, e); }
		/// <summary>
		/// Every resource lookup in this form, including the one for settingsKey, goes through this
		/// wrapper with a numeric id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int c) { return global::Resources.ResourceLookup.GetString(c); }
		/// <summary>
		/// SuspendControlLayout and SuspendControlLayoutAlt do the same thing. Each SuspendLayout
		/// must be matched by a ResumeLayout, or layout stays suspended for that control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object c) { ((Control)c).SuspendLayout(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayoutAlt(object c) { ((Control)c).SuspendLayout(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object c) { return ((Control)c).Controls; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object c, object d) { ((Control.ControlCollection)c).Add((Control)d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object c, Point d) { ((Control)c).Location = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object c, DockStyle d) { ((Control)c).Dock = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d) { ((Control)c).Name = (string)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object c, FormStartPosition d) { ((Form)c).StartPosition = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object c, Size d) { ((Control)c).Size = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object c, int d) { ((Control)c).TabIndex = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object c, AnchorStyles d) { ((Control)c).Anchor = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object c, bool d) { ((ListControl)c).FormattingEnabled = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object c) { return ((ComboBox)c).Items; }
		/// <summary>
		/// The argument must be an object[]. A string[] also passes, because arrays of reference
		/// types convert covariantly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboItems(object c, object d) { ((ComboBox.ObjectCollection)c).AddRange((object[])d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object c, object d) { ((Control)c).Text = (string)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object c, bool d) { ((Control)c).AutoSize = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object c, FlatStyle d) { ((ButtonBase)c).FlatStyle = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object c, bool d) { ((ButtonBase)c).UseVisualStyleBackColor = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object c, object d) { ((Control)c).Font = (System.Drawing.Font)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkTabStop(object c, bool d) { ((LinkLabel)c).TabStop = d; }
		/// <summary>
		/// Adds a handler without removing earlier ones. Calling it twice with the same delegate
		/// makes the handler run twice per click, and the same holds for AddClick, AddLoad and
		/// AddFormClosing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkClicked(object c, object d) { ((LinkLabel)c).LinkClicked += (LinkLabelLinkClickedEventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupTabStop(object c, bool d) { ((GroupBox)c).TabStop = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor() { return Color.Blue; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object c, Color d) { ((Control)c).ForeColor = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioTabStop(object c, bool d) { ((RadioButton)c).TabStop = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object c, bool d) { ((RadioButton)c).Checked = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object c, Color d) { ((Control)c).BackColor = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object c, ContentAlignment d) { ((ButtonBase)c).ImageAlign = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClick(object c, object d) { ((Control)c).Click += (EventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object c, bool d) { ((CheckBox)c).Checked = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object c, CheckState d) { ((CheckBox)c).CheckState = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object c, bool d) { ((Control)c).Visible = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object c, bool d) { ((Control)c).AllowDrop = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object c, SizeF d) { ((ContainerControl)c).AutoScaleDimensions = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, AutoScaleMode d) { ((ContainerControl)c).AutoScaleMode = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object c, Size d) { ((Form)c).ClientSize = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object c) { return ((Control)c).Controls; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyPreview(object c, bool d) { ((Form)c).KeyPreview = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object c, object d) { ((Control)c).Name = (string)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosing(object c, object d) { ((Form)c).FormClosing += (FormClosingEventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoad(object c, object d) { ((Form)c).Load += (EventHandler)d; }
		/// <summary>
		/// With false, the suspend count is lowered but no layout runs, which leaves the work to a
		/// later PerformControlLayout call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool d) { ((Control)c).ResumeLayout(d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object c) { ((Control)c).PerformLayout(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutAlt(object c, bool d) { ((Control)c).ResumeLayout(d); }
	}
}
