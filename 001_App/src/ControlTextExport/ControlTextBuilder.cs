/*
 * Builds a text record of Windows Forms controls by appending each control's shown value to a
 * growing string field. Every AppendControl and AppendLabeledControl overload passes to
 * AppendControlGroup, which takes up to three controls, an optional label and a count of trailing
 * newlines (2 by default). GetControlText picks a format by the control's exact runtime type and
 * recurses into group box children. GetText returns the collected text through a line-break
 * helper.
 */
using System;
using System.Windows.Forms;

namespace ControlTextExport
{
	internal class ControlTextBuilder
	{
		private object frmTestResult;

		private object Memo;

		static ControlTextBuilder()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

		internal string GetText()
		{
			return TextFormatting.MessageTemplates.NormalizeLineBreaks(Memo);
		}

		internal void AppendTextLines(string status, int _idt)
		{
			// Memo starts null; a null string concatenates as empty, so the first append needs no
			// setup.
			Memo = (string)Memo + status;
			AppendNewLines(_idt);
		}

		internal void AppendControl(Control c)
		{
			AppendControlGroup("", c, null, null, 2);
		}

		internal void AppendControl(Control c, int _idt)
		{
			AppendControlGroup("", c, null, null, _idt);
		}

		internal void AppendControl(Control c, Control c1)
		{
			AppendControlGroup("", c, c1, null, 2);
		}

		internal void AppendControl(Control c, Control c1, int _idt)
		{
			AppendControlGroup("", c, c1, null, _idt);
		}

		internal void AppendControl(Control c, Control c1, Control c2, int idt)
		{
			AppendControlGroup("", c, c1, c2, idt);
		}

		internal void AppendLabeledControl(string _status, Control c, int _idt)
		{
			AppendControlGroup(_status, c, null, null, _idt);
		}

		internal void AppendLabeledControl(string _status, Control c, Control c1, int _idt)
		{
			AppendControlGroup(_status, c, c1, null, _idt);
		}

		internal void AppendControlGroup(string _status, Control c, Control c1, Control c2, int idt)
		{
			// The label and its separator are added only when the label is non-empty.
			if (_status.Length > 0)
			{
				Memo = (string)Memo + _status + GetResourceString(4592);
			}
			Memo = (string)Memo + GetControlText(c);
			Memo = (string)Memo + GetControlText(c1);
			Memo = (string)Memo + GetControlText(c2);
			AppendNewLines(idt);
		}

		private void AppendNewLines(int _n)
		{
			// A count of zero or less appends no newlines.
			for (int i = 0; i < _n; i++)
			{
				Memo = (string)Memo + Environment.NewLine;
			}
		}

		private string GetControlText(Control c)
		{
			if (c == null)
			{
				return "";
			}
			Type type = c.GetType();
			// Types are matched exactly, so subclasses of these controls fall through to plain
			// Text.
			if (type == typeof(RadioButton))
			{
				// An unchecked radio button yields an empty string, so only the chosen option in a
				// group shows.
				if (((RadioButton)c).Checked)
				{
					return c.Text;
				}
				return "";
			}
			if (type == typeof(CheckBox))
			{
				CheckBox checkBox = c as CheckBox;
				string text = checkBox.Text + GetResourceString(24032);
				if (checkBox.Checked)
				{
					text += GetResourceString(24038);
				}
				else
				{
					text += GetResourceString(24044);
				}
				return text;
			}
			if (type == typeof(GroupBox))
			{
				string result = c.Text + GetResourceString(24032);
				GroupBox groupBox = c as GroupBox;
				foreach (Control control in groupBox.Controls)
				{
					string childText = GetControlText(control);
					// Empty child text gets no separator; a group with one checked and one
					// unchecked radio button gets one separator.
					if (childText.Length > 0)
					{
						childText += GetResourceString(24050);
					}
					result += childText;
				}
				return result;
			}
			if (type == typeof(NumericUpDown))
			{
				NumericUpDown numericUpDown = c as NumericUpDown;
				return numericUpDown.Value.ToString();
			}
			if (type == typeof(TabControl))
			{
				TabControl tabControl = c as TabControl;
				return tabControl.TabPages[tabControl.SelectedIndex].Text;
			}
			return c.Text;
		}

		internal static string GetResourceString(int token)
		{
			return StringResources.StringTable.GetString(token);
		}
	}
}
