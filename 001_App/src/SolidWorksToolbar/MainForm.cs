/*
 * Drives a Windows Forms dialog that walks the feature tree of an open SolidWorks assembly,
 * renaming components with running numbers or analysing referenced components, and remembers its
 * control values between sessions. On Load it builds an AssemblyInspector with a BomExporter2
 * keyed by the owning form's tag, restores the two tab control groups and bumps a stored counter.
 * FormClosing writes those values back. The numbering and reference walks recurse into
 * sub-assemblies: each one opens, activates and later closes the child document. A HasComponents
 * flag on the inspector is checked at entry and after every component found, and stops the whole
 * walk. Almost every control and library call goes through a one-line static wrapper, so most
 * fields are typed object and cast where they are used.
 */
using AssemblyAutomation;
using Authoring;
using Bootstrap2;
using BomExport2;
using ComHelpers;
using ConfigurationDialogs;
using DiagnosticsLogging;
using EmbeddedResources;
using LoaderServices;
using PptAuthorTools;
using ProcessMonitor.Utilities;
using SettingsPersistence;
using SolidWorks.Interop.sldworks;
using SolidWorksAutomation2;
using SolidWorksDocumentTasks;
using StartupDialogs;
using StringResources;
using TextFileTools;
using Toolbar.Support;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SolidWorksToolbar
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// String-table entries loaded once in the constructor, in order, before
		/// InitializeComponent runs.
		/// </summary>
		private object text01;
		private object text02;
		private object text03;
		private object text04;
		private object text05;
		private object text06;
		private object text07;
		private object text08;
		private object text09;
		private object text10;
		private object text11;
		/// <summary>
		/// Set on Load to the stored AddTH_X setting plus one and written back to that setting on
		/// close; it stays 0 if the Load block throws before assigning it.
		/// </summary>
		private int addThCounter;
		/// <summary>
		/// Holds the AssemblyInspector created in MainForm_Load. Every use casts it, so it must be
		/// that type and must exist before any walk or settings handler runs.
		/// </summary>
		private object controller;
		/// <summary>
		/// Both counters are set to 1 in the constructor.
		/// </summary>
		private int firstCounter;
		private int secondCounter;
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
		/// <summary>
		/// Disposed in Dispose only when it is non-null, through an IDisposable cast.
		/// </summary>
		private object components;
		private object control01;
		private object useReferencedConfigurationRadio;
		private object control02;
		private object numberStepNumeric;
		private object control03;
		private object numberTextBox;
		private object control04;
		internal object control05;
		private object tabControl;
		private object control06;
		private object control07;
		private object referenceKeyRadio;
		private object control08;
		private object control09;
		private object control10;
		private object control11;
		private object control12;
		private object control13;
		private object control14;
		private object alternateNumberTextBox;
		private object alternateStepNumeric;
		private object counterNumeric;
		private object useAlternateCheckBox;
		private object control15;
		private object secondTabPage;
		private object control16;
		private object control17;
		private object control18;
		private object control19;
		private object control20;
		private object control21;
		private object control22;
		private object control23;
		private object suffixTextBox;
		private object control24;
		private object control25;
		private object control26;
		private object control27;
		private object control28;
		private object selectionLabel;
		private object showHelpCheckBox;
		private object firstTabPage;
		private object control29;
		private object control30;
		private object control31;
		private object control32;
		private object control33;
		private object control34;
		private object control35;
		private object control36;
		private object control37;
		private object optionControl1;
		private object control38;
		private object optionControl2;
		private object control39;
		private object enableOptionsCheckBox;
		/// <summary>
		/// Moved, with sharedPanel, between the two tab pages whenever the selected tab changes, so
		/// one instance serves both pages.
		/// </summary>
		private object sharedControl;
		private object control40;
		private object sharedPanel;
		private object control41;
		private object control42;
		private object control43;
		private object control44;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MainForm()
		{
			// Runs before any string lookup, so the loader call finishes before the string table
			// is first read.
			InitializeLibrary();
			text01 = GetResourceString(206050);
			text02 = GetResourceString(206142);
			text03 = GetResourceString(206234);
			text04 = GetResourceString(206302);
			text05 = GetResourceString(206434);
			text06 = GetResourceString(206486);
			text07 = GetResourceString(206706);
			text08 = GetResourceString(206926);
			text09 = GetResourceString(206978);
			text10 = GetResourceString(207046);
			text11 = GetResourceString(207098);
			// The counters are set between string loads; both start at 1, not 0.
			firstCounter = 1;
			secondCounter = 1;
			text12 = GetResourceString(207214);
			text13 = GetResourceString(207282);
			text14 = GetResourceString(83488);
			text15 = GetResourceString(189648);
			text16 = GetResourceString(72296);
			text17 = GetResourceString(207334);
			text18 = GetResourceString(207386);
			text19 = GetResourceString(207438);
			text20 = GetResourceString(207490);
			text21 = GetResourceString(207558);
			text22 = GetResourceString(207610);
			text23 = GetResourceString(207766);
			text24 = GetResourceString(207818);
			text25 = GetResourceString(207870);
			text26 = GetResourceString(207938);
			text27 = GetResourceString(208006);
			text28 = GetResourceString(208058);
			text29 = GetResourceString(208086);
			text30 = GetResourceString(208114);
			text31 = GetResourceString(208182);
			text32 = GetResourceString(208250);
			text33 = GetResourceString(208318);
			text34 = GetResourceString(208410);
			text35 = GetResourceString(208478);
			text36 = GetResourceString(208530);
			text37 = GetResourceString(208582);
			text38 = GetResourceString(17434);
			text39 = GetResourceString(208698);
			text40 = GetResourceString(208726);
			text41 = GetResourceString(208778);
			text42 = GetResourceString(208830);
			text43 = GetResourceString(208882);
			text44 = GetResourceString(208934);
			text45 = GetResourceString(209002);
			text46 = GetResourceString(209070);
			text47 = GetResourceString(209138);
			text48 = GetResourceString(17326);
			text49 = GetResourceString(17354);
			text50 = GetResourceString(15314);
			text51 = GetResourceString(209190);
			text52 = GetResourceString(209242);
			text53 = GetResourceString(209270);
			text54 = GetResourceString(209362);
			text55 = GetResourceString(188252);
			// Called last, after every string field and both counters already hold their values.
			InitializeComponent();
		}

		/// <summary>
		/// Reads an integer from the owning form through AppMonitor.ParseTagOrDefault, passing 42
		/// as the fallback. Each BomExporter2 is built with this value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		private int GetFormTag()
		{
			// FindForm returns null when the control is not yet on a form; that null is passed on
			// as the form.
			return GetWindowValue(GetParentForm(this), 42);
		}

		/// <summary>
		/// Builds the controller before anything reads it. The later steps restore saved control
		/// values, advance the counter and sync the enabled states to the restored check boxes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainForm_Load(object sender, EventArgs e)
		{
			// The inspector must exist before Exporter is assigned on the next line; the label
			// text on the line after that reads the new exporter.
			controller = new AssemblyInspector();
			((AssemblyInspector)controller).Exporter = new BomExporter2(GetFormTag());
			SetControlText(selectionLabel, GetSelectedPages(((AssemblyInspector)controller).Exporter, true));
			// Pairs each control array with its own string-table key; FormClosing uses the same
			// two keys with the same arrays. The returned index is discarded.
			CompareValues(GetFirstTabControls(), GetResourceString(209454));
			CompareValues(GetSecondTabControls(), GetResourceString(209476));
			// Any exception here is swallowed. If the counter increment throws (NumericUpDown
			// rejects values above Maximum), addThCounter keeps 0 because the settings read comes
			// after it.
			try
			{
				// Adds exactly 1 to the current value, for example 5 becomes 6.
				SetNumericValue(counterNumeric, IncrementValue(GetNumericValue(counterNumeric)));
				// A stored AddTH_X of 3 gives 4, and FormClosing writes 4 back unless the field
				// changes meanwhile.
				addThCounter = GetAddTHX(GetSettings()) + 1;
			}
			catch
			{
			}
			// The handlers ignore their arguments, so calling them with nulls applies the restored
			// check box states to the controls they enable.
			enableOptionsCheckBox_CheckedChanged(null, null);
			useAlternateCheckBox_CheckedChanged(null, null);
			// Passes the owning form and true to AppMonitor.SetEnabled as the last step of
			// loading.
			SetTreeEnabled(GetParentForm(this), true);
		}

		/// <summary>
		/// Mirrors MainForm_Load: control values are saved under the same keys, then the counter is
		/// stored and the settings persisted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The boolean result is ignored; closing continues whatever it returns.
			SetControlValue(GetFirstTabControls(), GetResourceString(209454));
			SetControlValue(GetSecondTabControls(), GetResourceString(209476));
			// A failure while storing or saving settings is swallowed, so the form still closes.
			try
			{
				SetAddTHX(GetSettings(), addThCounter);
				SaveSettings(GetSettings());
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns a new 14-element array on each call. Every field listed must already hold a
		/// Control, or the cast throws InvalidCastException. The order is the one used for both
		/// restoring and saving under the first key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		private Control[] GetFirstTabControls()
		{
			return new Control[14]
			{
				(Control)tabControl,
				(Control)control09,
				(Control)control08,
				(Control)referenceKeyRadio,
				(Control)control11,
				(Control)control14,
				(Control)control13,
				(Control)numberTextBox,
				(Control)alternateNumberTextBox,
				(Control)numberStepNumeric,
				(Control)alternateStepNumeric,
				(Control)counterNumeric,
				(Control)useAlternateCheckBox,
				(Control)showHelpCheckBox
			};
		}

		/// <summary>
		/// Same pattern as GetFirstTabControls with 11 controls, used with the second key at Load
		/// and close.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		private Control[] GetSecondTabControls()
		{
			return new Control[11]
			{
				(Control)control20,
				(Control)control16,
				(Control)suffixTextBox,
				(Control)control36,
				(Control)control31,
				(Control)control44,
				(Control)control32,
				(Control)control38,
				(Control)optionControl1,
				(Control)enableOptionsCheckBox,
				(Control)control41
			};
		}

		/// <summary>
		/// Passes the integer 42 to ShellHelper.WriteIntegerLine.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void helpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowHelp(42);
		}

		/// <summary>
		/// Calls AppMonitor.GetFormById with 101 and discards the returned object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void showFormButton_Click(object sender, EventArgs e)
		{
			GetString(101);
		}

		/// <summary>
		/// Re-parents the shared panel and control into the newly selected page. Setting Parent
		/// removes a control from its previous parent's Controls collection, so it appears on one
		/// page at a time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The tag is reset on every tab change, before the move.
			SetTag(sharedControl, GetResourceString(25578));
			// Only indices 0 and 1 are handled; any other index leaves both controls on their
			// current page.
			if (GetSelectedTabIndex(tabControl) == 0)
			{
				SetParentControl(sharedPanel, firstTabPage);
				SetParentControl(sharedControl, firstTabPage);
			}
			else if (GetSelectedTabIndex(tabControl) == 1)
			{
				SetParentControl(sharedPanel, secondTabPage);
				SetParentControl(sharedControl, secondTabPage);
			}
			// Sending the panel to the back of the z-order lets the page's other controls draw
			// over it.
			SendControlToBack(sharedPanel);
		}

		/// <summary>
		/// Replaces the exporter only when the settings dialog returns OK, so Cancel keeps the
		/// current exporter and label text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void settingsButton_Click(object sender, EventArgs e)
		{
			SettingsForm settingsForm = new SettingsForm(GetFormTag());
			// ShowDialog is modal, so this waits until the settings form closes.
			if (ShowDialogResult(settingsForm) != DialogResult.OK)
			{
				return;
			}
			((AssemblyInspector)controller).Exporter = new BomExporter2(GetFormTag());
			SetControlText(selectionLabel, GetSelectedPages(((AssemblyInspector)controller).Exporter, true));
		}

		/// <summary>
		/// Acts only when the box becomes checked. It loads ResourceLoader text and passes it to
		/// DiagnosticLogger.ReportNoStack; unchecking does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void showHelpCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (IsChecked(showHelpCheckBox))
			{
				ResourceLoader loader = new ResourceLoader();
				ExpandPageTree(loader.ResourceText);
			}
		}

		/// <summary>
		/// Returns the number text with every occurrence of two string-table values removed, first
		/// one and then the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetCleanNumberText(bool useAlternate)
		{
			// The alternate box is used only when the caller asks for it and useAlternateCheckBox
			// is checked; otherwise numberTextBox is read.
			if (useAlternate && IsChecked(useAlternateCheckBox))
			{
				return (string)ReplaceText(ReplaceText(GetControlText(alternateNumberTextBox), GetResourceString(25890), ""), GetResourceString(25896), "");
			}
			return (string)ReplaceText(ReplaceText(GetControlText(numberTextBox), GetResourceString(25890), ""), GetResourceString(25896), "");
		}

		/// <summary>
		/// Applies the same two removals, in the same order, to any string. A match that only forms
		/// after the first removal is still removed by the second.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string CleanText(string text)
		{
			return (string)ReplaceText(ReplaceText(text, GetResourceString(25890), ""), GetResourceString(25896), "");
		}

		/// <summary>
		/// Rewrites the chosen text box through TextHelpers2.AddToTrailingNumber, using the
		/// matching step control. The box is chosen by the same rule as GetCleanNumberText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void IncrementNumberText(bool useAlternate)
		{
			if (useAlternate && IsChecked(useAlternateCheckBox))
			{
				// Convert.ToInt32 rounds a fractional decimal to the nearest even integer, for
				// example 2.5 becomes 2. Values outside the int range throw OverflowException.
				SetControlText(alternateNumberTextBox, GetSubstring(GetControlText(alternateNumberTextBox), ToInt32(GetNumericValue(alternateStepNumeric))));
			}
			else
			{
				SetControlText(numberTextBox, GetSubstring(GetControlText(numberTextBox), ToInt32(GetNumericValue(numberStepNumeric))));
			}
		}

		/// <summary>
		/// The link passes true and the button passes false to the same routine.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void numberLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			RunNumbering(true);
		}

		/// <summary>
		/// Same routine as the link, with false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void numberButton_Click(object sender, EventArgs e)
		{
			RunNumbering(false);
		}

		/// <summary>
		/// optionControl1 and optionControl2 always share the check box's state. The sender and
		/// args are unused, which is why MainForm_Load can call this with nulls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void enableOptionsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			object secondOption = optionControl2;
			bool enabled;
			SetControlEnabled(optionControl1, enabled = IsChecked(enableOptionsCheckBox));
			SetControlEnabled(secondOption, enabled);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void referenceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			RunReferenceUpdate(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void referenceButton_Click(object sender, EventArgs e)
		{
			RunReferenceUpdate(false);
		}

		/// <summary>
		/// Walks the top-level features of a document and renames each component found. A
		/// sub-assembly gets prefix+number+tail+suffix and leaf parts get prefix+nextPart+suffix,
		/// and the walk recurses into sub-assemblies that AnalyzeComponent counts above 1. lastName
		/// and lastPartName advance only after a successful rename, so a failed rename leaves the
		/// next component to try the same number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumberComponents(ModelDoc2 document, string prefix, string lastName, string lastPartName)
		{
			// HasComponents works as a stop flag: when set, nothing is walked.
			if (((AssemblyInspector)controller).HasComponents)
			{
				return;
			}
			try
			{
				// A null document returns quietly, without any error report.
				if (document == null)
				{
					return;
				}
				Feature feature = (Feature)document.FirstFeature();
				while (feature != null)
				{
					bool handled = false;
					// handled is set by the inspector. A handled component is never renamed here,
					// but a handled sub-assembly is still opened, analysed and possibly recursed
					// into.
					Component2 component = ((AssemblyInspector)controller).FindComponentForFeature(feature, ref handled);
					if (component != null)
					{
						// Rechecked after each component found, so the flag can end the walk
						// partway through a document.
						ResetToolbarState(controller);
						if (((AssemblyInspector)controller).HasComponents)
						{
							return;
						}
						// Children decide the branch: a non-empty array means a sub-assembly, and
						// null or empty means a leaf.
						object[] children = (object[])component.GetChildren();
						if (children != null && children.Length > 0)
						{
							string configuration = "";
							// Without the radio the configuration stays the empty string.
							if (IsRadioChecked(useReferencedConfigurationRadio))
							{
								configuration = component.ReferencedConfiguration;
							}
							// The child document is opened and activated before the analysis and
							// rename. It stays open until after any recursion and is closed at the
							// end of this branch.
							ModelDoc2 subDocument = (ModelDoc2)OpenDocument(component.GetPathName(), configuration);
							int errors = 0;
							((ISldWorks)SolidWorksLauncher.SolidWorksApp).ActivateDoc2(subDocument.GetTitle(), true, ref errors);
							string report = "";
							// The count returned here decides the recursion further down.
							int count = ((BomExporter2)((AssemblyInspector)controller).Exporter).AnalyzeComponent(component, ref report);
							if (GetTextLength(report) > 0)
							{
								AddToList(report);
							}
							// Uses indexes 0 and 1 of the split result, so the split must return
							// at least two entries or this throws and the walk of this document
							// ends in the catch.
							string[] parts = SplitNumberName(lastName);
							string number = (string)GetSubstring(parts[0], 1);
							// If parts[0] steps to "12", parts[1] is "-x", the prefix is "A" and
							// the suffix "s", the new name is "A12-xs" and newLastName is "12-x".
							string newName = (string)ConcatFourStrings(prefix, number, parts[1], GetControlText(suffixTextBox));
							string newLastName = (string)ConcatStrings(number, parts[1]);
							// lastName advances only on a successful rename of an unhandled
							// component.
							if (!handled && MatchComponent(controller, component, newName))
							{
								lastName = newLastName;
							}
							// The recursion uses prefix+number even when the rename above failed,
							// and passes parts[1] as both running names. An exception inside the
							// child is caught by that call's own handler, so this level goes on
							// and still closes the child.
							if (count > 1)
							{
								NumberComponents(subDocument, (string)ConcatStrings(prefix, number), parts[1], parts[1]);
							}
							((ISldWorks)SolidWorksLauncher.SolidWorksApp).CloseDoc(subDocument.GetTitle());
						}
						else if (!handled)
						{
							// The leaf number is stepped by 1 from lastPartName; it is kept only
							// if TryRename succeeds.
							string nextPartName = (string)GetSubstring(lastPartName, 1);
							if (MatchComponent(controller, component, ConcatThreeStrings(prefix, nextPartName, GetControlText(suffixTextBox))))
							{
								lastPartName = nextPartName;
							}
						}
					}
					feature = (Feature)feature.GetNextFeature();
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the walk of this document. It is reported as a string-table
				// prefix followed by the exception message, and is not rethrown.
				ReportError(ConcatStrings(GetResourceString(209548), GetExceptionMessage(ex)));
			}
		}

		/// <summary>
		/// Returns the last run of number characters in text, after dropping trailing non-number
		/// characters. "AB12C" is trimmed to "AB12", and the scan collects "2" and "1", stops at
		/// 'B' and returns "12".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetTrailingNumber(string text)
		{
			// An empty string throws IndexOutOfRangeException here, because the index is -1.
			// char.IsNumber also accepts Unicode number characters such as superscript digits.
			while (!IsNumberChar(GetCharAt(text, GetTextLength(text) - 1)))
			{
				// When one character is left and it is still not a number, a string-table value is
				// returned. "ab" trims to "a" and then takes this path.
				if (GetTextLength(text) <= 1)
				{
					return (string)GetResourceString(209574);
				}
				text = (string)SubstringRange(text, 0, GetTextLength(text) - 1);
			}
			// Once trimming ends the last character is a digit, so the first loop step always sets
			// inNumber.
			string digits = "";
			bool inNumber = false;
			// Digits are prepended because the scan runs right to left; a string made only of
			// digits is returned whole.
			for (int index = GetTextLength(text) - 1; index >= 0; index--)
			{
				bool isDigit = IsNumberChar(GetCharAt(text, index));
				if (inNumber)
				{
					if (!isDigit)
					{
						return digits;
					}
					digits = (string)ConcatStrings(GetCharAt(text, index).ToString(), digits);
				}
				else if (isDigit)
				{
					inNumber = true;
					digits = (string)ConcatStrings(GetCharAt(text, index).ToString(), digits);
				}
			}
			return digits;
		}

		/// <summary>
		/// Walks a document's features like NumberComponents, but renames nothing. Components whose
		/// lowercase path ends with a string-table suffix are analysed when referenceKeyRadio is
		/// checked, and their sub-assemblies are opened recursively.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateReferences(ModelDoc2 document)
		{
			// Unlike NumberComponents, the null and stop-flag checks come before the try.
			if (((AssemblyInspector)controller).HasComponents || document == null)
			{
				return;
			}
			try
			{
				Feature feature = (Feature)document.FirstFeature();
				while (feature != null)
				{
					bool handled = false;
					Component2 component = ((AssemblyInspector)controller).FindComponentForFeature(feature, ref handled);
					if (component != null)
					{
						ResetToolbarState(controller);
						if (((AssemblyInspector)controller).HasComponents)
						{
							return;
						}
						PrepareComponent(component);
						// ToLower and EndsWith both use the current culture here.
						bool matchesExtension = EndsWithText(ToLowerText(component.GetPathName()), GetResourceString(9458));
						// When the radio is unchecked nothing further happens for the component,
						// although PrepareComponent has already run.
						if (IsRadioChecked(referenceKeyRadio) && matchesExtension)
						{
							// The reference key built here is discarded.
							GetComponentPages(controller, component);
							string report = "";
							int count = ((BomExporter2)((AssemblyInspector)controller).Exporter).AnalyzeComponent(component, ref report);
							if (GetTextLength(report) > 0)
							{
								AddToList(report);
							}
							// The order is the reverse of NumberComponents: the count is tested
							// first, then the children.
							if (count > 1)
							{
								object[] children = (object[])component.GetChildren();
								if (children != null && children.Length > 0)
								{
									// The configuration comes from the inspector rather than from
									// the radio choice used in NumberComponents.
									string configuration = (string)GetComponentName(controller, component);
									ModelDoc2 subDocument = (ModelDoc2)OpenDocument(component.GetPathName(), configuration);
									int errors = 0;
									((ISldWorks)SolidWorksLauncher.SolidWorksApp).ActivateDoc2(subDocument.GetTitle(), true, ref errors);
									// The child's exceptions are caught inside the recursive call,
									// so the close below still runs.
									UpdateReferences(subDocument);
									((ISldWorks)SolidWorksLauncher.SolidWorksApp).CloseDoc(subDocument.GetTitle());
								}
							}
						}
					}
					feature = (Feature)feature.GetNextFeature();
				}
			}
			catch (Exception ex)
			{
				// Reported with a different string-table prefix than NumberComponents; the walk of
				// this document stops.
				ReportError(ConcatStrings(GetResourceString(9638), GetExceptionMessage(ex)));
			}
		}

		/// <summary>
		/// Same pattern as enableOptionsCheckBox_CheckedChanged, applied to the alternate step and
		/// text controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void useAlternateCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			object alternateText = alternateNumberTextBox;
			bool enabled;
			SetControlEnabled(alternateStepNumeric, enabled = IsChecked(useAlternateCheckBox));
			SetControlEnabled(alternateText, enabled);
		}

		/// <summary>
		/// Standard dispose: the container is disposed only on an explicit Dispose, and
		/// base.Dispose always runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeItem(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs once, before the first instance or static member of MainForm is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainForm()
		{
			InitializeStatics();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeLibrary()
		{
			Loader2.DoNothing();
		}

		/// <summary>
		/// Every string field and text key in this form comes from this lookup by integer id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int id)
		{
			return global::StringResources.StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object control)
		{
			return ((Control)control).FindForm();
		}

		/// <summary>
		/// Returns whatever AppMonitor.ParseTagOrDefault gives for the form, with the second
		/// argument as its fallback.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetWindowValue(object form, int defaultValue)
		{
			return AppMonitor.ParseTagOrDefault((Form)form, defaultValue);
		}

		/// <summary>
		/// Returns the exporter's GetSummary result; the form uses it as the selection label text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedPages(object exporter, bool value)
		{
			return ((BomExporter2)exporter).GetSummary(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		/// <summary>
		/// Despite its name this calls SettingsManager.IndexOfKey and returns that index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareValues(object controls, object key)
		{
			return SettingsManager.IndexOfKey(controls, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetNumericValue(object control)
		{
			return ((NumericUpDown)control).Value;
		}

		/// <summary>
		/// Increments by exactly 1 on a decimal copy, so the caller's value is unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal IncrementValue(decimal value)
		{
			return ++value;
		}

		/// <summary>
		/// NumericUpDown throws ArgumentOutOfRangeException when the value is outside
		/// Minimum..Maximum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericValue(object control, decimal value)
		{
			((NumericUpDown)control).Value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettings()
		{
			return swtoolbar.Properties.Settings.Default;
		}

		/// <summary>
		/// Reads and writes the AddTH_X property of the default settings instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAddTHX(object settings)
		{
			return ((swtoolbar.Properties.Settings)settings).AddTH_X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeEnabled(object form, bool value)
		{
			AppMonitor.SetEnabled(form, value);
		}

		/// <summary>
		/// Despite its name this calls SettingsManager.MatchesControlText and returns its boolean.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetControlValue(object controls, object key)
		{
			return SettingsManager.MatchesControlText(controls, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAddTHX(object settings, int value)
		{
			((swtoolbar.Properties.Settings)settings).AddTH_X = value;
		}

		/// <summary>
		/// Save persists the settings through the SettingsBase API.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveSettings(object settings)
		{
			((System.Configuration.SettingsBase)settings).Save();
		}

		/// <summary>
		/// Passes the integer to ShellHelper.WriteIntegerLine.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowHelp(int value)
		{
			ShellHelper.WriteIntegerLine(value);
		}

		/// <summary>
		/// Despite its name this returns AppMonitor.GetFormById for the id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetString(int id)
		{
			return AppMonitor.GetFormById(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object control, object tag)
		{
			((Control)control).Tag = tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedTabIndex(object tabs)
		{
			return ((TabControl)tabs).SelectedIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParentControl(object control, object parent)
		{
			((Control)control).Parent = (Control)parent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendControlToBack(object control)
		{
			((Control)control).SendToBack();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object control)
		{
			return ((Control)control).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeNodes(object tree)
		{
			return ((TreeView)tree).Nodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearNodes(object nodes)
		{
			((TreeNodeCollection)nodes).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// Convert.ToInt16 returns 0 for a null string and throws FormatException or
		/// OverflowException for text that is not a number or does not fit in a short.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ToInt16(object text)
		{
			return Convert.ToInt16((string)text);
		}

		/// <summary>
		/// string.Concat treats null arguments as empty strings, so these helpers never throw on
		/// null parts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddTreeNode(object nodes, object text)
		{
			return ((TreeNodeCollection)nodes).Add((string)text);
		}

		/// <summary>
		/// Passes the text and step to TextHelpers2.IncrementNumericString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListItem(object text, int step)
		{
			return TextHelpers2.IncrementNumericString(text, step);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildNodes(object node)
		{
			return ((TreeNode)node).Nodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddTreeNodeWithKey(object nodes, object key, object text)
		{
			return ((TreeNodeCollection)nodes).Add((string)key, (string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeName(object node)
		{
			return ((TreeNode)node).Name;
		}

		/// <summary>
		/// Despite its name this calls TextHelpers2.AddToTrailingNumber with the step; the
		/// numbering code uses it to advance names.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubstring(object text, int step)
		{
			return TextHelpers2.AddToTrailingNumber(text, step);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		/// <summary>
		/// Despite its name this passes the text to DiagnosticLogger.ReportNoStack.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExpandPageTree(object text)
		{
			DiagnosticLogger.ReportNoStack(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExpandAllNodes(object tree)
		{
			((TreeView)tree).ExpandAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogResult(object form)
		{
			return ((Form)form).ShowDialog();
		}

		/// <summary>
		/// string.Replace throws when oldValue is null or empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		/// <summary>
		/// Rounds half to even and throws OverflowException outside the int range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt32(decimal value)
		{
			return Convert.ToInt32(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ConnectSolidWorks(bool value)
		{
			return SolidWorksLauncher.Connect(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckLicense()
		{
			return ToolbarController.CheckLicense();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckTrial()
		{
			return PresentationAddin.AreEmptyStringsEqual();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		/// <summary>
		/// Compares decimals directly, so 2.0 and 2 are equal and neither is greater.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsGreater(decimal first, decimal second)
		{
			return first > second;
		}

		/// <summary>
		/// Despite its name this calls AssemblyInspector.ProcessDocument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectAll(object inspector, bool value)
		{
			((AssemblyInspector)inspector).ProcessDocument(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object list)
		{
			return ((List<string>)list).Count;
		}

		/// <summary>
		/// Despite its name this passes the text to DiagnosticLogger.ClearReport; the walks send
		/// each non-empty analysis report here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToList(object text)
		{
			DiagnosticLogger.ClearReport(text);
		}

		/// <summary>
		/// Returns TextHelpers2.ContainsLetter for the text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLocked(object text)
		{
			return TextHelpers2.ContainsLetter(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportFatal(object message, object detail)
		{
			DiagnosticLogger.ReportFatalWith(message, detail);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object control)
		{
			return ((Control)control).Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object text, object ending)
		{
			return ((string)text).EndsWith((string)ending);
		}

		/// <summary>
		/// Calls CheckComponentCount; the walks read HasComponents right after it to decide whether
		/// to stop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetToolbarState(object inspector)
		{
			((AssemblyInspector)inspector).CheckComponentCount();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenDocument(object path, object configuration)
		{
			return SolidWorksDocumentHelper.GetDocumentByPath(path, configuration);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTextLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Returns TryRename's result; the walks advance their running names only when it is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MatchComponent(object inspector, object component, object name)
		{
			return ((AssemblyInspector)inspector).TryRename((Component2)component, (string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportError(object message)
		{
			DiagnosticLogger.ReportError(message);
		}

		/// <summary>
		/// Returns TextHelpers2.CountCharsIn for the two arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareObjects(object text, object characters)
		{
			return TextHelpers2.CountCharsIn(text, characters);
		}

		/// <summary>
		/// Despite its name this shows the message through DialogHelper.ShowMessage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object message)
		{
			DialogHelper.ShowMessage(message);
		}

		/// <summary>
		/// Throws IndexOutOfRangeException when the index is outside the string, including -1 for
		/// an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetCharAt(object text, int index)
		{
			return ((string)text)[index];
		}

		/// <summary>
		/// Uses char.IsNumber, which is wider than char.IsDigit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNumberChar(char value)
		{
			return char.IsNumber(value);
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when start plus length passes the end of the string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringRange(object text, int start, int length)
		{
			return ((string)text).Substring(start, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object text, int start)
		{
			return ((string)text).Substring(start);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComponentPages(object inspector, object component)
		{
			return ((AssemblyInspector)inspector).BuildReferenceKey((Component2)component);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComponentName(object inspector, object component)
		{
			return ((AssemblyInspector)inspector).GetReferencedConfigurationPath((Component2)component);
		}

		/// <summary>
		/// Disposes through the IDisposable interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeItem(object item)
		{
			((IDisposable)item).Dispose();
		}

		/// <summary>
		/// BeginInit2 and EndInit2 must be called in pairs on the same item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInit2(object item)
		{
			((ISupportInitialize)item).BeginInit();
		}

		/// <summary>
		/// Each SuspendLayout wrapper must be matched by a ResumeLayout wrapper on the same
		/// control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutControl(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutPanel(object control)
		{
			((Control)control).SuspendLayout();
		}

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
		internal static void SetUseVisualStyle(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioTabStop(object radioButton, bool value)
		{
			((RadioButton)radioButton).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimum(object control, decimal value)
		{
			((NumericUpDown)control).Minimum = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object button, FlatStyle value)
		{
			((ButtonBase)button).FlatStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object button, object image)
		{
			((ButtonBase)button).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object button, ContentAlignment value)
		{
			((ButtonBase)button).ImageAlign = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlsCollection(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object control, DockStyle value)
		{
			((Control)control).Dock = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkTabStop(object link, bool value)
		{
			((LinkLabel)link).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkClickHandler(object link, object handler)
		{
			((LinkLabel)link).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximum(object control, decimal value)
		{
			((NumericUpDown)control).Maximum = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (System.Drawing.Font)font;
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
		internal static object GetComboItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboItems(object items, object values)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])values);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabItemSize(object tabs, Size value)
		{
			((TabControl)tabs).ItemSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPadding(object tabs, Point value)
		{
			((TabControl)tabs).Padding = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedTabIndex(object tabs, int value)
		{
			((TabControl)tabs).SelectedIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTabChangedHandler(object tabs, object handler)
		{
			((TabControl)tabs).SelectedIndexChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object page, Point value)
		{
			((TabPage)page).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlPadding(object control, Padding value)
		{
			((Control)control).Padding = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageIndex(object page, int value)
		{
			((TabPage)page).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageVisualStyle(object page, bool value)
		{
			((TabPage)page).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object textBox, BorderStyle value)
		{
			((TextBoxBase)textBox).BorderStyle = value;
		}

		/// <summary>
		/// The alpha is 255; each component outside 0..255 throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MakeColor(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReadOnly(object textBox, bool value)
		{
			((TextBoxBase)textBox).ReadOnly = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseEnterHandler(object control, object handler)
		{
			((Control)control).MouseEnter += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckedChangedHandler(object checkBox, object handler)
		{
			((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object checkBox, CheckState value)
		{
			((CheckBox)checkBox).CheckState = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGrayColor()
		{
			return Color.Gray;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiline(object textBox, bool value)
		{
			((TextBoxBase)textBox).Multiline = value;
		}

		/// <summary>
		/// Sets the container's auto-scale dimensions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object control)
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
		/// Ends the initialization started by BeginInit2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInit2(object item)
		{
			((ISupportInitialize)item).EndInit();
		}

		/// <summary>
		/// Passing true makes the control lay out any changes made while it was suspended.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutControl(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformLayout2(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutPanel(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Called only from the static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
