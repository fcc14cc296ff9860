/*
 * A form that turns the entries in pendingItemsList into file paths and either opens those files,
 * adds them to a caller-supplied ListBox, or joins them into clipboard text. The Load and
 * FormClosing handlers restore and save the states of two option controls under one shared
 * resource key. Whether output goes to a list or to the clipboard depends only on whether a target
 * list was given to the constructor. Every transfer ends by clearing pendingItemsList.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ToolbarApp
{
	internal partial class DrawingCollectorForm : Form
	{
		private object text01 = LookupResource(55092);

		private object text02 = LookupResource(417020);

		private object text03 = LookupResource(17192);

		private object text04 = LookupResource(417368);

		private object text05 = LookupResource(417484);

		private object text06 = LookupResource(417576);

		private object text07 = LookupResource(417644);

		private object text08 = LookupResource(417760);

		private object text09 = LookupResource(417812);

		private object text10 = LookupResource(417864);

		private object text11 = LookupResource(417956);

		private object text12 = LookupResource(418024);

		private object text13 = LookupResource(418116);

		private object text14 = LookupResource(418208);

		private object text15 = LookupResource(418324);

		private object text16 = LookupResource(418416);

		private object text17 = LookupResource(256304);

		private object text18 = LookupResource(418468);

		private IContainer components;

		private object control01;

		private object firstOptionControl;

		private object secondOptionControl;

		private object control02;

		private object control03;

		private object control04;

		private object control05;

		private object control06;

		private object control07;

		private object control08;

		private object control09;

		private object control10;

		private ListBox pendingItemsList;

		private TabControl tabControl;

		private object control11;

		private object control12;

		private object control13;

		private object control14;

		private object control15;

		private object control16;

		private object control17;

		private object control18;

		private object control19;

		private object control20;

		private object control21;

		private object control22;

		private object text19 = LookupResource(418520);

		private object text20 = LookupResource(418780);

		private object text21 = LookupResource(12980);

		private ListBox targetList;

		private bool isLoading;

		/// <summary>
		/// A new two-element array is built on each read, so restore and save always see the same
		/// controls in the same order.
		/// </summary>
		private Control[] SavedControls
		{
			get
			{
				return new Control[2]
				{
					(Control)firstOptionControl,
					(Control)secondOptionControl
				};
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// With this constructor targetList stays null, so both transfer methods build clipboard
		/// text instead of filling a list.
		/// </summary>
		internal DrawingCollectorForm()
		{
			InitializeComponent();
			tabControl.SelectedIndex = 1;
		}

		/// <summary>
		/// The caller's ListBox itself is stored, so items added later show up directly in that
		/// caller's list.
		/// </summary>
		internal DrawingCollectorForm(ref ListBox list)
		{
			InitializeComponent();
			targetList = list;
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// isLoading is true only while the saved states are being applied; the same key is
			// used when saving on close.
			isLoading = true;
			AddInHost.AppInstance.RestoreControlStates(SavedControls, LookupResource(419128));
			isLoading = false;
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			AddInHost.AppInstance.SaveControlStates(SavedControls, LookupResource(419128));
		}

		/// <summary>
		/// Copies the non-empty pending entries unchanged, either as newline-terminated clipboard
		/// text or into targetList, then empties the pending list.
		/// </summary>
		private void TransferItems()
		{
			if (pendingItemsList == null)
			{
				return;
			}
			if (targetList == null)
			{
				string text = "";
				for (int i = 0; i < pendingItemsList.Items.Count; i++)
				{
					string item = pendingItemsList.Items[i].ToString();
					if (item.Length != 0)
					{
						text = text + item + Environment.NewLine;
					}
				}
				ComReleaseHelper.ComCleanup.CopyToClipboard(text);
			}
			else
			{
				for (int j = 0; j < pendingItemsList.Items.Count; j++)
				{
					string item = pendingItemsList.Items[j].ToString();
					// Only the exact, all-lowercase and all-uppercase forms are checked, so "Ab"
					// is skipped when "AB" or "ab" is already listed.
					if (item.Length != 0 && !targetList.Items.Contains(item) && !targetList.Items.Contains(item.ToLower()) && !targetList.Items.Contains(item.ToUpper()))
					{
						targetList.Items.Add(item);
					}
				}
			}
			pendingItemsList.Items.Clear();
		}

		/// <summary>
		/// For each non-empty entry, rebuilds a file path from the three parts returned by
		/// SplitPath and skips entries whose file does not exist. It then opens the file, appends
		/// it to clipboard text, or adds it to targetList.
		/// </summary>
		private void ProcessDrawingItems(bool openDrawings)
		{
			string text = "";
			if (pendingItemsList == null)
			{
				return;
			}
			for (int i = 0; i < pendingItemsList.Items.Count; i++)
			{
				string item = pendingItemsList.Items[i].ToString();
				if (item.Length == 0)
				{
					continue;
				}
				string[] parts = Formatting2.NumberFormatter.SplitPath(item);
				string suffix = parts[2];
				// A suffix such as "ABC" or "" gives true, while "Abc" gives false; this choice
				// picks which of two extension strings is appended.
				bool isUpper = suffix == suffix.ToUpper();
				string extension = (string)(isUpper ? LookupResource(22320) : LookupResource(7180));
				// The path is parts[0], a separator string, parts[1] and the chosen extension.
				string path = string.Concat(parts[0], (string)LookupResource(7498), parts[1], extension);
				if (!File.Exists(path))
				{
					continue;
				}
				if (openDrawings)
				{
					SolidWorksAutomation2.DrawingFeatureHelper.OpenModelDoc(path);
				}
				else if (targetList == null)
				{
					text = text + path + Environment.NewLine;
				}
				else if (!targetList.Items.Contains(path) && !targetList.Items.Contains(path.ToLower()) && !targetList.Items.Contains(path.ToUpper()))
				{
					targetList.Items.Add(path);
				}
			}
			// When opening files, or when targetList is set, text stays empty, so the clipboard is
			// only written in list-less collect mode.
			if (text.Length > 0)
			{
				ComReleaseHelper.ComCleanup.CopyToClipboard(text);
			}
			pendingItemsList.Items.Clear();
		}

		private void CollectButton_Click(object sender, EventArgs e)
		{
			ProcessDrawingItems(false);
		}

		private void OpenButton_Click(object sender, EventArgs e)
		{
			ProcessDrawingItems(true);
		}

		/// <summary>
		/// Returns the string for the given id from ResourceProvider.StringTable; it is static so
		/// field initializers can call it.
		/// </summary>
		internal static object LookupResource(int id)
		{
			return ResourceProvider.StringTable.GetString(id);
		}
	}
}
