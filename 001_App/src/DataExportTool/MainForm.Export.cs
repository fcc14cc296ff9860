/*
 * Runs the grid-driven export and the form's other checkbox, button and summary handlers, plus
 * one-line static wrappers over WinForms members. OnExportClick gets a choice from SelectionDialog
 * and checks prerequisites. It then passes every eligible grid row's model to
 * ConfigurationWalker.ApplyMaterial and writes each usable result back into that row. The grid,
 * isReady, isLoaded and the activeSelection and columnSource controls are shared with the rest of
 * the form. The static wrappers take object arguments and cast them, so a wrong target type throws
 * InvalidCastException.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AppState;
using AssemblyTools;
using DialogsUi;
using ResourceAccess;
using SolidWorks.Interop.sldworks;
using swtoolbar.Properties;

namespace DataExportTool
{
	internal partial class MainForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnExportClick(object sender, EventArgs e)
		{
			SelectionDialog selectionDialog = new SelectionDialog();
			// Cancelling the dialog ends the handler before any check runs or any message is
			// shown.
			if (ShowDialogModal(selectionDialog) != DialogResult.OK)
			{
				return;
			}
			if (!CheckPrerequisites())
			{
				return;
			}
			// CheckPrerequisites has already returned false for an empty grid, so this message
			// only appears if rows disappear between the two calls.
			if (GetRowCount(GetRows(dataGrid)) == 0)
			{
				ShowMessage(GetLocalizedString(89058), GetLocalizedString(89108));
				return;
			}
			if (GetSolidWorksApp() == null)
			{
				return;
			}
			if (ControlFlagHelper.Application == null)
			{
				return;
			}
			// Warns at most five times while a document is still active, then goes on even if one
			// remains open.
			int attempts = 0;
			while (attempts < 5 && GetActiveDocument(ControlFlagHelper.Application) != null)
			{
				ShowMessage(GetLocalizedString(89120), GetLocalizedString(2298));
				attempts++;
			}
			// One walker instance is shared by every row in this run.
			ConfigurationWalker walker = new ConfigurationWalker();
			int updatedCount = 0;
			IEnumerator enumerator = (IEnumerator)GetRowEnumerator(GetRows(dataGrid));
			try
			{
				while (MoveNext(enumerator))
				{
					DataGridViewRow row = (DataGridViewRow)GetCurrent(enumerator);
					string rowType = Convert.ToString(GetCellValue(GetCell(GetCells(row), GetLocalizedString(66772))));
					// Only rows whose type cell matches one of two localized labels are processed;
					// all others are skipped.
					if (!TextEquals(rowType, GetLocalizedString(920)) && !TextEquals(rowType, GetLocalizedString(3360)))
					{
						continue;
					}
					string title = "";
					// A null title cell leaves the title empty, and GetModelByTitle is then asked
					// for a model with an empty title.
					if (GetCellValue(GetCell(GetCells(row), GetLocalizedString(66784))) != null)
					{
						title = GetCellValue(GetCell(GetCells(row), GetLocalizedString(66784))).ToString();
					}
					ModelDoc2 model = (ModelDoc2)GetModelByTitle(title);
					if (model == null)
					{
						continue;
					}
					string configuration = "";
					// If the dialog's default option is ticked, a fixed localized configuration
					// name is passed; otherwise an empty string is.
					if (IsOptionChecked(selectionDialog.DefaultOption))
					{
						configuration = GetLocalizedString(89162);
					}
					string result = (string)ApplyMaterial(walker, GetControlText(selectionDialog.SelectionBox), model, configuration);
					// The application flag is set after every ApplyMaterial call, even when the
					// result is discarded.
					SetApplicationFlag(ControlFlagHelper.Application, true);
					// Results of length 0 or 1 are not written back and do not count towards
					// updatedCount.
					if (GetLength(result) <= 1)
					{
						continue;
					}
					SetCellValue(GetCell(GetCells(row), GetLocalizedString(87548)), result);
					// Making the result cell read-only keeps the user from editing a written
					// value; the row is then invalidated and the grid refreshed so the change
					// shows at once.
					SetCellReadOnly(GetCell(GetCells(row), GetLocalizedString(87548)), true);
					InvalidateGridRow(dataGrid, GetRowIndex(row));
					RefreshControl(dataGrid);
					updatedCount++;
				}
			}
			finally
			{
				// Disposes the row enumerator whether the loop finishes normally or throws.
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
			// Reports how many rows received a result, for example three of five processed rows
			// gives a count of 3.
			ShowMessage(Concat3(GetLocalizedString(3312), updatedCount.ToString(), GetLocalizedString(89184)), GetLocalizedString(18566));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CheckPrerequisites()
		{
			if (GetRowCount(GetRows(dataGrid)) == 0)
			{
				ShowMessage(GetLocalizedString(89192), GetLocalizedString(21418));
				return false;
			}
			if (!isReady)
			{
				ShowMessage(GetLocalizedString(89256), GetLocalizedString(2298));
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildSummary(object sender, EventArgs e)
		{
			// Builds a blank-line separator from two newlines. Each of the seven section strings
			// is appended after the heading with this separator in front: heading, separator,
			// section 1, separator, section 2, and so on.
			string separator = (string)Concat(GetNewLine(), GetNewLine());
			string message = GetLocalizedString(89308);
			int[] sectionIds = { 89378, 89434, 89494, 89568, 89610, 89652, 89716 };
			foreach (int sectionId in sectionIds)
			{
				message = (string)Concat(message, separator);
				message = (string)Concat(message, GetLocalizedString(sectionId));
			}
			ShowMessage(message, GetLocalizedString(67296));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCommandButtonClick(object sender, EventArgs e)
		{
			RunCommand(41);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSettingsClick(object sender, EventArgs e)
		{
			ToolbarApp.MainForm optionsForm = new ToolbarApp.MainForm();
			ShowForm(optionsForm);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSelectionChanged(object sender, EventArgs e)
		{
			string rowType;
			IEnumerator enumerator = (IEnumerator)GetRowEnumerator(GetRows(dataGrid));
			try
			{
				while (MoveNext(enumerator))
				{
					DataGridViewRow row = (DataGridViewRow)GetCurrent(enumerator);
					rowType = Convert.ToString(GetCellValue(GetCell(GetCells(row), GetLocalizedString(66772))));
					if (!TextEquals(rowType, GetLocalizedString(10514)))
					{
						continue;
					}
					SetRowVisible(row, !IsChecked(activeSelection));
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
			// The notice is suppressed while isLoaded is true, when the box is clear, or when the
			// handler is called with a null sender rather than from a control event.
			if (isLoaded)
			{
				return;
			}
			if (!IsChecked(activeSelection))
			{
				return;
			}
			if (sender == null)
			{
				return;
			}
			ShowMessage(GetLocalizedString(89744), GetLocalizedString(2298));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnColumnSourceChanged(object sender, EventArgs e)
		{
			if (isLoaded)
			{
				return;
			}
			if (!IsOptionChecked(columnSource))
			{
				return;
			}
			if (sender == null)
			{
				return;
			}
			ShowMessage(GetLocalizedString(89824), GetLocalizedString(2298));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeForm(object target, bool disposing)
		{
			((MainForm)target).Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object target)
		{
			((Control)target).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object target)
		{
			((ISupportInitialize)target).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendContainerLayout(object target)
		{
			((Control)target).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetAliceBlueColor()
		{
			return Color.AliceBlue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object target, Color value)
		{
			// Accepts either a DataGridViewCellStyle or a Control, so one helper sets both cell
			// and control background colours.
			if (target is DataGridViewCellStyle style) style.BackColor = value; else ((Control)target).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object target)
		{
			return ((Control)target).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object target, object value)
		{
			((Control.ControlCollection)target).Add((Control)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object target, DockStyle value)
		{
			((Control)target).Dock = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object target, Point value)
		{
			((Control)target).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedString(int id)
		{
			// The id is passed straight to ResourceStrings.GetString; the text behind each id
			// lives in that lookup.
			return ResourceStrings.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object target, Size value)
		{
			((Control)target).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object target, AnchorStyles value)
		{
			((Control)target).Anchor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MakeColor(int red, int green, int blue)
		{
			// Builds an opaque colour because the alpha channel is fully opaque, with each
			// component expected to be in the range 0 to 255.
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject()
		{
			return swtoolbar.Properties.Resources.Placeholder();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackgroundImage(object target, object value)
		{
			((Control)target).BackgroundImage = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackgroundImageLayout(object target, ImageLayout value)
		{
			((Control)target).BackgroundImageLayout = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object target, FlatStyle value)
		{
			((ButtonBase)target).FlatStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object target, object value)
		{
			((Control)target).Font = (Font)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object target, Color value)
		{
			((Control)target).ForeColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object target, object value)
		{
			((Control)target).Tag = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object target, object handler)
		{
			((Control)target).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object target, bool value)
		{
			((Control)target).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object target, object value)
		{
			((Control)target).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckedChangedHandler(object target, object handler)
		{
			((CheckBox)target).CheckedChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRadioCheckedChangedHandler(object target, object handler)
		{
			((RadioButton)target).CheckedChanged += (EventHandler)handler;
		}
	}
}
