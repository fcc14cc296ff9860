/*
 * Builds an options dialog of check boxes and radio buttons, and copies their state into the
 * static flag holders FeatureFlags, FlagStore and CutListOptions. On load it colours two groups of
 * check boxes, a gray settings group and a pink feature group. It wires every check box in both
 * groups to one handler, which keeps the multi-line selectedNamesTextBox listing the captions of
 * ticked boxes, one per line. The Save methods then fill the flag holders. Most flags come from
 * IsOptionSelected, which looks a control's caption up in FeatureFlags.cachedNamesA rather than
 * reading Checked. A few flags come straight from a control's Checked state.
 * PptAddinSettings.settingsVersion gates several groups. The many small static helpers each cast
 * an object-typed field to one WinForms type and touch a single member.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Runtime;
using PatternFlags;
using PptAuthorAddin;
using CutListSettings;

namespace ToolbarApp
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Every control field is typed object and is cast at each use. A field must hold the exact
		/// type its helper casts to, or the call throws InvalidCastException. For example, a field
		/// read through IsRadioChecked must be a RadioButton, and one read through IsChecked must
		/// be a CheckBox.
		/// </summary>
		private object field001;
		private object field002;
		private object field003;
		private object field004;
		private object field005;
		private object field006;
		private object field007;
		private object field008;
		private object field009;
		private object field010;
		private object field011;
		private object field012;
		private object field013;
		private object field014;
		private object field015;
		private object field016;
		private object field017;
		private object field018;
		/// <summary>
		/// Cast to cqTFSMG8pHySkTndbdx.aNnPL5GZcsbjXsstJ7I by AddGroupItem, ResetForm and
		/// ProcessTextBox. On load it receives optionsGroupBox together with the ApplyOptions
		/// callback.
		/// </summary>
		private object optionsHelper;
		private bool stateFlag;
		private object field019;
		private object field020;
		private object field021;
		private object field022;
		private object field023;
		private object field024;
		private object field025;
		private object field026;
		private object field027;
		private object field028;
		private object field029;
		private object field030;
		private object field031;
		private object field032;
		private object field033;
		private object field034;
		private object field035;
		private object field036;
		private object field037;
		private object field038;
		private object field039;
		private object field040;
		private object field041;
		private object field042;
		private object field043;
		private object field044;
		private object field045;
		private object field046;
		private object field047;
		private object field048;
		private object field049;
		private object field050;
		private object field051;
		private object field052;
		private object field053;
		private object field054;
		private object field055;
		private object field056;
		private object field057;
		private object field058;
		private object field059;
		private object field060;
		private object field061;
		private object field062;
		private object field063;
		private object field064;
		private object field065;
		private object field066;
		private object field067;
		private object field068;
		private object field069;
		private object field070;
		private object field071;
		private object field072;
		private object field073;
		private object field074;
		private object field075;
		private object field076;
		private object field077;
		private object field078;
		private object field079;
		private object field080;
		private object field081;
		private object field082;
		private object field083;
		private object field084;
		private object field085;
		private object field086;
		private object field087;
		private object field088;
		private object field089;
		private object field090;
		private object field091;
		private object field092;
		private object field093;
		private object field094;
		private object field095;
		private object field096;
		private object field097;
		private object field098;
		private object field099;
		private object field100;
		private object field101;
		private object field102;
		private object field103;
		private object field104;
		private object field105;
		private object field106;
		private object field107;
		private object field108;
		private object field109;
		private object field110;
		private object field111;
		private object field112;
		private object field113;
		private object field114;
		private object field115;
		private object field116;
		private object field117;
		private object field118;
		private object field119;
		private object field120;
		private object field121;
		private object field122;
		private object field123;
		private object field124;
		private object field125;
		private object field126;
		private object field127;
		private object field128;
		private object field129;
		private object field130;
		private object field131;
		private object field132;
		private object field133;
		private object field134;
		private object field135;
		private object field136;
		private object field137;
		private object field138;
		private object field139;
		private object field140;
		private object field141;
		private object field142;
		private object field143;
		private object field144;
		private object field145;
		private object field146;
		private object field147;
		private object field148;
		private object field149;
		private object field150;
		private object field151;
		private object field152;
		private object field153;
		private object field154;
		private object field155;
		private object field156;
		private object field157;
		private object field158;
		private object field159;
		private object field160;
		private object field161;
		private object field162;
		private object field163;
		private object field164;
		private object field165;
		private object field166;
		private object field167;
		private object field168;
		private object field169;
		private object field170;
		private object field171;
		private object field172;
		private object field173;
		private object field174;
		private object field175;
		private object field176;
		private object field177;
		private object field178;
		private object field179;
		private object field180;
		private object field181;
		private object field182;
		private object field183;
		private object field184;
		private object field185;
		private object field186;
		private object field187;
		private object field188;
		private object field189;
		/// <summary>
		/// Disposed in Dispose(bool) only when disposing is true and the field is non-null.
		/// </summary>
		private object components;
		private object field190;
		private object optionControl05;
		private object optionControl10;
		private object optionControl01;
		private object field191;
		private object field192;
		private object optionControl09;
		private object field193;
		private object optionControl08;
		private object field194;
		private object field195;
		private object field196;
		private object field197;
		private object field198;
		private object field199;
		private object field200;
		private object optionControl35;
		private object optionControl37;
		private object optionControl38;
		private object field201;
		private object optionControl39;
		private object field202;
		private object optionControl34;
		private object optionControl36;
		private object field203;
		private object optionControl29;
		private object optionControl32;
		private object featureCheckBox06;
		private object featureCheckBox16;
		private object featureCheckBox15;
		private object featureCheckBox14;
		private object featureCheckBox28;
		private object featureCheckBox27;
		private object featureCheckBox26;
		private object featureCheckBox25;
		private object featureCheckBox24;
		private object featureCheckBox23;
		private object featureCheckBox22;
		private object featureCheckBox20;
		private object featureCheckBox19;
		private object featureCheckBox18;
		private object featureCheckBox17;
		private object featureCheckBox13;
		private object featureCheckBox12;
		private object featureCheckBox11;
		private object featureCheckBox10;
		private object featureCheckBox09;
		private object field204;
		private object featureCheckBox32;
		private object featureCheckBox31;
		private object optionControl06;
		private object optionControl25;
		private object optionControl24;
		private object field205;
		private object field206;
		private object settingCheckBox17;
		private object field207;
		private object optionControl23;
		private object optionControl22;
		private object settingCheckBox21;
		private object settingCheckBox20;
		private object settingCheckBox19;
		private object settingCheckBox18;
		private object field208;
		private object field209;
		private object settingCheckBox11;
		private object settingCheckBox10;
		private object settingCheckBox09;
		private object settingCheckBox12;
		private object settingCheckBox13;
		private object settingCheckBox14;
		private object field210;
		private object optionControl18;
		private object optionControl19;
		private object optionControl17;
		private object featureCheckBox01;
		private object settingCheckBox07;
		private object featureCheckBox02;
		private object field211;
		private object settingCheckBox05;
		private object settingCheckBox04;
		private object settingCheckBox03;
		private object settingCheckBox02;
		private object settingCheckBox01;
		private object featureCheckBox44;
		private object featureCheckBox43;
		private object featureCheckBox42;
		private object featureCheckBox41;
		private object featureCheckBox40;
		private object featureCheckBox39;
		private object featureCheckBox38;
		private object featureCheckBox37;
		private object featureCheckBox36;
		/// <summary>
		/// Holds one line per ticked caption. It is read and written through TextBoxBase.Lines, and
		/// ProcessTextBox casts it to TextBox.
		/// </summary>
		private object selectedNamesTextBox;
		private object field212;
		private object settingCheckBox08;
		private object field213;
		private object field214;
		private object optionControl11;
		private object field215;
		private object field216;
		private object field217;
		private object settingCheckBox15;
		private object settingCheckBox16;
		private object optionControl26;
		private object field218;
		private object optionControl20;
		private object settingCheckBox06;
		private object optionControl07;
		private object field219;
		/// <summary>
		/// Painted the gray (234, 234, 234) that MainForm_Load also gives to the settings check
		/// boxes.
		/// </summary>
		private object optionsPanel;
		/// <summary>
		/// Painted the pink (255, 234, 255) that MainForm_Load also gives to the feature check
		/// boxes.
		/// </summary>
		private object highlightPanel;
		private object field220;
		private object field221;
		private object optionControl21;
		/// <summary>
		/// Cast to GroupBox when MainForm_Load registers it with optionsHelper.
		/// </summary>
		private object optionsGroupBox;
		private object field222;
		private object featureCheckBox33;
		private object featureCheckBox04;
		private object featureCheckBox03;
		private object field223;
		private object featureCheckBox47;
		private object featureCheckBox49;
		private object featureCheckBox48;
		private object featureCheckBox46;
		private object featureCheckBox45;
		private object field224;
		private object field225;
		private object settingCheckBox23;
		private object settingCheckBox22;
		private object featureCheckBox05;
		private object optionControl12;
		private object featureCheckBox21;
		private object featureCheckBox30;
		private object field226;
		private object featureCheckBox50;
		private object featureCheckBox52;
		private object featureCheckBox51;
		private object featureCheckBox53;
		private object featureCheckBox54;
		private object field227;
		private object field228;
		private object featureCheckBox29;
		private object field229;
		private object optionControl04;
		private object optionControl03;
		private object field230;
		private object field231;
		private object optionControl14;
		private object optionControl13;
		private object field232;
		private object optionControl16;
		private object optionControl15;
		private object optionControl02;
		private object optionControl30;
		private object optionControl33;
		private object featureCheckBox34;
		private object field233;
		private object featureCheckBox35;
		private object featureCheckBox07;
		private object featureCheckBox08;
		private object optionControl31;
		private object field234;
		private object field235;
		private object field236;
		private object field237;
		private object field238;
		private object optionControl28;
		private object optionControl27;
		private object field239;
		private object field240;
		private object field241;

		/// <summary>
		/// Builds a fresh array of the 39 option controls in numeric order on each call. A field
		/// that is still null becomes a null entry, and a field holding a non-Control object throws
		/// at the cast.
		/// </summary>
		private Control[] GetOptionControls()
		{
			return new Control[]
			{
				(Control)optionControl01,
				(Control)optionControl02,
				(Control)optionControl03,
				(Control)optionControl04,
				(Control)optionControl05,
				(Control)optionControl06,
				(Control)optionControl07,
				(Control)optionControl08,
				(Control)optionControl09,
				(Control)optionControl10,
				(Control)optionControl11,
				(Control)optionControl12,
				(Control)optionControl13,
				(Control)optionControl14,
				(Control)optionControl15,
				(Control)optionControl16,
				(Control)optionControl17,
				(Control)optionControl18,
				(Control)optionControl19,
				(Control)optionControl20,
				(Control)optionControl21,
				(Control)optionControl22,
				(Control)optionControl23,
				(Control)optionControl24,
				(Control)optionControl25,
				(Control)optionControl26,
				(Control)optionControl27,
				(Control)optionControl28,
				(Control)optionControl29,
				(Control)optionControl30,
				(Control)optionControl31,
				(Control)optionControl32,
				(Control)optionControl33,
				(Control)optionControl34,
				(Control)optionControl35,
				(Control)optionControl36,
				(Control)optionControl37,
				(Control)optionControl38,
				(Control)optionControl39
			};
		}

		/// <summary>
		/// Returns the 23 settings check boxes in numeric order. MainForm_Load iterates this array
		/// to colour the boxes and attach the shared CheckedChanged handler.
		/// </summary>
		private Control[] GetSettingCheckBoxes()
		{
			return new Control[]
			{
				(Control)settingCheckBox01,
				(Control)settingCheckBox02,
				(Control)settingCheckBox03,
				(Control)settingCheckBox04,
				(Control)settingCheckBox05,
				(Control)settingCheckBox06,
				(Control)settingCheckBox07,
				(Control)settingCheckBox08,
				(Control)settingCheckBox09,
				(Control)settingCheckBox10,
				(Control)settingCheckBox11,
				(Control)settingCheckBox12,
				(Control)settingCheckBox13,
				(Control)settingCheckBox14,
				(Control)settingCheckBox15,
				(Control)settingCheckBox16,
				(Control)settingCheckBox17,
				(Control)settingCheckBox18,
				(Control)settingCheckBox19,
				(Control)settingCheckBox20,
				(Control)settingCheckBox21,
				(Control)settingCheckBox22,
				(Control)settingCheckBox23
			};
		}

		/// <summary>
		/// Returns the 54 feature check boxes. IsOptionSelected compares against this array by
		/// reference, so any box in it counts as a feature box for the settings-version gate.
		/// </summary>
		private Control[] GetFeatureCheckBoxes()
		{
			return new Control[]
			{
				(Control)featureCheckBox01,
				(Control)featureCheckBox02,
				(Control)featureCheckBox03,
				(Control)featureCheckBox04,
				(Control)featureCheckBox05,
				(Control)featureCheckBox06,
				(Control)featureCheckBox07,
				(Control)featureCheckBox08,
				(Control)featureCheckBox09,
				(Control)featureCheckBox10,
				(Control)featureCheckBox11,
				(Control)featureCheckBox12,
				(Control)featureCheckBox13,
				(Control)featureCheckBox14,
				(Control)featureCheckBox15,
				(Control)featureCheckBox16,
				(Control)featureCheckBox17,
				(Control)featureCheckBox18,
				(Control)featureCheckBox19,
				(Control)featureCheckBox20,
				(Control)featureCheckBox21,
				(Control)featureCheckBox22,
				(Control)featureCheckBox23,
				(Control)featureCheckBox24,
				(Control)featureCheckBox25,
				(Control)featureCheckBox26,
				(Control)featureCheckBox27,
				(Control)featureCheckBox28,
				(Control)featureCheckBox29,
				(Control)featureCheckBox30,
				(Control)featureCheckBox31,
				(Control)featureCheckBox32,
				(Control)featureCheckBox33,
				(Control)featureCheckBox34,
				(Control)featureCheckBox35,
				(Control)featureCheckBox36,
				(Control)featureCheckBox37,
				(Control)featureCheckBox38,
				(Control)featureCheckBox39,
				(Control)featureCheckBox40,
				(Control)featureCheckBox41,
				(Control)featureCheckBox42,
				(Control)featureCheckBox43,
				(Control)featureCheckBox44,
				(Control)featureCheckBox45,
				(Control)featureCheckBox46,
				(Control)featureCheckBox47,
				(Control)featureCheckBox48,
				(Control)featureCheckBox49,
				(Control)featureCheckBox50,
				(Control)featureCheckBox51,
				(Control)featureCheckBox52,
				(Control)featureCheckBox53,
				(Control)featureCheckBox54
			};
		}

		/// <summary>
		/// Styles and wires the two check-box groups, colours four extra option controls, registers
		/// the options group box with the helper, and finally calls SetFormEnabled on the form.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			// MakeColor gives an opaque colour, so each channel must lie in 0 to 255.
			Color grayColor = MakeColor(234, 234, 234);
			SetBackColor(optionsPanel, grayColor);
			Control[] settingControls = GetSettingCheckBoxes();
			for (int i = 0; i < settingControls.Length; i++)
			{
				Control control = settingControls[i];
				// IsSameType is exact type equality, so an entry whose type derives from CheckBox
				// is skipped. A null entry throws NullReferenceException at GetType.
				if (IsSameType(control.GetType(), typeof(CheckBox)))
				{
					CheckBox checkBox = (CheckBox)control;
					SetForeColor(checkBox, GetHighlightColor());
					// Every box in this group shares CheckBox_CheckedChanged, so ticking any of
					// them adds its caption to selectedNamesTextBox.
					AddCheckedChangedHandler(checkBox, new EventHandler(CheckBox_CheckedChanged));
					SetBackColor(checkBox, grayColor);
				}
			}
			// Opaque pink (255, 234, 255), used for the feature group and its panel.
			Color pinkColor = MakeColor(255, 234, 255);
			SetBackColor(highlightPanel, pinkColor);
			Control[] featureControls = GetFeatureCheckBoxes();
			for (int i = 0; i < featureControls.Length; i++)
			{
				Control control = featureControls[i];
				if (IsSameType(control.GetType(), typeof(CheckBox)))
				{
					CheckBox checkBox = (CheckBox)control;
					SetForeColor(checkBox, GetHighlightColor());
					// Feature boxes use the same handler as the settings boxes, so both groups
					// feed one shared list of names.
					AddCheckedChangedHandler(checkBox, new EventHandler(CheckBox_CheckedChanged));
					SetBackColor(checkBox, pinkColor);
				}
			}
			// These four are the controls that SaveOptions reads only when settingsVersion is
			// above 2011. They get the feature-group colour.
			SetBackColor(optionControl12, pinkColor);
			SetBackColor(optionControl11, pinkColor);
			SetBackColor(optionControl10, pinkColor);
			SetBackColor(optionControl09, pinkColor);
			// Wraps ApplyOptions in the helper's nested delegate type and hands it, with the group
			// box, to the helper's registration method.
			AddGroupItem(optionsHelper, optionsGroupBox, new cqTFSMG8pHySkTndbdx.aNnPL5GZcsbjXsstJ7I.LavpGXGh4Diynlh9wpK(ApplyOptions));
			// FindForm on a Form returns the form itself. SetFormEnabled forwards the form and
			// true to AppHelpers.ShellHelper.SetTopMost.
			SetFormEnabled(GetParentForm(this), true);
		}

		/// <summary>
		/// Closes this form through the CloseForm helper.
		/// </summary>
		private void CloseButton_Click(object sender, EventArgs e)
		{
			CloseForm(this);
		}

		/// <summary>
		/// The entry added or removed is keyed by caption text, not by control. If two boxes share
		/// a caption, unticking either one removes the single shared line, even while the other box
		/// stays ticked.
		/// </summary>
		private void CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			if (IsChecked(checkBox))
			{
				this.AddSelectedName((string)GetControlText(checkBox));
				return;
			}
			this.RemoveSelectedName((string)GetControlText(checkBox));
		}

		/// <summary>
		/// Rebuilds the line list so the caption appears at most once. Existing lines keep their
		/// order and the new caption goes last. For example, lines A and B plus C gives A, B, C,
		/// while adding A again leaves A, B. Lines is always written back, even when nothing
		/// changed.
		/// </summary>
		private void AddSelectedName(string text)
		{
			List<string> list = new List<string>();
			list.AddRange((IEnumerable<string>)GetTextLines(selectedNamesTextBox));
			if (!list.Contains(text))
			{
				list.Add(text);
			}
			SetTextLines(selectedNamesTextBox, ToStringArray(list));
		}

		/// <summary>
		/// List.Remove drops only the first matching line. If a caption was typed into the box
		/// twice, one copy survives: A, B, A minus A gives B, A.
		/// </summary>
		private void RemoveSelectedName(string text)
		{
			List<string> list = new List<string>();
			list.AddRange((IEnumerable<string>)GetTextLines(selectedNamesTextBox));
			if (list.Contains(text))
			{
				list.Remove(text);
			}
			SetTextLines(selectedNamesTextBox, ToStringArray(list));
		}

		/// <summary>
		/// Copies general options into FeatureFlags. Some controls are read as check boxes and some
		/// as radio buttons, so each field must have the matching type.
		/// </summary>
		private void SaveOptions()
		{
			// Inverted: hasLoaded is true when optionControl02 is unticked.
			FeatureFlags.hasLoaded = !IsChecked(optionControl02);
			// retryCount becomes 0 by default, 1 for optionControl06 and 2 for optionControl07.
			// Because optionControl07 is tested second, it wins if both report checked.
			int num = 0;
			if (IsRadioChecked(optionControl06))
			{
				num = 1;
			}
			if (IsRadioChecked(optionControl07))
			{
				num = 2;
			}
			FeatureFlags.retryCount = num;
			// Either flag can also come from a non-empty cached list. For example, with retryCount
			// 2 and three names in cachedNamesB, both isVisible and isLocked are true.
			// GetListCount requires a List<string>, and a null list throws.
			FeatureFlags.isVisible = num == 1 || GetListCount(FeatureFlags.cachedNamesB) > 0;
			FeatureFlags.isLocked = num == 2 || GetListCount(FeatureFlags.cachedNamesC) > 0;
			FeatureFlags.isDirty = IsChecked(optionControl08);
			// Version 2011 or lower forces the four flags false, whatever the pink-coloured
			// controls show.
			if (PptAddinSettings.settingsVersion <= 2011)
			{
				FeatureFlags.isCollapsed = false;
				FeatureFlags.isExpanded = false;
				FeatureFlags.isSelected = false;
				FeatureFlags.isFocused = false;
			}
			else
			{
				FeatureFlags.isFocused = IsChecked(optionControl09);
				FeatureFlags.isSelected = IsChecked(optionControl10);
				FeatureFlags.isExpanded = IsChecked(optionControl11);
				FeatureFlags.isCollapsed = IsChecked(optionControl12);
			}
			FeatureFlags.isRunning = IsRadioChecked(optionControl04);
			FeatureFlags.isPaused = IsRadioChecked(optionControl13);
			FeatureFlags.isConnected = IsRadioChecked(optionControl15);
		}

		/// <summary>
		/// The result ignores the control's Checked state. It is true only when the control's
		/// caption is in FeatureFlags.cachedNamesA, matched with the default case-sensitive ordinal
		/// string equality.
		/// </summary>
		private bool IsOptionSelected(Control c)
		{
			// Below 2012, any feature check box returns false by reference comparison. For
			// example, at version 2011 featureCheckBox03 gives false even if its caption is
			// cached, while settingCheckBox01 still gives true when its caption is cached.
			if (PptAddinSettings.settingsVersion < 2012)
			{
				Control[] array = this.GetFeatureCheckBoxes();
				for (int i = 0; i < array.Length; i++)
				{
					if (array[i] == c)
					{
						return false;
					}
				}
			}
			return FeatureFlags.cachedNamesA.Contains((string)GetControlText(c));
		}

		/// <summary>
		/// Fills most FeatureFlags fields from cached caption membership. A few come straight from
		/// control state.
		/// </summary>
		private void SaveFeatureFlags()
		{
			FeatureFlags.QTYxs5HANH = this.IsOptionSelected((Control)settingCheckBox01);
			FeatureFlags.isQueued = this.IsOptionSelected((Control)settingCheckBox02);
			FeatureFlags.isArchived = this.IsOptionSelected((Control)settingCheckBox03);
			FeatureFlags.isMuted = this.IsOptionSelected((Control)settingCheckBox04);
			FeatureFlags.isHidden = this.IsOptionSelected((Control)settingCheckBox05);
			FeatureFlags.isReversed = this.IsOptionSelected((Control)settingCheckBox06);
			// Read from the box's own Checked state, not from the cached caption list.
			FeatureFlags.isTracked = IsChecked(optionControl17);
			// optionControl18 gives 0 and optionControl19 gives 1. Any other state, including
			// neither button checked, gives 2.
			if (IsRadioChecked(optionControl18))
			{
				FeatureFlags.VIRx8imobm = 0;
			}
			else if (IsRadioChecked(optionControl19))
			{
				FeatureFlags.VIRx8imobm = 1;
			}
			else
			{
				FeatureFlags.VIRx8imobm = 2;
			}
			FeatureFlags.isRecording = this.IsOptionSelected((Control)settingCheckBox07);
			FeatureFlags.isStopped = this.IsOptionSelected((Control)featureCheckBox01);
			FeatureFlags.isBlocked = this.IsOptionSelected((Control)featureCheckBox02);
			// loadedTitle is refreshed only when isBlocked is set; otherwise it keeps its previous
			// value.
			if (FeatureFlags.isBlocked)
			{
				// Trims the text first, then passes it through ConvertToString, which forwards to
				// ValueComparison.TextFileHelper.StripNonDigits.
				string text = (string)ConvertToString(TrimString(GetControlText(optionControl21)));
				// An empty result switches to resource string 2652. If that string were also
				// empty, Substring3(text, 0, 1) would throw ArgumentOutOfRangeException.
				if (GetStringLength(text) == 0)
				{
					text = (string)GetResourceString(2652);
				}
				// Keeps only the first character. For example, a converted text of "42" stores
				// "4".
				FeatureFlags.loadedTitle = (string)Substring3(text, 0, 1);
			}
			FeatureFlags.isChecked = this.IsOptionSelected((Control)featureCheckBox03);
			FeatureFlags.isSkipped = this.IsOptionSelected((Control)featureCheckBox04);
			FeatureFlags.isCompleted = this.IsOptionSelected((Control)featureCheckBox05);
			FeatureFlags.isPinned = this.IsOptionSelected((Control)settingCheckBox09);
			FeatureFlags.isOpened = this.IsOptionSelected((Control)settingCheckBox10);
			FeatureFlags.isSealed = this.IsOptionSelected((Control)settingCheckBox11);
			FeatureFlags.isMerged = this.IsOptionSelected((Control)settingCheckBox12);
			FeatureFlags.isSaved = this.IsOptionSelected((Control)settingCheckBox13);
			FeatureFlags.isRead = this.IsOptionSelected((Control)settingCheckBox14);
			FeatureFlags.isSorted = this.IsOptionSelected((Control)settingCheckBox15);
			FeatureFlags.isStarred = this.IsOptionSelected((Control)settingCheckBox16);
			FeatureFlags.isProcessing = this.IsOptionSelected((Control)settingCheckBox18);
			FeatureFlags.isValid = this.IsOptionSelected((Control)settingCheckBox19);
			FeatureFlags.isEmpty = this.IsOptionSelected((Control)settingCheckBox20);
			FeatureFlags.isAvailable = this.IsOptionSelected((Control)settingCheckBox21);
			// Taken directly from the radio button's state.
			FeatureFlags.isExported = IsRadioChecked(optionControl22);
		}

		/// <summary>
		/// Fills FlagStore. Several aggregate flags are reset to false and then set to true when
		/// any of their inputs is true, so every aggregate must be computed after its inputs.
		/// ScanCompleted combines the other aggregates, so it must come last.
		/// </summary>
		private void SavePatternFlags()
		{
			FlagStore.HasPendingLines = this.IsOptionSelected((Control)featureCheckBox06);
			FlagStore.UseCompactView = this.IsOptionSelected((Control)featureCheckBox09);
			FlagStore.IsReady = this.IsOptionSelected((Control)featureCheckBox08);
			FlagStore.ShowHiddenItems = this.IsOptionSelected((Control)featureCheckBox07);
			FlagStore.AllowRetry = this.IsOptionSelected((Control)featureCheckBox10);
			FlagStore.KeepBackup = this.IsOptionSelected((Control)featureCheckBox11);
			FlagStore.SkipHeader = this.IsOptionSelected((Control)featureCheckBox12);
			FlagStore.OSFL4pcG4IJ = this.IsOptionSelected((Control)featureCheckBox13);
			// LogVerbose depends on the four flags read just above, so those reads must stay
			// before this reset.
			FlagStore.LogVerbose = false;
			if (FlagStore.KeepBackup || FlagStore.SkipHeader || FlagStore.AllowRetry || FlagStore.OSFL4pcG4IJ)
			{
				FlagStore.LogVerbose = true;
			}
			FlagStore.IsLocked = this.IsOptionSelected((Control)featureCheckBox14);
			FlagStore.EnableSort = this.IsOptionSelected((Control)featureCheckBox15);
			FlagStore.ShowPreview = this.IsOptionSelected((Control)featureCheckBox16);
			FlagStore.IsSelected = false;
			if (FlagStore.IsLocked || FlagStore.EnableSort || FlagStore.ShowPreview)
			{
				// IsSelected is set when one of IsLocked, EnableSort or ShowPreview is set.
				FlagStore.IsSelected = true;
			}
			FlagStore.ExpandOnLoad = this.IsOptionSelected((Control)featureCheckBox17);
			FlagStore.HasChanges = this.IsOptionSelected((Control)featureCheckBox18);
			FlagStore.UseFallback = this.IsOptionSelected((Control)featureCheckBox19);
			FlagStore.bitL4MtlE01 = false;
			// bitL4MtlE01 is true when any of ExpandOnLoad, HasChanges or UseFallback is set, so
			// it must come after the ExpandOnLoad step.
			if (FlagStore.ExpandOnLoad || FlagStore.HasChanges || FlagStore.UseFallback)
			{
				FlagStore.bitL4MtlE01 = true;
			}
			FlagStore.AutoSave = this.IsOptionSelected((Control)featureCheckBox20);
			FlagStore.IsEnabledCache = this.IsOptionSelected((Control)featureCheckBox21);
			FlagStore.IsRunning = this.IsOptionSelected((Control)featureCheckBox22);
			FlagStore.CanClose = this.IsOptionSelected((Control)featureCheckBox23);
			FlagStore.IsVisibleHint = this.IsOptionSelected((Control)featureCheckBox24);
			FlagStore.IsNotified = this.IsOptionSelected((Control)featureCheckBox25);
			FlagStore.IsPrimed = this.IsOptionSelected((Control)featureCheckBox29);
			FlagStore.ShouldRefresh = this.IsOptionSelected((Control)featureCheckBox26);
			FlagStore.IsMarked = this.IsOptionSelected((Control)featureCheckBox27);
			FlagStore.AKAL4D1hTdn = this.IsOptionSelected((Control)featureCheckBox28);
			// IsCollapsed is true when any of the eight flags read just above is set. For example,
			// if only featureCheckBox28's caption is cached, AKAL4D1hTdn, IsCollapsed and then
			// ScanCompleted all become true.
			FlagStore.IsCollapsed = false;
			if (FlagStore.IsRunning || FlagStore.CanClose || FlagStore.IsVisibleHint || FlagStore.IsNotified || FlagStore.IsPrimed || FlagStore.ShouldRefresh || FlagStore.IsMarked || FlagStore.AKAL4D1hTdn)
			{
				FlagStore.IsCollapsed = true;
			}
			// These three are read directly from control state and do not feed any aggregate.
			FlagStore.IsPinned = IsRadioChecked(optionControl25);
			FlagStore.WasModified = IsChecked(optionControl26);
			FlagStore.IsInitialized = IsRadioChecked(optionControl27);
			// ScanCompleted ORs seven direct flags and the four aggregates LogVerbose, IsSelected,
			// bitL4MtlE01 and IsCollapsed. WasModified, IsPinned and IsInitialized are not
			// included.
			FlagStore.ScanCompleted = false;
			if (FlagStore.HasPendingLines || FlagStore.IsReady || FlagStore.ShowHiddenItems || FlagStore.UseCompactView || FlagStore.LogVerbose || FlagStore.IsSelected || FlagStore.bitL4MtlE01 || FlagStore.AutoSave || FlagStore.IsEnabledCache || FlagStore.IsCollapsed)
			{
				FlagStore.ScanCompleted = true;
			}
		}

		/// <summary>
		/// Fills CutListOptions. One flag is always read, one controls whether the rest are read,
		/// and the rest are either read or cleared.
		/// </summary>
		private void SaveCutListOptions()
		{
			// Read whatever the version or the HRALsEebIIL state.
			CutListOptions.JpXLsRHbpXJ = this.IsOptionSelected((Control)featureCheckBox30);
			CutListOptions.HRALsEebIIL = IsChecked(optionControl29);
			// The sub-options are read only when HRALsEebIIL is ticked and the version is above
			// 2011. In every other case the nine flags below are forced false.
			if (CutListOptions.HRALsEebIIL && PptAddinSettings.settingsVersion > 2011)
			{
				// For version 2011 or lower, IsOptionSelected would already give false for these
				// feature boxes. The enclosing condition also covers the four flags read with
				// IsChecked.
				CutListOptions.qPALsB608Dp = this.IsOptionSelected((Control)featureCheckBox31);
				CutListOptions.fabLsbKGDLH = this.IsOptionSelected((Control)featureCheckBox32);
				CutListOptions.D7ELsPpyfN4 = this.IsOptionSelected((Control)featureCheckBox33);
				CutListOptions.NtcLs1XVkJE = this.IsOptionSelected((Control)featureCheckBox34);
				CutListOptions.Ts5LsWm62sk = this.IsOptionSelected((Control)featureCheckBox35);
				CutListOptions.yBpLsDUDSWC = IsChecked(optionControl30);
				CutListOptions.AcrLsyJaCO5 = IsChecked(optionControl32);
				CutListOptions.IrALsgUXbIf = IsChecked(optionControl33);
				CutListOptions.A8GLscQYmjd = IsChecked(optionControl31);
				return;
			}
			// A8GLscQYmjd is reset on this path too, so it does not keep its previous value when
			// HRALsEebIIL is off or the version is 2011 or lower.
			CutListOptions.A8GLscQYmjd = false;
			CutListOptions.qPALsB608Dp = false;
			CutListOptions.fabLsbKGDLH = false;
			CutListOptions.D7ELsPpyfN4 = false;
			CutListOptions.NtcLs1XVkJE = false;
			CutListOptions.Ts5LsWm62sk = false;
			CutListOptions.yBpLsDUDSWC = false;
			CutListOptions.AcrLsyJaCO5 = false;
			CutListOptions.IrALsgUXbIf = false;
		}

		/// <summary>
		/// Ten flags from featureCheckBox45 to 54. There is no explicit version gate, but
		/// IsOptionSelected returns false for all of them below version 2012 because they are
		/// feature boxes.
		/// </summary>
		private void SaveExtraFeatureFlags()
		{
			FeatureFlags.isCancelled = this.IsOptionSelected((Control)featureCheckBox45);
			FeatureFlags.zMINO0Q0Ac = this.IsOptionSelected((Control)featureCheckBox46);
			FeatureFlags.isHighlighted = this.IsOptionSelected((Control)featureCheckBox47);
			FeatureFlags.isFiltered = this.IsOptionSelected((Control)featureCheckBox48);
			FeatureFlags.isPublished = this.IsOptionSelected((Control)featureCheckBox49);
			FeatureFlags.isSubscribed = this.IsOptionSelected((Control)featureCheckBox50);
			FeatureFlags.isApproved = this.IsOptionSelected((Control)featureCheckBox51);
			FeatureFlags.isDeleted = this.IsOptionSelected((Control)featureCheckBox52);
			FeatureFlags.isRenamed = this.IsOptionSelected((Control)featureCheckBox53);
			FeatureFlags.isMoved = this.IsOptionSelected((Control)featureCheckBox54);
		}

		/// <summary>
		/// Forwards code 10 to Toolkit.Reporting.Workspace2.LogId.
		/// </summary>
		private void LogLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LogCode(10);
		}

		/// <summary>
		/// Passes resource string 213106 to ShowHelp, which forwards it to
		/// Toolkit.Reporting.Workspace2.LogEntry.
		/// </summary>
		private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowHelp(GetResourceString(213106));
		}

		/// <summary>
		/// Calls the helper's method lVoQW7vBMa9 through ResetForm.
		/// </summary>
		private void ResetLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ResetForm(optionsHelper);
		}

		/// <summary>
		/// Passes selectedNamesTextBox, cast to TextBox, to the helper's method nHRQW9m2OHP.
		/// </summary>
		private void ProcessLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ProcessTextBox(optionsHelper, selectedNamesTextBox);
		}

		/// <summary>
		/// components is disposed only on the disposing path, not from a finalizer. base.Dispose
		/// runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeResource(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs once, before the first use of MainForm. An exception thrown here surfaces as
		/// TypeInitializationException on every later use of the type.
		/// </summary>
		static MainForm()
		{
			InitializeStatics();
		}

		/// <summary>
		/// Calls only Bootstrap4.EntryStub.DoNothing.
		/// </summary>
		internal static void RunToolbar()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		/// <summary>
		/// Returns an object that callers cast to string. An id is looked up through
		/// Resources.ResourceLookup.GetString.
		/// </summary>
		internal static object GetResourceString(int id)
		{
			return global::Resources.ResourceLookup.GetString(id);
		}

		/// <summary>
		/// Both arguments must be strings or null, since string.Concat treats null as empty.
		/// </summary>
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// Fixed-result helpers that take no input.
		/// </summary>
		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Throws NullReferenceException on null and InvalidCastException on a non-string.
		/// </summary>
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Forwards to SettingsStore.SettingsManager.CountMatchingItems and returns its count.
		/// </summary>
		internal static int CompareObjects(object first, object second)
		{
			return SettingsStore.SettingsManager.CountMatchingItems(first, second);
		}

		/// <summary>
		/// Forwards the key to SettingsStore.SettingsManager.ReadStringSetting.
		/// </summary>
		internal static object ReadSetting(object key)
		{
			return SettingsStore.SettingsManager.ReadStringSetting(key);
		}

		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		/// <summary>
		/// Returns Control.Text, which IsOptionSelected and the CheckedChanged handler use as the
		/// lookup key.
		/// </summary>
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		internal static object TrimString(object text)
		{
			return ((string)text).Trim();
		}


		/// <summary>
		/// Lines must be a string array. Assigning it replaces the whole text of the box.
		/// </summary>
		internal static void SetTextLines(object textBox, object lines)
		{
			((TextBoxBase)textBox).Lines = (string[])lines;
		}

		internal static object GetTextLines(object textBox)
		{
			return ((TextBoxBase)textBox).Lines;
		}

		/// <summary>
		/// String.StartsWith(string) and EndsWith(string) compare with the current culture, not
		/// ordinally.
		/// </summary>
		internal static bool StringStartsWith(object text, object value)
		{
			return ((string)text).StartsWith((string)value);
		}

		internal static bool StringEndsWith(object text, object value)
		{
			return ((string)text).EndsWith((string)value);
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when startIndex plus length exceeds the string
		/// length.
		/// </summary>
		internal static object Substring3(object text, int startIndex, int length)
		{
			return ((string)text).Substring(startIndex, length);
		}


		/// <summary>
		/// An index outside 0 to Length minus 1 throws IndexOutOfRangeException.
		/// </summary>
		internal static char GetCharAt(object text, int index)
		{
			return ((string)text)[index];
		}

		/// <summary>
		/// char.IsNumber also accepts non-ASCII numeric characters such as other scripts' digits
		/// and fractions, not just 0 to 9.
		/// </summary>
		internal static bool IsNumericChar(char c)
		{
			return char.IsNumber(c);
		}

		internal static void SetCheckedState(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}


		/// <summary>
		/// The list must be a List&lt;string&gt;. A null list throws NullReferenceException.
		/// </summary>
		internal static int GetListCount(object list)
		{
			return ((List<string>)list).Count;
		}

		/// <summary>
		/// Alpha is fixed at 255. Any channel outside 0 to 255 throws ArgumentException.
		/// </summary>
		internal static Color MakeColor(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}


		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Plain reference equality of Type objects, so a derived type never matches its base.
		/// </summary>
		internal static bool IsSameType(Type first, Type second)
		{
			return first == second;
		}

		internal static Color GetHighlightColor()
		{
			return Color.Blue;
		}

		internal static void SetForeColor(object control, Color value)
		{
			((Control)control).ForeColor = value;
		}

		/// <summary>
		/// Each call adds one more subscription. Calling it twice for the same box makes the
		/// handler run twice per change.
		/// </summary>
		internal static void AddCheckedChangedHandler(object checkBox, object handler)
		{
			((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
		}

		/// <summary>
		/// The callback must already be of the helper's nested delegate type, or the cast throws.
		/// </summary>
		internal static void AddGroupItem(object helper, object groupBox, object callback)
		{
			((cqTFSMG8pHySkTndbdx.aNnPL5GZcsbjXsstJ7I)helper).CPMQ16Xq4D1((GroupBox)groupBox, (cqTFSMG8pHySkTndbdx.aNnPL5GZcsbjXsstJ7I.LavpGXGh4Diynlh9wpK)callback);
		}

		internal static object GetParentForm(object control)
		{
			return ((Control)control).FindForm();
		}

		/// <summary>
		/// Forwards the form and the flag to AppHelpers.ShellHelper.SetTopMost.
		/// </summary>
		internal static void SetFormEnabled(object form, bool value)
		{
			AppHelpers.ShellHelper.SetTopMost(form, value);
		}

		internal static int IndexOfChar(object text, char value)
		{
			return ((string)text).IndexOf(value);
		}

		/// <summary>
		/// Forwards the value to ErrorReporting.ErrorLogger.ReportNoStack.
		/// </summary>
		internal static void DisposeObject(object value)
		{
			ErrorReporting.ErrorLogger.ReportNoStack(value);
		}


		/// <summary>
		/// Forwards to SettingsStore.SettingsManager.MatchesControlValue.
		/// </summary>
		internal static bool ObjectsEqual(object first, object second)
		{
			return SettingsStore.SettingsManager.MatchesControlValue(first, second);
		}

		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		/// <summary>
		/// CheckBox.Checked is true for both Checked and Indeterminate states, so an indeterminate
		/// box reads as ticked. IsRadioChecked requires a RadioButton instead.
		/// </summary>
		internal static bool IsChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		/// <summary>
		/// Copies the list into a new array that the list no longer tracks.
		/// </summary>
		internal static object ToStringArray(object list)
		{
			return ((List<string>)list).ToArray();
		}

		internal static bool IsRadioChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}

		/// <summary>
		/// Forwards to ValueComparison.TextFileHelper.StripNonDigits.
		/// </summary>
		internal static object ConvertToString(object value)
		{
			return ValueComparison.TextFileHelper.StripNonDigits(value);
		}

		internal static DialogResult ShowMessage(object text, object caption)
		{
			return MessageBox.Show((string)text, (string)caption);
		}


		/// <summary>
		/// Convert.ToInt32 returns 0 for a null string. Non-numeric text throws FormatException,
		/// and values beyond the Int32 range throw OverflowException.
		/// </summary>
		internal static int ParseInt(object text)
		{
			return Convert.ToInt32((string)text);
		}

		/// <summary>
		/// Copies the static data behind the field handle into the array. The array's element type
		/// and size must match that data.
		/// </summary>
		internal static void InitializeArray(object array, RuntimeFieldHandle field)
		{
			RuntimeHelpers.InitializeArray((Array)array, field);
		}

		/// <summary>
		/// The separator must be a char array. A null or empty array splits on white space.
		/// </summary>
		internal static object SplitString(object text, object separator)
		{
			return ((string)text).Split((char[])separator);
		}

		/// <summary>
		/// Forwards both values to FileUtilities.FileTools.BrowseForFolder.
		/// </summary>
		internal static object GetItemValue(object first, object second)
		{
			return FileUtilities.FileTools.BrowseForFolder(first, second);
		}

		/// <summary>
		/// Forwards the path to FileUtilities.FileTools.IsDriveRoot.
		/// </summary>
		internal static bool IsValidItem(object path)
		{
			return FileUtilities.FileTools.IsDriveRoot(path);
		}


		internal static void LogCode(int code)
		{
			Toolkit.Reporting.Workspace2.LogId(code);
		}


		internal static void ShowHelp(object value)
		{
			Toolkit.Reporting.Workspace2.LogEntry(value);
		}

		internal static void ResetForm(object helper)
		{
			((cqTFSMG8pHySkTndbdx.aNnPL5GZcsbjXsstJ7I)helper).lVoQW7vBMa9();
		}

		internal static void ProcessTextBox(object helper, object textBox)
		{
			((cqTFSMG8pHySkTndbdx.aNnPL5GZcsbjXsstJ7I)helper).nHRQW9m2OHP((TextBox)textBox);
		}

		/// <summary>
		/// The value must implement IDisposable, or the cast throws.
		/// </summary>
		internal static void DisposeResource(object value)
		{
			((IDisposable)value).Dispose();
		}

		/// <summary>
		/// SuspendLayout calls are counted, so each one needs a matching ResumeControlLayout or
		/// ResumeFormLayout before layout runs again.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SuspendFormLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}

		internal static void SetDialogResult(object button, DialogResult value)
		{
			((Button)button).DialogResult = value;
		}

		internal static void SetFlatStyle(object button, FlatStyle value)
		{
			((ButtonBase)button).FlatStyle = value;
		}


		internal static void SetButtonImage(object button, object image)
		{
			((ButtonBase)button).Image = (Image)image;
		}

		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		internal static void SetName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		internal static void SetTextImageRelation(object button, TextImageRelation value)
		{
			((ButtonBase)button).TextImageRelation = value;
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		/// <summary>
		/// Setting a radio button to true unchecks the other auto-check radio buttons in the same
		/// container.
		/// </summary>
		internal static void SetChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}

		internal static void SetTabStop(object radioButton, bool value)
		{
			((RadioButton)radioButton).TabStop = value;
		}

		internal static void AddRadioCheckedChangedHandler(object radioButton, object handler)
		{
			((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControl(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		internal static void SetItemSize(object tabControl, Size value)
		{
			((TabControl)tabControl).ItemSize = value;
		}

		internal static void SetTabPadding(object tabControl, Point value)
		{
			((TabControl)tabControl).Padding = value;
		}

		internal static void SetSelectedIndex(object tabControl, int value)
		{
			((TabControl)tabControl).SelectedIndex = value;
		}

		internal static void SetTabPageLocation(object tabPage, Point value)
		{
			((TabPage)tabPage).Location = value;
		}

		internal static void SetPadding(object control, Padding value)
		{
			((Control)control).Padding = value;
		}

		internal static void SetTabPageTabIndex(object tabPage, int value)
		{
			((TabPage)tabPage).TabIndex = value;
		}

		internal static void SetTabPageVisualStyle(object tabPage, bool value)
		{
			((TabPage)tabPage).UseVisualStyleBackColor = value;
		}

		internal static void SetGroupTabStop(object groupBox, bool value)
		{
			((GroupBox)groupBox).TabStop = value;
		}

		internal static void SetLinkTabStop(object linkLabel, bool value)
		{
			((LinkLabel)linkLabel).TabStop = value;
		}

		internal static void AddLinkClickedHandler(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		/// <summary>
		/// Indeterminate also makes IsChecked report true for this box.
		/// </summary>
		internal static void SetCheckState(object checkBox, CheckState value)
		{
			((CheckBox)checkBox).CheckState = value;
		}

		internal static void SetVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		internal static void SetLinkColor(object linkLabel, Color value)
		{
			((LinkLabel)linkLabel).LinkColor = value;
		}

		internal static void SetBorderStyle(object textBox, BorderStyle value)
		{
			((TextBoxBase)textBox).BorderStyle = value;
		}

		internal static Color GetSilverColor()
		{
			return Color.Silver;
		}

		internal static Color GetGrayColor()
		{
			return Color.Gray;
		}

		internal static void AddMouseClickHandler(object control, object handler)
		{
			((Control)control).MouseClick += (MouseEventHandler)handler;
		}

		internal static void SetImageAlign(object button, ContentAlignment value)
		{
			((ButtonBase)button).ImageAlign = value;
		}

		internal static void SetTextAlign(object button, ContentAlignment value)
		{
			((ButtonBase)button).TextAlign = value;
		}

		/// <summary>
		/// Returns the image from swtoolbar.Properties.Resources.zGbLcCT3KHB for use with
		/// SetButtonImage.
		/// </summary>
		internal static object GetLogoImage()
		{
			return global::swtoolbar.Properties.Resources.zGbLcCT3KHB();
		}

		internal static void SetReadOnly(object textBox, bool value)
		{
			((TextBoxBase)textBox).ReadOnly = value;
		}

		internal static void SetFormattingEnabled(object listControl, bool value)
		{
			((ListControl)listControl).FormattingEnabled = value;
		}

		internal static object GetComboItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		/// <summary>
		/// The items must be an object array, added in order after any existing entries.
		/// </summary>
		internal static void AddComboItems(object collection, object items)
		{
			((ComboBox.ObjectCollection)collection).AddRange((object[])items);
		}

		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static void SetMultiline(object textBox, bool value)
		{
			((TextBoxBase)textBox).Multiline = value;
		}

		internal static void SetScrollBars(object textBox, ScrollBars value)
		{
			((TextBox)textBox).ScrollBars = value;
		}


		/// <summary>
		/// Along with SetAutoScaleMode, sets the baseline that WinForms scales the form's controls
		/// from.
		/// </summary>
		internal static void SetAutoScaleDimensions(object container, SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}

		internal static void SetAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}

		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		internal static object GetFormControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void SetFormName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		internal static void SetStartPosition(object form, FormStartPosition value)
		{
			((Form)form).StartPosition = value;
		}

		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// performLayout true lays the control out at once when this call brings the suspend count
		/// back to zero.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		internal static void ResumeFormLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformFormLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// Called only from the static constructor, and forwards to
		/// Startup5.StaticInitializer.Initialize.
		/// </summary>
		internal static void InitializeStatics()
		{
			Startup5.StaticInitializer.Initialize();
		}
	}
}
