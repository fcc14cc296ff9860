/*
 * A Windows Forms dialog that takes a numeric input and a level and shows a value looked up from a
 * spreadsheet table. The mode field picks the table file, and dataFolder, set in the constructor,
 * gives its folder. CalculateAndSave runs Recalculate and then stores the level in application
 * settings. Recalculate stops early on missing input, calls LookupParameters to match a row range,
 * divides the found value by 1000 and formats it with the application's decimal count.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using AddInHost;
using ComReleaseHelper;
using DataAccess;
using Formatting2;
using ResourceProvider;


namespace ToolbarHost
{
	internal partial class MainForm : Form
	{
		private string textResource01 = LookupString(140102);
		private string textResource02 = LookupString(140154);
		private string textResource03 = LookupString(140206);
		private string textResource04 = LookupString(140258);
		private string textResource05 = LookupString(140310);
		private string textResource06 = LookupString(140362);
		private string textResource07 = LookupString(140414);
		private string textResource08 = LookupString(140466);
		private string textResource09 = LookupString(140518);
		private string textResource10 = LookupString(140570);
		private string textResource11 = LookupString(140598);
		private string textResource12 = LookupString(140650);
		private string textResource13 = LookupString(140702);
		private string textResource14 = LookupString(140754);
		private string textResource15 = LookupString(140806);
		private string textResource16 = LookupString(140874);
		private IContainer components;
		private Control calculateButton;
		private Control inputBox;
		internal object sharedState;
		private Control inputLabel;
		private Control levelLabel;
		private Control outputLabel;
		private Control control05;
		private Control control06;
		private Control control07;
		private Control control08;
		private Control control09;
		private Control control10;
		private Control control11;
		private Control outputBox;
		private Control control12;
		private Control levelBox;
		private Control control13;
		private Control control14;
		private Control control15;
		private Control control16;
		private Control control17;
		private Control control18;
		private Control control19;
		private Control control20;
		private Control control21;
		private Control control22;
		private Control control23;
		private Control control24;
		private Control control25;
		private string textResource17 = LookupString(140942);
		private string textResource18 = LookupString(141098);
		private string textResource19 = LookupString(141214);
		private string textResource20 = LookupString(141282);
		/// <summary>
		/// GetTableName maps mode 1 and 2 to "30" and mode 3 and 4 to "20"; any other value yields
		/// "", which makes Recalculate return without output.
		/// </summary>
		private int mode = 1;
		private NumberFormatter numberFormatter = new NumberFormatter();
		private string dataFolder = "";

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough()]
		internal MainForm()
		{
			InitializeComponent();
			// LookupParameters builds its path as this folder plus table name plus ".xls", so this
			// must be set before any recalculation.
			dataFolder = AppInstance.GetExecutableFolder() + LookupString(106852);
		}

		internal static string LookupString(int id)
		{
			return ResourceProvider.StringTable.GetString(id);
		}

		internal void RefreshCountLabel(object sender, EventArgs e)
		{
			try
			{
				// Any failure is swallowed, leaving levelBox unchanged.
				levelBox.Text = swtoolbar.Properties.Settings.Default.GC_XingWeiJiBie.ToString();
			}
			catch
			{
			}
		}

		internal string OutputText
		{
			get
			{
				return outputBox.Text;
			}
			set
			{
				outputBox.Text = value;
			}
		}

		internal string InputText
		{
			get
			{
				return inputBox.Text;
			}
			set
			{
				inputBox.Text = value;
			}
		}

		private void CalculateAndSave(object sender, EventArgs e)
		{
			// The output is recomputed before saving, so it updates even when saving fails.
			// Convert.ToInt16 throws on non-numeric text or values outside Int16 such as "40000",
			// and the setting is then not saved.
			Recalculate();
			try
			{
				swtoolbar.Properties.Settings.Default.GC_XingWeiJiBie = Convert.ToInt16(levelBox.Text);
				swtoolbar.Properties.Settings.Default.Save();
			}
			catch (Exception ex)
			{
				ComCleanup.Report(ex.Message);
			}
		}

		private string GetTableName()
		{
			if (mode == 3)
			{
				return "20";
			}

			if (mode == 1)
			{
				return "30";
			}

			if (mode == 2)
			{
				return "30";
			}

			if (mode == 4)
			{
				return "20";
			}

			return "";
		}

		private void Recalculate()
		{
			double num = 0.0;

			// Each early return leaves outputBox holding its previous text.
			if (inputBox.Text.Length == 0)

			{
				return;
			}

			if (GetTableName() == "")

			{
				return;
			}

			if (levelBox.Text == "")

			{
				return;
			}

			try

			{
				// A null result from LookupParameters makes strArray[0] throw, which the catch
				// below reports, clearing the output.
				string[] strArray = LookupParameters(GetTableName(), levelBox.Text);

				num = Convert.ToDouble(strArray[0]);

				Convert.ToDouble(strArray[1]);

				num /= 1000.0;

				if (num == 0.0)
				{
					outputBox.Text = LookupString(7740);
				}
				else
				{
					outputBox.Text = numberFormatter.FormatWithDigits(num, AppInstance.GetDecimals());
				}
			}
			catch (Exception ex)
			{
				ComCleanup.Report("参数查询出错:" + ex.Message);
				outputBox.Text = "";
			}
		}

		private string[] LookupParameters(string tableName, string level)
		{
			// Non-numeric input throws here, before any file is read, and Recalculate's catch
			// handles it.
			double num = Convert.ToDouble(inputBox.Text);

			DataTable dataTable = (DataTable)DataLoader.LoadTable(dataFolder + tableName + ".xls", false);

			if (dataTable == null)
			{
				return null;
			}

			if (dataTable.Rows.Count <= 0)
			{
				return null;
			}

			// The value column name is a fixed prefix followed by the level text, so level "3"
			// selects the prefix plus "3".
			string text = LookupString(106922) + level;

			if (!dataTable.Columns.Contains(text))

			{
				return null;
			}

			string[] array = new string[2];

			for (int i = 0; i < dataTable.Rows.Count; i++)

			{
				DataRow dataRow = dataTable.Rows[i];

				double lower = Convert.ToDouble(dataRow[LookupString(7438)]);

				double upper = Convert.ToDouble(dataRow[LookupString(106928)]);

				// The range is open below and closed above: with rows 0–10 and 10–20, an input of
				// 10 matches only the first.
				if (num > lower && num <= upper)

				{
					// The first column is trimmed and upper-cased before comparing, and picks
					// which slot to fill; a later matching row overwrites an earlier one.
					string key = dataRow[0].ToString().Trim().ToUpper();

					if (key == LookupString(106934))
					{
						array[0] = dataRow[text].ToString();
					}
					else if (key == LookupString(7438))
					{
						array[1] = dataRow[text].ToString();
					}
				}
			}

			// Slots with no matching row stay null.
			return array;
		}
	}
}
