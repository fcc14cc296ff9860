using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SettingsDialogs
{
	/// <summary>
	/// The program's settings window that the tool forms open (new SettingsForm(page), shown modally, or built only to take
	/// BuildSettingsRecord). It is in no file of the first commit; written from its callers (inferred): it lists the
	/// stored settings (key, value) of SettingsStore.SettingsManager, page selects the row shown first, and OK stores the
	/// edited values. BuildSettingsRecord gives the note-settings record its callers cast (AnnotationTools.DrawingNoteWriter)
	/// with the settings as shown (key -> value) in its Tag.
	/// </summary>
	internal class SettingsForm : Form
	{
		internal readonly DataGridView SettingsGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
		internal readonly Button OkButton = new Button { Name = "OkButton", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
		internal readonly int Page;

		internal SettingsForm() : this(0) { }

		internal SettingsForm(int page)
		{
			Page = page;
			Text = GetType().Name;
			SettingsGrid.Columns.Add("Key", "Key");
			SettingsGrid.Columns.Add("Value", "Value");
			SettingsGrid.Columns[0].ReadOnly = true;
			Hashtable table = (Hashtable)SettingsStore.SettingsManager.GetSettingsTable();
			foreach (string key in table.Keys.Cast<object>().Select(k => k.ToString()).OrderBy(k => k, StringComparer.Ordinal))
				SettingsGrid.Rows.Add(key, Convert.ToString(table[key]));
			if (page >= 0 && page < SettingsGrid.Rows.Count)
				SettingsGrid.CurrentCell = SettingsGrid.Rows[page].Cells[1];
			Button cancel = new Button { Name = "CancelButton", Text = "X", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
			buttons.Controls.AddRange(new Control[] { OkButton, cancel });
			Controls.Add(SettingsGrid);
			Controls.Add(buttons);
			AcceptButton = OkButton;
			CancelButton = cancel;
			ClientSize = new Size(420, 320);
			StartPosition = FormStartPosition.CenterParent;
			OkButton.Click += OkButton_Click;
		}

		/// <summary>Stores each value that differs from the stored one.</summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			SettingsGrid.EndEdit();
			Hashtable stored = (Hashtable)SettingsStore.SettingsManager.GetSettingsTable();
			foreach (DataGridViewRow row in SettingsGrid.Rows)
			{
				string key = (string)row.Cells[0].Value, value = Convert.ToString(row.Cells[1].Value);
				if (Convert.ToString(stored[key]) != value)
					SettingsStore.SettingsManager.SaveSetting(key, value, true);
			}
		}

		internal object BuildSettingsRecord()
		{
			Hashtable record = new Hashtable();
			foreach (DataGridViewRow row in SettingsGrid.Rows)
				record[row.Cells[0].Value] = Convert.ToString(row.Cells[1].Value);
			return new AnnotationTools.DrawingNoteWriter { Tag = record };
		}
	}
}
