/*
 * Edits SolidWorks custom properties in bulk from a Windows Forms dialog. The constructor fills
 * caption fields from StringResources.StringTable and copies settings from
 * AppStorage.UserDataStore and SwToolbarApp.ToolbarForm, then builds the controls.
 * CollectConfigurationNames turns the configuration flags into a list of configuration names,
 * where an empty name selects the document-level property manager. The worker methods each take
 * one configuration name at a time, rewrite properties through that configuration's
 * CustomPropertyManager, and add one to a shared ref counter for every property they write or
 * delete. The replacements map, filled from a grid by LoadReplacements, drives the replace and
 * delete passes, while the many static one-line helpers cast object arguments to the WinForms,
 * ADO.NET or SolidWorks type they act on.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace CustomPropertyEditor
{
	internal partial class PropertyEditorForm : Form
	{
		/// <summary>
		/// text1 through text61 are filled in the constructor from StringResources.StringTable by
		/// numeric key; they are typed as object, so each use must cast back to string.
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
		private object text37;
		private object text38;
		private object text39;
		private object text40;
		private object text41;
		private object text42;
		private object text43;
		private object text44;
		private object text45;
		private object text46;
		private object text47;
		private object text48;
		private object text49;
		private object text50;
		private object text51;
		private object text52;
		private object text53;
		private object text54;
		private object text55;
		private object text56;
		private object text57;
		private object text58;
		private object text59;
		private object text60;
		private object text61;
		/// <summary>
		/// Disposed in Dispose(true) when non-null; it is cast to IDisposable there, so anything
		/// stored here must implement that interface.
		/// </summary>
		private object components;
		/// <summary>
		/// Read by MainTabControl_SelectedIndexChanged to find the selected page; it also fills
		/// slot 10 of the array built by GetMainTexts.
		/// </summary>
		private object mainTabControl;
		private object text62;
		private object text63;
		private object text64;
		private object text65;
		private object text66;
		private object text67;
		private object text68;
		private object text69;
		private object text70;
		private object text71;
		private object text72;
		private object text73;
		private object text74;
		private object text75;
		private object text76;
		private object text77;
		private object text78;
		private object text79;
		private object text80;
		private object text81;
		private object text82;
		private object text83;
		private object text84;
		private object text85;
		private object text86;
		private object text87;
		private object text88;
		private object text89;
		private object text90;
		private object text91;
		private object text92;
		private object text93;
		private object text94;
		internal object text95;
		private object text96;
		private object text97;
		private object text98;
		private object text99;
		private object text100;
		private object text101;
		private object text102;
		private object text103;
		private object text104;
		private object text105;
		private object text106;
		private object text107;
		private object text108;
		private object text109;
		private object text110;
		private object text111;
		private object text112;
		private object text113;
		private object text114;
		private object text115;
		private object text116;
		private object text117;
		private object text118;
		private object text119;
		private object text120;
		private object text121;
		private object text122;
		private object text123;
		private object text124;
		private object text125;
		private object text126;
		private object text127;
		private object text128;
		private object text129;
		private object text130;
		private object text131;
		private object text132;
		private object text133;
		private object text134;
		private object text135;
		private object text136;
		/// <summary>
		/// One of the two pages that can host sharedControl; the tab handler compares it with the
		/// selected tab by reference.
		/// </summary>
		private object firstTabPage;
		private object text137;
		private object text138;
		private object text139;
		private object secondTabPage;
		private object text140;
		/// <summary>
		/// A single control shown on whichever of firstTabPage or secondTabPage is selected; it is
		/// moved by reassigning its Parent, not duplicated.
		/// </summary>
		private object sharedControl;
		private object text141;
		private object text142;
		private object text143;
		private object text144;
		private object text145;
		private object text146;
		private object text147;
		private object text148;
		private object text149;
		private object text150;
		private object text151;
		private object text152;
		private object text153;
		private object text154;
		private object text155;
		private object text156;
		private object text157;
		private object text158;
		private object text159;
		private object text160;
		private object text161;
		private object text162;
		private object text163;
		private object text164;
		private object text165;
		private object text166;
		private object text167;
		private object text168;
		private object text169;
		private object text170;
		private object text171;
		private object text172;
		private object text173;
		private object text174;
		private object text175;
		private object text176;
		private object text177;
		private object text178;
		private object text179;
		/// <summary>
		/// Set to an empty string in the constructor and fed through WrapValue by BuildCaption to
		/// form the start of the caption.
		/// </summary>
		private object captionPrefix;
		private object text180;
		private object text181;
		private object text182;
		private object text183;
		private object text184;
		private object text185;
		private object text186;
		private object text187;
		private object text188;
		private object text189;
		private object text190;
		private object text191;
		private object text192;
		private object text193;
		/// <summary>
		/// String forms of the settings read in the constructor; the flag-based ones come from
		/// bool.ToString and so hold "True" or "False", while autoAddAuthorName, autoAddAuthorValue
		/// and activeDocumentText hold the store's values as returned.
		/// </summary>
		private object pptAutoAddText;
		private object propertySavingText;
		private object afterUpdateText;
		private object activeDocumentText;
		private object documentOpenText;
		private object autoAddAuthorName;
		private object autoAddAuthorValue;
		private object titleAutoFillText;
		private object userAdminModeText;
		private object saveOnCloseText;
		private object previewEnabledText;
		/// <summary>
		/// Boolean settings copied from AppStorage.UserDataStore in the constructor; the fields
		/// hold the values as they were at that moment.
		/// </summary>
		private bool pptAutoAddEnabled;
		private bool propertySavingEnabled;
		private bool afterUpdate;
		private bool summaryVisible;
		private bool documentOpen;
		private bool startupEnabled;
		private bool loggingEnabled;
		private bool titleAutoFill;
		private bool userAdminMode;
		private bool saveOnClose;
		private bool previewEnabled;
		/// <summary>
		/// Values copied from SwToolbarApp.ToolbarForm and GetUiState in the constructor;
		/// scaleFactorText and uiStateText are stored as their ToString results.
		/// </summary>
		private object resourceLabel;
		private object emptyValue;
		private object scaleFactorText;
		private object uiStateText;
		/// <summary>
		/// numberSetting1 to numberSetting11 get fixed values in the constructor (10, 20, 11, 12,
		/// 13, 20, 30, 31, 50, 60, 70 in order); numberSetting12 is not assigned there and starts
		/// at 0.
		/// </summary>
		private int numberSetting1;
		private int numberSetting2;
		private int numberSetting3;
		private int numberSetting4;
		private int numberSetting5;
		private int numberSetting6;
		private int numberSetting7;
		private int numberSetting8;
		private int numberSetting9;
		private int numberSetting10;
		private int numberSetting11;
		private bool optionFlag13;
		private int numberSetting12;
		/// <summary>
		/// Maps a search text (key) to its substitute (value); ReplaceMatchingValues and
		/// ReplaceTextInProperties substitute with it, and DeleteProperties treats its keys as the
		/// listed property names. Lookups use the default case-sensitive string comparer.
		/// </summary>
		private Dictionary<string, string> replacements;
		/// <summary>
		/// Not created in the constructor, so it is null until something assigns it.
		/// </summary>
		private List<GridRowSnapshots.DataRowSnapshot> rowSnapshots;
		/// <summary>
		/// Configuration selection for CollectConfigurationNames: activeConfiguration starts true
		/// and the other two false, so by default only the active configuration's name is returned.
		/// </summary>
		private bool activeConfiguration;
		private bool allConfigurations;
		private bool includeFileProperties;
		/// <summary>
		/// optionFlag1, 2, 4, 5, 7 and 12 start true in the constructor; the other option flags,
		/// including optionFlag13, keep the default false.
		/// </summary>
		private bool optionFlag1;
		/// <summary>
		/// replaceInValues starts true and replaceInNames false, so ReplaceTextInProperties
		/// rewrites values but leaves property names alone unless the name option is switched on.
		/// </summary>
		private bool replaceInValues;
		private bool replaceInNames;
		/// <summary>
		/// When false, ReplaceTextInProperties leaves values containing the marker string untouched
		/// unless both the key and the replacement also start with that marker.
		/// </summary>
		private bool allowMarkedValues;
		private bool optionFlag2;
		/// <summary>
		/// Visibility filters for AddProperties and AddFileProperties; with both true every entry
		/// is skipped and deselected.
		/// </summary>
		private bool skipHiddenEntries;
		private bool skipVisibleEntries;
		private bool optionFlag3;
		private bool optionFlag4;
		/// <summary>
		/// Guards for DeleteProperties; both start false, so that pass deletes every property name
		/// unless one of them is set.
		/// </summary>
		private bool keepUnlistedProperties;
		private bool keepListedProperties;
		/// <summary>
		/// Starts false, so the add passes leave an existing property with the same name alone and
		/// deselect the entry instead of replacing it.
		/// </summary>
		private bool overwriteExisting;
		private bool optionFlag5;
		private bool optionFlag6;
		private bool optionFlag7;
		private bool optionFlag8;
		private bool optionFlag9;
		private bool optionFlag10;
		private bool optionFlag11;
		/// <summary>
		/// pendingValue1 to pendingValue6 start as empty strings in the constructor; pendingValue7
		/// is not assigned there and stays null.
		/// </summary>
		private object pendingValue1;
		private object pendingValue2;
		private object pendingValue3;
		private object pendingValue4;
		private object pendingValue5;
		private object pendingValue6;
		private bool optionFlag12;
		private object pendingValue7;
		
		/// <summary>
		/// Disposes the components container first, then lets the base Form release its controls
		/// and handle; the base call runs for both disposing and finalizer paths.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null) {
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Reads every resource string and setting before InitializeForm and InitializeTexts run,
		/// so the control setup can use the filled fields. Each flag setting is read twice from the
		/// store, once for its text field and once for its bool field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PropertyEditorForm()
		{
			// Forwards to Bootstrap2.Loader2.DoNothing before any field is assigned.
			ShowInitialMessage();
			this.text1 = LookupResource(133808);
			this.text2 = LookupResource(133900);
			this.text3 = LookupResource(133968);
			this.text4 = LookupResource(25312);
			this.text5 = LookupResource(134020);
			this.text6 = LookupResource(103354);
			this.text7 = LookupResource(134072);
			this.text8 = LookupResource(134188);
			this.text9 = LookupResource(134256);
			this.text10 = LookupResource(134348);
			this.text11 = LookupResource(134400);
			this.text12 = LookupResource(134748);
			this.text13 = LookupResource(134800);
			this.text14 = LookupResource(134852);
			this.text15 = LookupResource(134904);
			this.text16 = LookupResource(134956);
			this.text17 = LookupResource(135008);
			this.text18 = LookupResource(135060);
			this.text19 = LookupResource(135384);
			this.text20 = LookupResource(135436);
			this.text21 = LookupResource(135528);
			this.text22 = LookupResource(22084);
			this.text23 = LookupResource(135596);
			this.text24 = LookupResource(98566);
			this.text25 = LookupResource(135816);
			this.text26 = LookupResource(44778);
			this.text27 = LookupResource(135868);
			this.text28 = LookupResource(28020);
			this.text29 = LookupResource(135920);
			this.text30 = LookupResource(136036);
			this.text31 = LookupResource(136088);
			this.text32 = LookupResource(136180);
			this.text33 = LookupResource(136296);
			this.text34 = LookupResource(136388);
			this.text35 = LookupResource(136520);
			this.text36 = LookupResource(136572);
			this.text37 = LookupResource(136640);
			this.text38 = LookupResource(136708);
			this.text39 = LookupResource(136760);
			this.text40 = LookupResource(136812);
			this.text41 = LookupResource(136840);
			this.text42 = LookupResource(136868);
			this.text43 = LookupResource(136936);
			this.text44 = LookupResource(136988);
			this.text45 = LookupResource(137232);
			this.text46 = LookupResource(137300);
			this.text47 = LookupResource(137368);
			this.text48 = LookupResource(137420);
			this.text49 = LookupResource(137472);
			this.text50 = LookupResource(137500);
			this.text51 = LookupResource(137528);
			this.text52 = LookupResource(137580);
			this.text53 = LookupResource(137632);
			this.text54 = LookupResource(137684);
			this.text55 = LookupResource(138136);
			this.text56 = LookupResource(138188);
			this.text57 = LookupResource(138280);
			this.text58 = LookupResource(44934);
			this.text59 = LookupResource(138332);
			this.text60 = LookupResource(44882);
			this.text61 = LookupResource(44986);
			this.text150 = LookupResource(138464);
			this.text151 = LookupResource(88714);
			this.text152 = LookupResource(138556);
			this.text153 = LookupResource(138672);
			this.text154 = LookupResource(138804);
			this.text155 = LookupResource(139128);
			this.text156 = LookupResource(139196);
			this.text157 = LookupResource(43976);
			this.text158 = LookupResource(139376);
			this.text159 = LookupResource(139532);
			this.text160 = LookupResource(139752);
			this.text161 = LookupResource(139844);
			this.text162 = LookupResource(139912);
			this.text163 = LookupResource(139980);
			this.text164 = LookupResource(140048);
			this.text165 = LookupResource(89698);
			this.text166 = LookupResource(140116);
			this.text167 = LookupResource(140272);
			this.text168 = LookupResource(140340);
			this.text169 = LookupResource(140408);
			this.text170 = LookupResource(140500);
			this.text171 = LookupResource(140592);
			this.text172 = LookupResource(43924);
			this.text173 = LookupResource(43560);
			this.text174 = LookupResource(65382);
			this.text175 = LookupResource(140644);
			this.text176 = LookupResource(140736);
			this.text177 = LookupResource(140764);
			this.text178 = LookupResource(140792);
			this.text179 = LookupResource(140860);
			// The caption prefix is the one caption field not taken from the string table.
			this.captionPrefix = "";
			this.text180 = LookupResource(140912);
			this.text181 = LookupResource(140946);
			this.text182 = LookupResource(140980);
			this.text183 = LookupResource(141014);
			this.text186 = LookupResource(23522);
			this.text187 = LookupResource(23536);
			this.text188 = LookupResource(23550);
			this.text189 = LookupResource(23564);
			this.text190 = LookupResource(23578);
			this.text191 = LookupResource(23592);
			this.text192 = LookupResource(23606);
			this.text193 = LookupResource(23620);
			// bool.ToString yields "True" or "False", so these text fields hold those words rather
			// than localized text.
			this.pptAutoAddText = IsPptAutoAddEnabled().ToString();
			this.propertySavingText = IsPropertySavingEnabled().ToString();
			this.afterUpdateText = IsAfterUpdate().ToString();
			this.activeDocumentText = GetActiveDocument();
			this.documentOpenText = IsDocumentOpen().ToString();
			this.autoAddAuthorName = GetAutoAddAuthorName();
			this.autoAddAuthorValue = GetAutoAddAuthorValue();
			this.titleAutoFillText = IsTitleAutoFill().ToString();
			this.userAdminModeText = IsUserAdminMode().ToString();
			this.saveOnCloseText = IsSaveOnClose().ToString();
			this.previewEnabledText = IsPreviewEnabled().ToString();
			this.pptAutoAddEnabled = IsPptAutoAddEnabled();
			this.propertySavingEnabled = IsPropertySavingEnabled();
			this.afterUpdate = IsAfterUpdate();
			this.summaryVisible = IsSummaryVisible();
			this.documentOpen = IsDocumentOpen();
			this.startupEnabled = IsStartupEnabled();
			this.loggingEnabled = IsLoggingEnabled();
			this.titleAutoFill = IsTitleAutoFill();
			this.userAdminMode = IsUserAdminMode();
			this.saveOnClose = IsSaveOnClose();
			this.previewEnabled = IsPreviewEnabled();
			// Copied from static members of SwToolbarApp.ToolbarForm; ScaleFactor is kept as its
			// string form.
			this.resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
			this.emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
			this.scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
			this.uiStateText = GetUiState().ToString();
			this.numberSetting1 = 10;
			this.numberSetting2 = 20;
			this.numberSetting3 = 11;
			this.numberSetting4 = 12;
			this.numberSetting5 = 13;
			this.numberSetting6 = 20;
			this.numberSetting7 = 30;
			this.numberSetting8 = 31;
			this.numberSetting9 = 50;
			this.numberSetting10 = 60;
			this.numberSetting11 = 70;
			// A fresh empty map; DeleteProperties treats every property as unlisted until
			// LoadReplacements fills it.
			this.replacements = new Dictionary<string, string>();
			// With activeConfiguration true and allConfigurations false, CollectConfigurationNames
			// returns just the active configuration's name until the flags change.
			this.activeConfiguration = true;
			this.optionFlag1 = true;
			this.replaceInValues = true;
			this.optionFlag2 = true;
			this.optionFlag4 = true;
			this.optionFlag5 = true;
			this.optionFlag7 = true;
			this.pendingValue1 = "";
			this.pendingValue2 = "";
			this.pendingValue3 = "";
			this.pendingValue4 = "";
			this.pendingValue5 = "";
			this.pendingValue6 = "";
			this.optionFlag12 = true;
			// Runs after all fields are set; InitializeTexts comes last so it sees both the
			// controls and the loaded strings.
			InitializeForm(this);
			this.InitializeTexts();
		}
		
		/// <summary>
		/// Joins the result of WrapValue(captionPrefix) with a fixed resource string; ConcatStrings
		/// treats a null part as empty, and the cast to string assumes WrapValue returns a string
		/// or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string BuildCaption()
		{
			return (string)ConcatStrings(WrapValue(this.captionPrefix), LookupResource(141112));
		}
		
		/// <summary>
		/// Packs 21 control and text fields into a fixed-position array; slot 10 is mainTabControl
		/// and the rest are text fields in the listed order, so reordering changes what each index
		/// refers to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object[] GetMainTexts()
		{
			object[] result = new object[21];
			result[0] = this.text71;
			result[1] = this.text70;
			result[2] = this.text69;
			result[3] = this.text80;
			result[4] = this.text81;
			result[5] = this.text86;
			result[6] = this.text85;
			result[7] = this.text89;
			result[8] = this.text88;
			result[9] = this.text87;
			result[10] = this.mainTabControl;
			result[11] = this.text142;
			result[12] = this.text141;
			result[13] = this.text105;
			result[14] = this.text107;
			result[15] = this.text106;
			result[16] = this.text136;
			result[17] = this.text112;
			result[18] = this.text111;
			result[19] = this.text131;
			result[20] = this.text133;
			return result;
		}
		
		/// <summary>
		/// Returns text114 to text118 in ascending order as a five-slot array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object[] GetOptionTexts()
		{
			object[] result = new object[5];
			result[0] = this.text114;
			result[1] = this.text115;
			result[2] = this.text116;
			result[3] = this.text117;
			result[4] = this.text118;
			return result;
		}
		
		/// <summary>
		/// Returns ten fields in two descending runs, text124 down to text120 and then text129 down
		/// to text125; the slot order is part of the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object[] GetColumnTexts()
		{
			object[] result = new object[10];
			result[0] = this.text124;
			result[1] = this.text123;
			result[2] = this.text122;
			result[3] = this.text121;
			result[4] = this.text120;
			result[5] = this.text129;
			result[6] = this.text128;
			result[7] = this.text127;
			result[8] = this.text126;
			result[9] = this.text125;
			return result;
		}
		
		/// <summary>
		/// A WinForms control has one parent, so setting Parent moves sharedControl onto the newly
		/// selected page. Selecting any page other than these two leaves it where it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (GetSelectedTab(this.mainTabControl) == this.firstTabPage) {
				SetParentControl(this.sharedControl, this.firstTabPage);
			}
			if (GetSelectedTab(this.mainTabControl) == this.secondTabPage) {
				SetParentControl(this.sharedControl, this.secondTabPage);
			}
		}
		
		/// <summary>
		/// Builds the list of configuration names to process; an empty string entry stands for the
		/// document-level properties. Example: activeConfiguration true, allConfigurations false,
		/// includeFileProperties true gives [active name, ""]. If all three flags are false on a
		/// part or assembly, the list is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<string> CollectConfigurationNames(ModelDoc2 doc, int docType)
		{
			List<string> list = new List<string>();
			// Drawings get a single empty name and skip the configuration flags and the update
			// check entirely.
			if (docType == (int)swDocumentTypes_e.swDocDRAWING) {
				list.Add(string.Empty);
			}
			else {
				if (this.allConfigurations) {
					// GetConfigurationNames returns an object that is cast to string[]; the cast
					// throws if it is not one.
					string[] configurationNames = (string[])doc.GetConfigurationNames();
					list.AddRange(configurationNames);
				}
				// Skipped when allConfigurations is set, because the active configuration is
				// already among all names and would otherwise appear twice.
				if (this.activeConfiguration && !this.allConfigurations) {
					Configuration configuration = doc.ConfigurationManager.ActiveConfiguration;
					list.Add(configuration.Name);
				}
				if (this.includeFileProperties) {
					list.Add(string.Empty);
				}
				// Runs once for every part or assembly list built, after the names are collected.
				VersionUpdate.UpdateWorker.CheckForUpdate();
			}
			return list;
		}
		
		/// <summary>
		/// Swaps property values that equal a replacements key exactly, with a case-sensitive
		/// ordinal comparison. A match writes the replacement into ProtectedValue and Target, then
		/// overwrites ProtectedValue with what GetExtensionValue returns for that target, and
		/// re-creates the property. Later keys are compared against that new value, so one entry
		/// can be rewritten and counted more than once. Returns an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ReplaceMatchingValues(ModelDoc2 doc, string configuration, ref int count)
		{
			CustomPropertyManager customPropertyManager = doc.Extension.get_CustomPropertyManager(configuration);
			string result = "";
			// The second argument is true when configuration is non-empty, i.e. when reading
			// configuration-specific rather than document-level properties; GetStringLength throws
			// on a null name.
			List<App.Config2.ConfigHolder> properties = App.CustomProperties.CustomPropertyReader.ReadProperties(customPropertyManager, GetStringLength(configuration) > 0, null);
			List<Settings.SettingEntry> entries = Settings.SettingEntry.WrapAll(properties);
			foreach (Settings.SettingEntry entry in entries) {
				foreach (string key in this.replacements.Keys) {
					if (!IsStringEqual(entry.ProtectedValue, key)) {
						continue;
					}
					string replacement = this.replacements[key];
					entry.ProtectedValue = replacement;
					entry.Target = replacement;
					entry.ProtectedValue = GetExtensionValue(doc, configuration, entry.Target, customPropertyManager);
					count++;
					// Delete comes first because Add2 does not replace a property that already
					// exists; entry.Timeout is passed as Add2's field-type argument.
					customPropertyManager.Delete((string)entry.Label);
					customPropertyManager.Add2((string)entry.Label, entry.Timeout, (string)entry.ProtectedValue);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Two passes: the first computes a new name and value per entry and flags changed ones
		/// with IsEnabled, and the second writes only those flagged entries. Returns an empty
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ReplaceTextInProperties(ModelDoc2 doc, string configuration, ref int count)
		{
			CustomPropertyManager customPropertyManager = doc.Extension.get_CustomPropertyManager(configuration);
			string result = "";
			List<App.Config2.ConfigHolder> properties = App.CustomProperties.CustomPropertyReader.ReadProperties(customPropertyManager, GetStringLength(configuration) > 0, null);
			List<Settings.SettingEntry> entries = Settings.SettingEntry.WrapAll(properties);
			foreach (Settings.SettingEntry entry in entries) {
				// Value holds the name to write back; it defaults to the current Label so entries
				// with unchanged names are re-added under the same name.
				entry.Value = entry.Label;
				foreach (string key in this.replacements.Keys) {
					string replacement = this.replacements[key];
					// Each name match rebuilds Value from the original Label, not from an earlier
					// Value. With name "AB" and keys A→X then B→Y, Value ends as "AY", so the last
					// matching key in enumeration order decides the name.
					if (this.replaceInNames && IndexOfText(entry.Label, key) != -1) {
						entry.Value = ReplaceText(entry.Label, key, replacement);
						entry.IsEnabled = true;
					}
					// Value replacements, unlike name replacements, accumulate in ProtectedValue
					// across keys.
					if (!this.replaceInValues || IndexOfText(entry.ProtectedValue, key) == -1) {
						continue;
					}
					bool apply = true;
					// Values containing the marker string (compared in lower case) are only
					// changed when allowMarkedValues is set or when both key and replacement also
					// begin with the marker in lower case.
					if (IndexOfText(ToLowerText(entry.ProtectedValue), LookupResource(141224)) != -1 && !this.allowMarkedValues) {
						apply = StartsWithText(ToLowerText(key), LookupResource(141224)) && StartsWithText(ToLowerText(replacement), LookupResource(141224));
					}
					if (apply) {
						entry.ProtectedValue = ReplaceText(entry.ProtectedValue, key, replacement);
						entry.IsEnabled = true;
					}
				}
			}
			// Runs after all replacements are computed, so each changed property is deleted and
			// re-added once, under its possibly renamed Value with its updated ProtectedValue.
			foreach (Settings.SettingEntry entry in entries) {
				if (!entry.IsEnabled) {
					continue;
				}
				count++;
				customPropertyManager.Delete((string)entry.Label);
				customPropertyManager.Add2((string)entry.Value, entry.Timeout, (string)entry.ProtectedValue);
			}
			return result;
		}
		
		/// <summary>
		/// Writes entries into one configuration. An entry is skipped and deselected when it is
		/// visible and skipVisibleEntries is set, or hidden and skipHiddenEntries is set. An
		/// existing name is replaced only with overwriteExisting, otherwise deselected, and a new
		/// name is added. Each write adds one to count. Example: existing [Author], entries Author
		/// (visible) and Rev (hidden), skipHiddenEntries true, overwriteExisting false gives count
		/// 0 with both deselected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string AddProperties(ModelDoc2 doc, string configuration, ref int count, List<Settings.SettingEntry> entries)
		{
			CustomPropertyManager customPropertyManager = doc.Extension.get_CustomPropertyManager(configuration);
			// The name list is read once before the loop and never updated, so two entries with
			// the same Label both take the add branch and both raise count.
			string[] source = (string[])customPropertyManager.GetNames();
			ArrayList arrayList = new ArrayList();
			// GetNames can return null when there are no properties; the check leaves the list
			// empty in that case.
			if (source != null && source.Length > 0) {
				arrayList.AddRange(source);
			}
			foreach (Settings.SettingEntry current in entries) {
				if (current.IsVisible && this.skipVisibleEntries) {
					current.IsSelected = false;
				}
				else {
					if (current.IsVisible || !this.skipHiddenEntries) {
						if (arrayList.Contains(current.Label)) {
							if (this.overwriteExisting) {
								count++;
								customPropertyManager.Delete((string)current.Label);
								customPropertyManager.Add2((string)current.Label, current.Timeout, (string)current.ProtectedValue);
							}
							else {
								current.IsSelected = false;
							}
						}
						else {
							count++;
							customPropertyManager.Add2((string)current.Label, current.Timeout, (string)current.ProtectedValue);
						}
						continue;
					}
					current.IsSelected = false;
				}
			}
			return "";
		}
		
		/// <summary>
		/// The same rules as AddProperties, applied to the document-level properties reached
		/// through the empty configuration name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string AddFileProperties(ModelDoc2 doc, ref int count, List<Settings.SettingEntry> entries)
		{
			CustomPropertyManager customPropertyManager = doc.Extension.get_CustomPropertyManager(string.Empty);
			string[] source = (string[])customPropertyManager.GetNames();
			ArrayList arrayList = new ArrayList();
			if (source != null && source.Length > 0) {
				arrayList.AddRange(source);
			}
			foreach (Settings.SettingEntry current in entries) {
				if (current.IsVisible && this.skipVisibleEntries) {
					current.IsSelected = false;
				}
				else {
					if (current.IsVisible || !this.skipHiddenEntries) {
						if (arrayList.Contains(current.Label)) {
							if (this.overwriteExisting) {
								count++;
								customPropertyManager.Delete((string)current.Label);
								customPropertyManager.Add2((string)current.Label, current.Timeout, (string)current.ProtectedValue);
							}
							else {
								current.IsSelected = false;
							}
						}
						else {
							count++;
							customPropertyManager.Add2((string)current.Label, current.Timeout, (string)current.ProtectedValue);
						}
						continue;
					}
					current.IsSelected = false;
				}
			}
			return "";
		}
		
		/// <summary>
		/// Deletes properties from one configuration depending on whether each name is a key in
		/// replacements. A listed name survives when keepListedProperties is set and an unlisted
		/// name survives when keepUnlistedProperties is set. Example: keys {Rev}, names Rev and
		/// Mat, keepListedProperties true gives one deletion, Mat, with count raised by 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string DeleteProperties(ModelDoc2 doc, string configuration, ref int count)
		{
			CustomPropertyManager customPropertyManager = doc.Extension.get_CustomPropertyManager(configuration);
			string[] names = (string[])customPropertyManager.GetNames();
			ArrayList arrayList = new ArrayList();
			if (names != null && names.Length > 0) {
				// Names are copied into a separate list first, so the loop is not enumerating the
				// manager's own data while it deletes.
				AddRangeToList(arrayList, names);
			}
			foreach (string name in arrayList) {
				bool listed = this.replacements.ContainsKey(name);
				if (listed) {
					if (this.keepListedProperties) {
						continue;
					}
				}
				else if (this.keepUnlistedProperties) {
					continue;
				}
				count++;
				customPropertyManager.Delete(name);
			}
			return "";
		}
		
		/// <summary>
		/// Hands the current map to DataGridHelper.CollectLinkDictionary and stores whatever map it
		/// returns in place of the old one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadReplacements(DataGridView grid)
		{
			this.replacements = DataGridTools.DataGridHelper.CollectLinkDictionary(grid, this.replacements);
		}
		
		/// <summary>
		/// Casts to IDisposable and disposes; an object that does not implement it throws
		/// InvalidCastException. Each helper below casts its object arguments the same way, so a
		/// wrong type fails at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}
		
		/// <summary>
		/// Stops layout until a matching ResumeLayout call; suspend and resume calls must pair up
		/// or the control stays suspended.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}
		
		/// <summary>
		/// Starts batch initialization on a component such as a DataGridView; it must be followed
		/// by EndComponentInit on the same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginComponentInit(object c)
		{
			((ISupportInitialize)c).BeginInit();
		}
		
		/// <summary>
		/// Same action as SuspendControlLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendContainerLayout(object c)
		{
			((Control)c).SuspendLayout();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object c, AnchorStyles d)
		{
			((Control)c).Anchor = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object c, bool d)
		{
			((Control)c).AutoSize = d;
		}
		
		/// <summary>
		/// Builds an opaque color from red, green and blue values, each of which must be in 0 to
		/// 255 or Color.FromArgb throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MakeColor(int c, int d, int e)
		{
			return Color.FromArgb(c, d, e);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object c, Color d)
		{
			((Control)c).ForeColor = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object c, Point d)
		{
			((Control)c).Location = d;
		}
		
		/// <summary>
		/// Returns the table entry for a numeric key as object; callers cast it to string where
		/// needed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupResource(int c)
		{
			return StringResources.StringTable.GetString(c);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object c, Size d)
		{
			((Control)c).Size = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object c, int d)
		{
			((Control)c).TabIndex = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}
		
		/// <summary>
		/// Attaches tip text to one control through the ToolTip component; the first argument must
		/// be the ToolTip, the second the target control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipText(object c, object d, object e)
		{
			((ToolTip)c).SetToolTip((Control)d, (string)e);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyle(object c, bool d)
		{
			((ButtonBase)c).UseVisualStyleBackColor = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object c, bool d)
		{
			((CheckBox)c).Checked = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object c, CheckState d)
		{
			((CheckBox)c).CheckState = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object c)
		{
			return ((Control)c).Controls;
		}
		
		/// <summary>
		/// Adding a control to a collection also sets its Parent to that collection's owner.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object c, object d)
		{
			((Control.ControlCollection)c).Add((Control)d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabItemSize(object c, Size d)
		{
			((TabControl)c).ItemSize = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object c, Padding d)
		{
			((Control)c).Margin = d;
		}
		
		/// <summary>
		/// TabControl.Padding is a Point giving the space around each tab's text, not the inner
		/// Padding used by other controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPadding(object c, Point d)
		{
			((TabControl)c).Padding = d;
		}
		
		/// <summary>
		/// Changing the selected index raises SelectedIndexChanged, which moves sharedControl if
		/// that handler is attached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedTabIndex(object c, int d)
		{
			((TabControl)c).SelectedIndex = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTabSelectedHandler(object c, object d)
		{
			((TabControl)c).SelectedIndexChanged += (EventHandler)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object c, Color d)
		{
			((Control)c).BackColor = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object c, Point d)
		{
			((TabPage)c).Location = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object c, Padding d)
		{
			((Control)c).Padding = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageIndex(object c, int d)
		{
			((TabPage)c).TabIndex = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object c, bool d)
		{
			((Control)c).Visible = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToResizeRows(object c, bool d)
		{
			((DataGridView)c).AllowUserToResizeRows = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridBackColor(object c, Color d)
		{
			((DataGridView)c).BackgroundColor = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridBorderStyle(object c, BorderStyle d)
		{
			((DataGridView)c).BorderStyle = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeadersHeightSizeMode(object c, DataGridViewColumnHeadersHeightSizeMode d)
		{
			((DataGridView)c).ColumnHeadersHeightSizeMode = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridColumns(object c)
		{
			return ((DataGridView)c).Columns;
		}
		
		/// <summary>
		/// The argument must already be a DataGridViewColumn array; columns are appended in array
		/// order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddGridColumns(object c, object d)
		{
			((DataGridViewColumnCollection)c).AddRange((DataGridViewColumn[])d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeadersVisible(object c, bool d)
		{
			((DataGridView)c).RowHeadersVisible = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowTemplate(object c)
		{
			return ((DataGridView)c).RowTemplate;
		}
		
		/// <summary>
		/// Applied to the row template, the height affects rows created afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeight(object c, int d)
		{
			((DataGridViewRow)c).Height = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnAutoSizeMode(object c, DataGridViewAutoSizeColumnMode d)
		{
			((DataGridViewColumn)c).AutoSizeMode = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderText(object c, object d)
		{
			((DataGridViewColumn)c).HeaderText = (string)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object c, object d)
		{
			((DataGridViewColumn)c).Name = (string)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GrayColor()
		{
			return Color.Gray;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckedChangedHandler(object c, object d)
		{
			((CheckBox)c).CheckedChanged += (EventHandler)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupBoxTabStop(object c, bool d)
		{
			((GroupBox)c).TabStop = d;
		}
		
		/// <summary>
		/// With default AutoCheck, checking one radio button unchecks the others in the same
		/// container.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object c, bool d)
		{
			((RadioButton)c).Checked = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioTabStop(object c, bool d)
		{
			((RadioButton)c).TabStop = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRadioCheckedChangedHandler(object c, object d)
		{
			((RadioButton)c).CheckedChanged += (EventHandler)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkTabStop(object c, bool d)
		{
			((LinkLabel)c).TabStop = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkClickedHandler(object c, object d)
		{
			((LinkLabel)c).LinkClicked += (LinkLabelLinkClickedEventHandler)d;
		}
		
		/// <summary>
		/// Fill weight only shares out width among columns whose AutoSizeMode is Fill.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFillWeight(object c, float d)
		{
			((DataGridViewColumn)c).FillWeight = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnToolTipText(object c, object d)
		{
			((DataGridViewColumn)c).ToolTipText = (string)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageVisualStyle(object c, bool d)
		{
			((TabPage)c).UseVisualStyleBackColor = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object c, bool d)
		{
			((Control)c).AllowDrop = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxBorderStyle(object c, BorderStyle d)
		{
			((TextBoxBase)c).BorderStyle = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color BlueColor()
		{
			return Color.Blue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object c, object d)
		{
			((Control)c).Tag = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiline(object c, bool d)
		{
			((TextBoxBase)c).Multiline = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object c, FlatStyle d)
		{
			((ButtonBase)c).FlatStyle = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object c, object d)
		{
			((Control)c).Font = (Font)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object c, object d)
		{
			((ButtonBase)c).Image = (Image)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object c, ContentAlignment d)
		{
			((ButtonBase)c).ImageAlign = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object c, object d)
		{
			((Control)c).Click += (EventHandler)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object c, DockStyle d)
		{
			((Control)c).Dock = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipBalloon(object c, bool d)
		{
			((ToolTip)c).IsBalloon = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipIcon(object c, ToolTipIcon d)
		{
			((ToolTip)c).ToolTipIcon = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipTitle(object c, object d)
		{
			((ToolTip)c).ToolTipTitle = (string)d;
		}
		
		/// <summary>
		/// Scale dimensions and mode are normally set before layout resumes so the form scales from
		/// the right base.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object c, SizeF d)
		{
			((ContainerControl)c).AutoScaleDimensions = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, AutoScaleMode d)
		{
			((ContainerControl)c).AutoScaleMode = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object c, Size d)
		{
			((Form)c).ClientSize = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object c)
		{
			return ((Control)c).Controls;
		}
		
		/// <summary>
		/// With KeyPreview on, the form receives key events before the focused control does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyPreview(object c, bool d)
		{
			((Form)c).KeyPreview = d;
		}
		
		/// <summary>
		/// Same action as SetControlName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlNameAlt(object c, object d)
		{
			((Control)c).Name = (string)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object c, bool d)
		{
			((Form)c).ShowIcon = d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object c, FormStartPosition d)
		{
			((Form)c).StartPosition = d;
		}
		
		/// <summary>
		/// Handlers receive FormClosingEventArgs and can cancel the close by setting Cancel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object c, object d)
		{
			((Form)c).FormClosing += (FormClosingEventHandler)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object c, object d)
		{
			((Form)c).Load += (EventHandler)d;
		}
		
		/// <summary>
		/// Passing true lays out pending changes at once; false only re-enables layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object c)
		{
			((Control)c).PerformLayout();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndComponentInit(object c)
		{
			((ISupportInitialize)c).EndInit();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeContainerLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}
		
		/// <summary>
		/// Forwards to Bootstrap2.Loader2.DoNothing; the constructor calls it first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowInitialMessage()
		{
			Bootstrap2.Loader2.DoNothing();
		}
		
		/// <summary>
		/// Each of these accessors forwards to one member of AppStorage.UserDataStore; the accessor
		/// names do not always match the member read, e.g. IsSaveOnClose reads IsStrictModeEnabled
		/// and IsDocumentOpen reads ReadBoolValue, so go by the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsPptAutoAddEnabled()
		{
			return AppStorage.UserDataStore.GetFlag4();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsPropertySavingEnabled()
		{
			return AppStorage.UserDataStore.GetFlag5();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAfterUpdate()
		{
			return AppStorage.UserDataStore.bAfterUpdate;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveDocument()
		{
			return AppStorage.UserDataStore.ResolveSecret();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDocumentOpen()
		{
			return AppStorage.UserDataStore.ReadBoolValue();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorName()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTName;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorValue()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsTitleAutoFill()
		{
			return AppStorage.UserDataStore.GetFlag0();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsUserAdminMode()
		{
			return AppStorage.UserDataStore.GetFlag1();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSaveOnClose()
		{
			return AppStorage.UserDataStore.IsStrictModeEnabled();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsPreviewEnabled()
		{
			return AppStorage.UserDataStore.IsPreviewEnabled();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSummaryVisible()
		{
			return AppStorage.UserDataStore.GetFlag2();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsStartupEnabled()
		{
			return AppStorage.UserDataStore.GetFlag8();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLoggingEnabled()
		{
			return AppStorage.UserDataStore.GetFlag3();
		}
		
		/// <summary>
		/// Returns ToolbarForm.GetStartupValue(); the constructor stores its string form in
		/// uiStateText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetUiState()
		{
			return SwToolbarApp.ToolbarForm.GetStartupValue();
		}
		
		/// <summary>
		/// Passes the value to FileHelper.JoinFirstTwoParts; BuildCaption uses the result as the
		/// caption's first part.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object WrapValue(object c)
		{
			return FileTools.FileHelper.JoinFirstTwoParts(c);
		}
		
		/// <summary>
		/// string.Concat treats null parts as empty, so a null prefix does not throw here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}
		
		/// <summary>
		/// Returns the data file path from UserDataStore.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingsValue()
		{
			return AppStorage.UserDataStore.GetDataFilePath();
		}
		
		/// <summary>
		/// Returns SettingsManager.IndexOfKey's result, an index rather than a comparison.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareValues(object c, object d)
		{
			return SettingsPersistence.SettingsManager.IndexOfKey(c, d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataSetTables(object c)
		{
			return ((DataSet)c).Tables;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TableCollectionContains(object c, object d)
		{
			return ((DataTableCollection)c).Contains((string)d);
		}
		
		/// <summary>
		/// Returns the named table from the collection; check with TableCollectionContains first
		/// when the table may be missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableByName(object c, object d)
		{
			return ((DataTableCollection)c)[(string)d];
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogError(object c)
		{
			DiagnosticsLogging.DiagnosticLogger.LogError(c);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object c)
		{
			return ((DataGridView)c).Rows;
		}
		
		/// <summary>
		/// Adds one empty row built from the row template and returns its index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddGridRow(object c)
		{
			return ((DataGridViewRowCollection)c).Add();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContextMenu(object c, object d)
		{
			((Control)c).ContextMenuStrip = (ContextMenuStrip)d;
		}
		
		/// <summary>
		/// FindForm returns null when the control is not on a form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object c)
		{
			return ((Control)c).FindForm();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParentControl(object c, object d)
		{
			((Control)c).Parent = (Control)d;
		}
		
		/// <summary>
		/// Forwards to SettingsManager.MatchesControlText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSameValue(object c, object d)
		{
			return SettingsPersistence.SettingsManager.MatchesControlText(c, d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTableName(object c, object d)
		{
			((DataTable)c).TableName = (string)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTableToCollection(object c, object d)
		{
			((DataTableCollection)c).Add((DataTable)d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedTab(object c)
		{
			return ((TabControl)c).SelectedTab;
		}
		
		/// <summary>
		/// Appends every element of the collection; the second argument must implement ICollection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRangeToList(object c, object d)
		{
			((ArrayList)c).AddRange((ICollection)d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ListContains(object c, object d)
		{
			return ((ArrayList)c).Contains(d);
		}
		
		/// <summary>
		/// Returns UpdateScheduler.ShouldContinuePolling().
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsReadOnlyMode()
		{
			return Automation.UpdateScheduler.ShouldContinuePolling();
		}
		
		/// <summary>
		/// Throws NullReferenceException for a null string, so callers must pass a real name; the
		/// empty name for document-level properties gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object c)
		{
			return ((string)c).Length;
		}
		
		/// <summary>
		/// Ordinal, case-sensitive equality; two nulls compare equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsStringEqual(object c, object d)
		{
			return (string)c == (string)d;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object c, object d, object e, object o)
		{
			return string.Concat((string)c, (string)d, (string)e, (string)o);
		}
		
		/// <summary>
		/// Forwards to CustomPropertyReader.GetPropertyText with document, configuration, text and
		/// manager in that order; ReplaceMatchingValues stores its result as the new property
		/// value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExtensionValue(object c, object d, object e, object o)
		{
			return App.CustomProperties.CustomPropertyReader.GetPropertyText(c, d, e, o);
		}
		
		/// <summary>
		/// string.IndexOf(string) compares with the current culture and returns -1 when not found;
		/// the replace pass uses this result to decide whether to replace.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}
		
		/// <summary>
		/// string.Replace swaps every ordinal occurrence of the search text; an empty search text
		/// makes it throw ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object c, object d, object e)
		{
			return ((string)c).Replace((string)d, (string)e);
		}
		
		/// <summary>
		/// Lowers with the current culture, so results can differ between system cultures.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object c)
		{
			return ((string)c).ToLower();
		}
		
		/// <summary>
		/// StartsWith(string) also compares with the current culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object c, object d)
		{
			return ((string)c).StartsWith((string)d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object c)
		{
			return ((RadioButton)c).Checked;
		}
		
		/// <summary>
		/// Returns UserDataStore.GetExecutableFolder().
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRecentDocuments()
		{
			return AppStorage.UserDataStore.GetExecutableFolder();
		}
		
		/// <summary>
		/// Image.FromFile keeps the file locked until the image is disposed and throws for a
		/// missing file or an unreadable image format.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadImageFile(object c)
		{
			return Image.FromFile((string)c);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object c)
		{
			((Control)c).Show();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object c, object d, object e)
		{
			return string.Concat((string)c, (string)d, (string)e);
		}
		
		/// <summary>
		/// Use with MoveEnumerator before GetCurrentItem; Current is undefined until MoveNext has
		/// returned true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListEnumerator(object c)
		{
			return ((ArrayList)c).GetEnumerator();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentItem(object c)
		{
			return ((IEnumerator)c).Current;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveEnumerator(object c)
		{
			return ((IEnumerator)c).MoveNext();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPropertyValue(object c, object d)
		{
			return App.CustomProperties.CustomPropertyReader.GetResolvedValue(c, d);
		}
		
		/// <summary>
		/// Forwards to TableUtilities.FindRowByValue with its three arguments unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLookupValue(object c, object d, object e)
		{
			return DataTableTools.TableUtilities.FindRowByValue(c, d, e);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableColumns(object c)
		{
			return ((DataTable)c).Columns;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ColumnsContain(object c, object d)
		{
			return ((DataColumnCollection)c).Contains((string)d);
		}
		
		/// <summary>
		/// The indexer throws ArgumentException when the column is missing, so ColumnsContain
		/// should be checked first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValue(object c, object d)
		{
			return ((DataRow)c)[(string)d];
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object c)
		{
			return ((CheckBox)c).Checked;
		}
		
		/// <summary>
		/// Forwards to DiagnosticLogger.ClearReport.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowDataSet(object c)
		{
			DiagnosticsLogging.DiagnosticLogger.ClearReport(c);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedTabIndex(object c)
		{
			return ((TabControl)c).SelectedIndex;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object c)
		{
			return ((Control)c).Text;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMapCount(object c)
		{
			return ((Dictionary<string, string>)c).Count;
		}
		
		/// <summary>
		/// Forwards to DiagnosticLogger.ReportNoStack.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowDataGrid(object c)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object c, object d)
		{
			return ((string)c).EndsWith((string)d);
		}
		
		/// <summary>
		/// Calls ToolbarForm.ConfigureButton with a SlideExporter, a Button, a MenuItemPredicate
		/// and an ActionHandler, in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowDialogPanel(object c, object d, object e, object o, object f)
		{
			((SwToolbarForms.ToolbarForm)c).ConfigureButton((DrawingDocs.SlideExporter)d, (Button)e, (SwToolbarForms.ToolbarForm.MenuItemPredicate)o, (SwToolbarForms.ToolbarForm.ActionHandler)f);
		}
		
		/// <summary>
		/// SetPanelTitle, SetPanelSubtitle, SetPanelFooter and SetPanelIndex forward to
		/// SlideExporter's AppendRow, WriteNotesEntry, WriteNotesLine and WritePageNumber
		/// respectively.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelTitle(object c, object d)
		{
			((DrawingDocs.SlideExporter)c).AppendRow((string)d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelSubtitle(object c, object d)
		{
			((DrawingDocs.SlideExporter)c).WriteNotesEntry((string)d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelFooter(object c, object d)
		{
			((DrawingDocs.SlideExporter)c).WriteNotesLine((string)d);
		}
		
		/// <summary>
		/// Saves the document through IModelDoc2.Save, writing any properties the worker methods
		/// changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveDocument(object c)
		{
			((IModelDoc2)c).Save();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object c)
		{
			return ((List<string>)c).Count;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelIndex(object c, int d)
		{
			((DrawingDocs.SlideExporter)c).WritePageNumber(d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabled(object c, bool d)
		{
			((Control)c).Enabled = d;
		}
		
		/// <summary>
		/// The first argument is the message text and the second the window caption.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object c, object d)
		{
			return MessageBox.Show((string)c, (string)d);
		}
		
		/// <summary>
		/// Shows the form modally and blocks until it closes; a form shown this way is not disposed
		/// on close, so the caller must dispose it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog(object c)
		{
			return ((Form)c).ShowDialog();
		}
	}
}
