/*
 * Windows Forms dialog for SolidWorks drawings. It keeps a list of file paths filtered by an
 * ending, and it places each visible leaf drawing component on a layer named after that component.
 * Layer colours come either from a table of R,G,B rows the user edits in a grid, or from random
 * values. The constructor loads its texts from numbered string resources, builds the controls, and
 * copies a settings file into place before the colour grid and options are restored.
 * CreateComponentLayers walks a component tree and takes colours from GetNextLayerColor, which
 * reads the grid through the list cached by GetLayerColors; a per-name hashtable keeps the colour
 * a layer name first received. Most of the remaining members are static one-line wrappers that
 * cast an object argument to a framework or SolidWorks type and call one member on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
namespace DrawingLayers
{
	internal partial class LayerSettingsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fields text01 to text40 are filled from numbered string resources in the constructor and
		/// are typed object, so any use of them must cast to string.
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
		private object text12;
		private object text13;
		private object text14;
		private object text15;
		private object text16;
		private object text17;
		private object text18;
		private object text19;
		private bool flag1;
		private bool flag2;
		/// <summary>
		/// The ending a picked path must have for AddFileClick to list it. It is read from a string
		/// resource in the constructor and compared ignoring case.
		/// </summary>
		private object drawingExtension;
		private object state1;
		private System.Collections.Generic.List<string> nameList1;
		private System.Collections.Generic.List<string> nameList2;
		private System.Collections.Generic.List<string> nameList3;
		/// <summary>
		/// Cache of colours parsed from colorGrid. It is built on the first GetLayerColors call and
		/// set back to null by SetLayerColors; while it is non-null, later grid edits are not seen
		/// by GetNextLayerColor.
		/// </summary>
		private System.Collections.Generic.List<System.Drawing.Color> layerColors;
		/// <summary>
		/// Next position in layerColors for table mode. It persists across calls and drawings, and
		/// GetNextLayerColor wraps it to 0 once it reaches the list length.
		/// </summary>
		private int colorIndex;
		/// <summary>
		/// Created as a Hashtable on first use in CreateComponentLayers. It maps a layer name to
		/// its packed int colour, so a name keeps the colour it first received for the life of this
		/// form.
		/// </summary>
		private object layerColorTable;
		private bool flag3;
		/// <summary>
		/// Set to true in the constructor, before InitializeComponent runs.
		/// </summary>
		private bool flag4;
		private bool flag5;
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
		/// <summary>
		/// Disposed in Dispose when non-null, so it must hold an IDisposable.
		/// </summary>
		private object components;
		private object control01;
		/// <summary>
		/// Used as a ListBox whose items are the picked paths, stored as strings.
		/// </summary>
		private object fileListBox;
		private object layerWorker;
		/// <summary>
		/// Used as a ProgressBar by WorkerProgressChanged; its range and value are set from worker
		/// progress reports.
		/// </summary>
		private object progressBar;
		private object control02;
		private object control03;
		private object control04;
		private object control05;
		internal object MainToolStrip;
		private object control06;
		/// <summary>
		/// RadioButton whose checked state makes GetNextLayerColor take colours from the table
		/// rather than drawing random ones.
		/// </summary>
		private object colorTableRadio;
		private object control07;
		/// <summary>
		/// DataGridView whose column 0 holds colours as text. GetLayerColors parses it, and
		/// ColorGridCellMouseDoubleClick adds, paints and removes its rows.
		/// </summary>
		private object colorGrid;
		private object rebuildCheckBox;
		private object saveCheckBox;
		private object control10;
		private object control11;
		private object control12;
		private object control13;
		private object control14;
		private object control15;
		private object control16;
		private object control17;
		private object control18;
		private object closeCheckBox;
		private object control20;
		private object control21;
		private object control22;
		private object control23;
		private object control24;
		private object control25;

		/// <summary>
		/// Builds the path on each call by casting the result of GetSolidWorksApp to string and
		/// appending resource 31078. A non-string result throws InvalidCastException inside
		/// Concatenate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetSettingsFilePath()
		{
			return (string)LayerSettingsForm.Concatenate(LayerSettingsForm.GetSolidWorksApp(), LayerSettingsForm.GetStringResource(31078));
		}

		/// <summary>
		/// All text fields are loaded before InitializeComponent runs. The settings-file step runs after
		/// that and before LoadColorGrid and RestoreOptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LayerSettingsForm()
		{
			// StartupHook is the first statement, so BinderInitializer.Initializer.Initialize has
			// already run before any string resource is looked up.
			StartupHook();
			this.text01 = GetStringResource(31114);
			this.text02 = GetStringResource(31166);
			this.text03 = GetStringResource(12304);
			this.text04 = GetStringResource(31386);
			this.text05 = GetStringResource(31438);
			this.text06 = GetStringResource(31530);
			this.text07 = GetStringResource(13356);
			this.text08 = GetStringResource(13092);
			this.text09 = GetStringResource(31582);
			this.text10 = GetStringResource(31634);
			this.text11 = GetStringResource(31750);
			this.text12 = GetStringResource(31802);
			this.text13 = GetStringResource(31854);
			this.text14 = GetStringResource(5010);
			this.text15 = GetStringResource(31906);
			this.text16 = GetStringResource(32022);
			this.text17 = GetStringResource(32114);
			this.text18 = GetStringResource(32206);
			this.text19 = GetStringResource(32298);
			this.drawingExtension = GetStringResource(16488);
			this.flag4 = true;
			this.text20 = GetStringResource(32558);
			this.text21 = GetStringResource(32674);
			this.text22 = GetStringResource(32726);
			this.text23 = GetStringResource(32778);
			this.text24 = GetStringResource(32830);
			this.text25 = GetStringResource(32882);
			this.text26 = GetStringResource(32950);
			this.text27 = GetStringResource(33002);
			this.text28 = GetStringResource(33222);
			this.text29 = GetStringResource(33274);
			this.text30 = GetStringResource(1642);
			this.text31 = GetStringResource(8700);
			this.text32 = GetStringResource(8752);
			this.text33 = GetStringResource(8804);
			this.text34 = GetStringResource(8992);
			this.text35 = GetStringResource(33326);
			this.text36 = GetStringResource(33442);
			this.text37 = GetStringResource(9060);
			this.text38 = GetStringResource(9128);
			this.text39 = GetStringResource(9180);
			this.text40 = GetStringResource(9296);
			this.InitializeComponent();
			try
			{
				// The settings file is only seeded when it is missing, so an existing one is never
				// replaced. File.Copy without overwrite would throw if the target already existed.
				if (!FileExists(this.GetSettingsFilePath()))
				{
					// The template is looked for in the folder returned by GetExportFolder, under
					// a file name taken from a resource.
					string templatePath = (string)Concatenate(GetExportFolder(), GetStringResource(33534));
					if (FileExists(templatePath))
					{
						// Copy followed by delete acts as a move. The template is deleted only
						// after the copy is confirmed on disk, so a failed copy leaves it in place
						// for the next start.
						CopyFile(templatePath, this.GetSettingsFilePath());
						if (FileExists(this.GetSettingsFilePath()))
						{
							DeleteFile(templatePath);
						}
					}
				}
			}
			catch
			{
			}
			// Any IO or cast error in the seeding step is swallowed above, so construction reaches
			// LoadColorGrid even when no settings file could be made.
			this.LoadColorGrid();
			this.RestoreOptions();
		}

		/// <summary>
		/// Passes the number 50 and control13 to DisposeHost.DisposeRunner.OpenForm. It then passes
		/// the form that FindForm returns for this control, with true, to
		/// AppHost.ControlStateOperations.SetTopMost. If the first call throws, the second is
		/// skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void LockOwnerForm(object sender, System.EventArgs e)
		{
			SetStatusMessage(50, this.control13);
			SetControlLocked(GetParentForm(this), true);
		}

		/// <summary>
		/// Returns a new array of seven controls, in the same order on every call. A field that
		/// does not hold a Control throws InvalidCastException here, and a null field becomes a
		/// null element.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private System.Windows.Forms.Control[] GetToggleControls()
		{
			return new System.Windows.Forms.Control[]
			{
				(System.Windows.Forms.Control)this.control06,
				(System.Windows.Forms.Control)this.colorTableRadio,
				(System.Windows.Forms.Control)this.saveCheckBox,
				(System.Windows.Forms.Control)this.rebuildCheckBox,
				(System.Windows.Forms.Control)this.closeCheckBox,
				(System.Windows.Forms.Control)this.control18,
				(System.Windows.Forms.Control)this.control23
			};
		}

		/// <summary>
		/// Adds one path from FilePicker.PickFile to fileListBox, after four guards that each
		/// return silently: empty text, no file on disk, wrong ending, or already listed. A null
		/// result from the picker reaches GetStringLength and throws NullReferenceException. The
		/// list gets the original text, not the lowered copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddFileClick(object sender, System.EventArgs e)
		{
			string text = (string)GetSelectedPath();
			if (GetStringLength(text) <= 0)
			{
				return;
			}
			if (!FileExists(text))
			{
				return;
			}
			// Only the path is lower-cased, not drawingExtension; the ending is compared ignoring
			// case, so a path ending in upper-case letters still matches.
			if (!EndsWithText(ToLowerText(text), this.drawingExtension))
			{
				return;
			}
			// ListBox Contains uses string equality, which is case-sensitive, so A.x and a.x count
			// as two different items and both are kept.
			if (ContainsListItem(GetListItems(this.fileListBox), text))
			{
				return;
			}
			AddListItem(GetListItems(this.fileListBox), text);
		}

		/// <summary>
		/// Opens the drop-down of the hovered item. A sender that is not a ToolStripMenuItem
		/// becomes null, and ShowDropDown then throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowDropDownOnHover(object sender, System.EventArgs e)
		{
			ShowSubmenu(sender as System.Windows.Forms.ToolStripMenuItem);
		}

		/// <summary>
		/// Calls RunClick with control03 as the sender and null event args, so that handler must
		/// not read its args.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ForwardToolClick(object sender, System.EventArgs e)
		{
			this.RunClick(this.control03, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FileListKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The Delete key calls RemoveSelectedDrawings with null sender and args, so that handler must work
			// without them.
			if (GetKeyCode(e) == System.Windows.Forms.Keys.Delete)
			{
				this.RemoveSelectedDrawings(null, null);
			}
		}

		/// <summary>
		/// Accepts a drag only when the data already carries the FileDrop format. Otherwise Effect
		/// keeps its default of None and the drop is refused. On success the whole form shows the
		/// hand cursor, not just the list, and the cursor stays until something sets it back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FileListDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (!HasFileDrop(GetDragData(e), System.Windows.Forms.DataFormats.FileDrop, false))
			{
				return;
			}
			SetDragEffect(e, System.Windows.Forms.DragDropEffects.All);
			SetCursor(this, GetHandCursor());
		}

		/// <summary>
		/// Returns red, green and blue as doubles in a new three-element array. Table mode needs
		/// colorTableRadio checked and at least one parsed colour. GetLayerColors is called in the
		/// test, so the cache exists before layerColors is read directly below; if either check
		/// fails, three random channels are drawn instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double[] GetNextLayerColor()
		{
			double[] array = new double[3];
			if (IsRadioChecked(this.colorTableRadio) && GetColorCount(this.GetLayerColors()) > 0)
			{
				// Wraps the shared cursor. With 3 table colours, successive calls give indices 0,
				// 1, 2, 0, 1 and so on, across layers and drawings. It also restarts at 0 when the
				// table has shrunk below the stored index.
				if (this.colorIndex >= GetColorCount(this.layerColors))
				{
					this.colorIndex = 0;
				}
				System.Drawing.Color color = this.layerColors[this.colorIndex];
				array[0] = ByteToDouble(color.R);
				array[1] = ByteToDouble(color.G);
				array[2] = ByteToDouble(color.B);
				this.colorIndex++;
				return array;
			}
			// A new Random is created on each call. Next's upper bound is exclusive, so each
			// channel falls in 0 to 254. The two sleeps add 46 ms to every random colour.
			System.Random random = new System.Random();
			int red = NextRandom(random, 0, 255);
			Pause(29);
			int green = NextRandom(random, 0, 255);
			Pause(17);
			int blue = NextRandom(random, 0, 255);
			array[0] = IntToDouble(red);
			array[1] = IntToDouble(green);
			array[2] = IntToDouble(blue);
			return array;
		}

		/// <summary>
		/// Builds the cache once from colorGrid. Each row's column 0 text is split on commas and
		/// kept only when it gives exactly three parts, so empty rows and the blank new row are
		/// skipped. Example: "255,128,0" becomes Color(255,128,0), while "255,128" is dropped.
		/// Non-numeric parts make Convert.ToInt32 throw FormatException, and values outside 0..255
		/// make FromArgb throw ArgumentException; either way the cache stays non-null and holds
		/// only the colours parsed before the failure.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private System.Collections.Generic.List<System.Drawing.Color> GetLayerColors()
		{
			if (this.layerColors == null)
			{
				this.layerColors = new System.Collections.Generic.List<System.Drawing.Color>();
				System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)this.colorGrid;
				for (int i = 0; i < grid.Rows.Count; i++)
				{
					// The row and its value are checked for null before ToString is called, and
					// the length check skips cells cleared to empty text.
					if (grid.Rows[i] != null && grid.Rows[i].Cells[0].Value != null && grid.Rows[i].Cells[0].Value.ToString().Length != 0)
					{
						string text = grid.Rows[i].Cells[0].Value.ToString();
						string[] array = text.Split(new char[]
						{
							','
						});
						if (array.Length == 3)
						{
							// Convert.ToInt32 accepts leading and trailing white space, so a row
							// such as "10, 20, 30" still parses.
							Color item = System.Drawing.Color.FromArgb(System.Convert.ToInt32(array[0]), System.Convert.ToInt32(array[1]), System.Convert.ToInt32(array[2]));
							this.layerColors.Add(item);
						}
					}
				}
			}
			return this.layerColors;
		}

		/// <summary>
		/// Drops the cache so the next GetLayerColors call parses colorGrid again. colorIndex is
		/// left as it is and is wrapped later if it exceeds the new count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetLayerColors(System.Collections.Generic.List<System.Drawing.Color> value)
		{
			this.layerColors = null;
		}

		/// <summary>
		/// Walks a drawing component tree depth-first and gives a layer only to childless, visible
		/// components; a component with children gets no layer of its own. The layer name comes
		/// from the component name, and the colour comes from layerColorTable or GetNextLayerColor.
		/// createdLayers, shared through the recursion by ref, stops CreateLayer from being called
		/// twice for one name, while every matching component is still moved onto that layer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateComponentLayers(DrawingDoc drawing, DrawingComponent component, ref System.Collections.Generic.List<string> createdLayers)
		{
			object[] children = (object[])component.GetChildren();
			if (children != null && children.Length > 0)
			{
				object[] array = children;
				for (int i = 0; i < array.Length; i++)
				{
					DrawingComponent child = (DrawingComponent)array[i];
					this.CreateComponentLayers(drawing, child, ref createdLayers);
				}
				return;
			}
			// Hidden leaves are skipped entirely, so they keep whatever layer they already had.
			if (!IsComponentVisible(component))
			{
				return;
			}
			string layerName = component.Name;
			// Substring starts at the last slash itself, so the slash is kept: "Sub/Bracket-1"
			// becomes "/Bracket-1".
			if (IndexOfChar(layerName, '/') != -1)
			{
				layerName = (string)SubstringFrom(layerName, LastIndexOfChar(layerName, '/'));
			}
			// Remove cuts from the last hyphen to the end: "/Bracket-1" becomes "/Bracket", and
			// "A-B-2" becomes "A-B".
			if (IndexOfChar(layerName, '-') != -1)
			{
				layerName = (string)RemoveFromIndex(layerName, LastIndexOfChar(layerName, '-'));
			}
			// Removes every occurrence of two resource strings. If nothing is left, the name falls
			// back to element 1 of the array ResolvePath returns for the model's path, which must
			// have at least two elements.
			layerName = (string)ReplaceText(ReplaceText(layerName, GetStringResource(16710), ""), GetStringResource(33748), "");
			if (GetStringLength(layerName) == 0)
			{
				Component2 model = component.Component;
				string[] parts = (string[])ResolvePath(model.GetPathName());
				layerName = parts[1];
			}
			// Only the first component with a given name creates the layer, and its line style and
			// thickness, read with argument 1, become the layer's. Later components with that name
			// just join the layer.
			if (!createdLayers.Contains(layerName))
			{
				int style = component.GetLineStyle(1);
				double customThickness;
				int thickness = component.GetLineThickness(1, out customThickness);
				int color = 0;
				if (this.layerColorTable == null)
				{
					this.layerColorTable = new System.Collections.Hashtable();
				}
				// A name coloured in an earlier call reuses its stored colour, so layerColorTable
				// keeps a name's colour the same across calls and drawings.
				if (HashContainsKey(this.layerColorTable, layerName))
				{
					color = ToInt(GetHashValue(this.layerColorTable, layerName));
				}
				else
				{
					double[] rgb = this.GetNextLayerColor();
					// Packs the channels with red in the low byte and blue in the high byte. For
					// example, rgb (10, 20, 30) gives 65536*30 + 256*20 + 10 = 1971210. The
					// channels are whole numbers here, so rounding changes nothing.
					color = 65536 * RoundToInt(rgb[2]) + 256 * RoundToInt(rgb[1]) + RoundToInt(rgb[0]);
					AddHashEntry(this.layerColorTable, layerName, color);
				}
				// The name is passed as both the layer name and its description.
				drawing.CreateLayer(layerName, layerName, color, style, thickness, true);
				createdLayers.Add(layerName);
			}
			// Assignment runs for every visible leaf, including those whose name was already in
			// createdLayers.
			component.Layer = layerName;
		}

		/// <summary>
		/// A null UserState only moves the bar. Otherwise UserState, converted with
		/// Convert.ToInt32, becomes the new maximum with minimum 0, and ProgressPercentage is used
		/// as an absolute count against it: state 12 with progress 5 shows 5 of 12. The maximum is
		/// set before the value so the value is checked against the new range. A value above that
		/// range still throws ArgumentOutOfRangeException, and so does a negative maximum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WorkerProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			if (GetUserState(e) == null)
			{
				SetProgressValue(this.progressBar, GetProgressPercent(e));
				return;
			}
			SetProgressMinimum(this.progressBar, 0);
			SetProgressMaximum(this.progressBar, ToInt(GetUserState(e)));
			SetProgressValue(this.progressBar, GetProgressPercent(e));
		}

		/// <summary>
		/// Header cells report index -1 and are ignored. Any button other than the right one opens
		/// a ColorDialog; on OK the handler paints the cell and writes its value as R, separator,
		/// G, separator, B, with the separator taken from resource 28194. GetLayerColors reads that
		/// column by splitting on commas.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ColorGridCellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			if (GetCellColumnIndex(e) < 0)
			{
				return;
			}
			if (GetCellRowIndex(e) < 0)
			{
				return;
			}
			// A right-button double-click deletes the row under the pointer. Exceptions are
			// swallowed, such as the InvalidOperationException from removing the uncommitted new
			// row.
			if (GetMouseButton(e) == System.Windows.Forms.MouseButtons.Right)
			{
				try
				{
					RemoveGridRowAt(GetGridRows(this.colorGrid), GetCellRowIndex(e));
				}
				catch
				{
				}
				return;
			}
			ColorDialog dialog = new ColorDialog();
			if (ShowCommonDialog(dialog) != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}
			DataGridViewCell cell = (DataGridViewCell)GetCellAt(GetCells(GetGridRow(GetGridRows(this.colorGrid), GetCellRowIndex(e))), GetCellColumnIndex(e));
			SetCellBackColor(GetCellStyle(cell), GetDialogColor(dialog));
			string[] parts = new string[]
			{
				GetDialogColor(dialog).R.ToString(),
				(string)GetStringResource(28194),
				GetDialogColor(dialog).G.ToString(),
				(string)GetStringResource(28194),
				GetDialogColor(dialog).B.ToString()
			};
			SetCellValue(cell, ConcatArray(parts));
			EndGridEdit(this.colorGrid);
			// Appends one blank row after each accepted colour, so the grid grows by one row for
			// every pick.
			AddGridRow(GetGridRows(this.colorGrid), 1);
			FocusControl(this.colorGrid);
			ClearGridSelection(this.colorGrid);
		}

		/// <summary>
		/// components is disposed only on the disposing path, while base.Dispose runs on both paths
		/// so the form's own resources are released.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns whatever ApplicationHelper.YZtCITbOVMg returns; GetSettingsFilePath casts it to
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSolidWorksApp()
		{
			return FlagServices.ApplicationHelper.YZtCITbOVMg();
		}

		/// <summary>
		/// Looks up a text by its int token in TextResources.ResourceStrings. The constructor's
		/// texts, the ending filter and the settings file names all come through here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStringResource(int token)
		{
			return TextResources.ResourceStrings.GetString(token);
		}

		/// <summary>
		/// Casts both arguments to string, so a non-string throws InvalidCastException; the +
		/// operator treats a null string as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concatenate(object obj0, object obj1)
		{
			return (string)obj0 + (string)obj1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartupHook()
		{
			BinderInitializer.Initializer.Initialize();
		}

		/// <summary>
		/// File.Exists returns false instead of throwing for null, empty or invalid paths, and for
		/// files the caller lacks permission to see.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		/// <summary>
		/// Returns ApplicationHelper.GetExecutableFolder's result. The constructor appends a file
		/// name to it with plain concatenation, so any separator has to be in one of the two parts
		/// already.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExportFolder()
		{
			return FlagServices.ApplicationHelper.GetExecutableFolder();
		}

		/// <summary>
		/// File.Copy without overwrite throws IOException when the target exists; the constructor
		/// checks for the target before calling this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyFile(object value0, object value1)
		{
			File.Copy((string)value0, (string)value1);
		}

		/// <summary>
		/// File.Delete does not throw when the file is already gone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object path)
		{
			File.Delete((string)path);
		}

		/// <summary>
		/// Forwards the number and the object unchanged to DisposeHost.DisposeRunner.OpenForm.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStatusMessage(int message, object handle)
		{
			DisposeHost.DisposeRunner.OpenForm(message, handle);
		}

		/// <summary>
		/// FindForm walks up the parent chain to the containing form and returns null for a control
		/// that is on no form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object obj)
		{
			return ((Control)obj).FindForm();
		}

		/// <summary>
		/// Forwards the object and the flag to AppHost.ControlStateOperations.SetTopMost.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocked(object obj, bool value)
		{
			AppHost.ControlStateOperations.SetTopMost(obj, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListItems(object obj)
		{
			return ((ListBox)obj).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddListItem(object obj0, object obj1)
		{
			return ((ListBox.ObjectCollection)obj0).Add(obj1);
		}

		/// <summary>
		/// Returns the int from ApplicationHelper.RestoreControlStates called with both arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareValues(object obj0, object obj1)
		{
			return FlagServices.ApplicationHelper.RestoreControlStates(obj0, obj1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object obj)
		{
			return ((DataGridView)obj).Rows;
		}

		/// <summary>
		/// The value must be an object[] of cell values in column order; any other type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertGridRow(object obj0, int index, object value)
		{
			((DataGridViewRowCollection)obj0).Insert(index, (object[])value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableRows(object obj)
		{
			return ((DataTable)obj).Rows;
		}

		/// <summary>
		/// InternalDataCollectionBase is the base of both DataRowCollection and
		/// DataColumnCollection, so this counts either kind of collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowCount(object obj)
		{
			return ((InternalDataCollectionBase)obj).Count;
		}

		/// <summary>
		/// Works with MoveNextItem and GetCurrentItem: MoveNext must return true before Current is
		/// read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumerator2(object obj)
		{
			return ((System.Collections.IEnumerable)obj).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentItem(object obj)
		{
			return ((System.Collections.IEnumerator)obj).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCells(object obj)
		{
			return ((DataGridViewRow)obj).Cells;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellAt(object obj, int index)
		{
			return ((DataGridViewCellCollection)obj)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellValue(object obj)
		{
			return ((DataGridViewCell)obj).Value;
		}

		/// <summary>
		/// The separators must arrive as a char[].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object obj0, object value)
		{
			return ((string)obj0).Split((char[])value);
		}

		/// <summary>
		/// Convert.ToInt32 on a string gives 0 for null, throws FormatException for non-digits, and
		/// throws OverflowException outside the int range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object value)
		{
			return Convert.ToInt32((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellStyle(object obj)
		{
			return ((DataGridViewCell)obj).Style;
		}

		/// <summary>
		/// FromArgb with three values sets alpha to 255 and throws ArgumentException for any
		/// channel outside 0..255.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MakeColor(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellBackColor(object obj0, Color value)
		{
			((DataGridViewCellStyle)obj0).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object obj)
		{
			return ((System.Collections.IEnumerator)obj).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object obj)
		{
			((IDisposable)obj).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object obj)
		{
			return ((Exception)obj).Message;
		}

		/// <summary>
		/// Passes the object to Diagnostics2.ErrorReporter.ReportSilently.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseComObject(object obj)
		{
			Diagnostics2.ErrorReporter.ReportSilently(obj);
		}

		/// <summary>
		/// Add(int) appends that many blank rows and returns the index of the last one added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddGridRow(object obj, int value)
		{
			return ((DataGridViewRowCollection)obj).Add(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetNumericValue(object obj)
		{
			return ((NumericUpDown)obj).Value;
		}

		/// <summary>
		/// Adds exactly one. A result passed to SetNumericValue must stay within the control's
		/// Minimum and Maximum, or ArgumentOutOfRangeException is thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal IncrementDecimal(decimal d)
		{
			return d + 1m;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericValue(object obj0, decimal value)
		{
			((NumericUpDown)obj0).Value = value;
		}

		/// <summary>
		/// Returns the bool from ApplicationHelper.SaveControlStates called with both arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreEqualObjects(object obj0, object value)
		{
			return FlagServices.ApplicationHelper.SaveControlStates(obj0, value);
		}

		/// <summary>
		/// Returns FilePicking.FilePicker.PickFile's result as object; AddFileClick casts it to
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedPath()
		{
			return FilePicking.FilePicker.PickFile();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object obj)
		{
			return ((string)obj).Length;
		}

		/// <summary>
		/// ToLower without arguments uses the current culture's casing rules.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object obj)
		{
			return ((string)obj).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object obj0, object value)
		{
			// The current culture's comparison rules, ignoring case: a lowered path still matches its hidden ending.
			return ((string)obj0).EndsWith((string)value, StringComparison.CurrentCultureIgnoreCase);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ContainsListItem(object obj0, object value)
		{
			return ((ListBox.ObjectCollection)obj0).Contains(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowSubmenu(object obj)
		{
			((ToolStripDropDownItem)obj).ShowDropDown();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object obj, bool value)
		{
			((Control)obj).Enabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object obj)
		{
			return MessageBox.Show((string)obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object obj)
		{
			return ((KeyEventArgs)obj).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDragData(object obj)
		{
			return ((DragEventArgs)obj).Data;
		}

		/// <summary>
		/// GetDataPresent with autoConvert false reports only formats stored under that name, not
		/// formats the data could be converted to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasFileDrop(object obj0, object value, bool autoConvert)
		{
			return ((System.Windows.Forms.IDataObject)obj0).GetDataPresent((string)value, autoConvert);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDragEffect(object obj0, DragDropEffects value)
		{
			((DragEventArgs)obj0).Effect = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHandCursor()
		{
			return System.Windows.Forms.Cursors.Hand;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCursor(object obj0, object value)
		{
			((Control)obj0).Cursor = (System.Windows.Forms.Cursor)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// GetData returns null when the format is absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataObject(object obj0, object value)
		{
			return ((System.Windows.Forms.IDataObject)obj0).GetData((string)value);
		}

		/// <summary>
		/// Forwards to ObjectWrapper.LookupHelper.SplitPath; CreateComponentLayers casts the result
		/// to string[] and reads element 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolvePath(object value)
		{
			return ObjectWrapper.LookupHelper.SplitPath(value);
		}

		/// <summary>
		/// String == compares ordinally and treats two nulls as equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringsEqual(object obj0, object value)
		{
			return (string)obj0 == (string)value;
		}

		/// <summary>
		/// Returns EditRebuild3's bool for the model cast to IModelDoc2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool RebuildModel(object obj)
		{
			return ((IModelDoc2)obj).EditRebuild3();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object obj)
		{
			return ((CheckBox)obj).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveModel(object obj)
		{
			((IModelDoc2)obj).Save();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object obj)
		{
			return ((RadioButton)obj).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColorCount(object obj)
		{
			return ((System.Collections.Generic.List<Color>)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ByteToDouble(byte value)
		{
			return Convert.ToDouble(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int NextRandom(object obj0, int value, int maxvalue)
		{
			return ((Random)obj0).Next(value, maxvalue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Pause(int millisecondsTimeout)
		{
			Thread.Sleep(millisecondsTimeout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double IntToDouble(int value)
		{
			return Convert.ToDouble(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageWithTitle(object obj0, object caption)
		{
			return MessageBox.Show((string)obj0, (string)caption);
		}

		/// <summary>
		/// The cast to IModelDoc2 selects the interface's int GetType rather than object.GetType,
		/// so this returns a number, not a Type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetModelType(object obj)
		{
			return ((IModelDoc2)obj).GetType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Builds a C# runtime conversion binder. Together with CreateArgumentInfo and
		/// GetTypeFromHandle it supplies the pieces used by dynamic call sites.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, Type type, Type context)
		{
			return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearViews(object obj)
		{
			((System.Collections.Generic.List<SolidWorks.Interop.sldworks.View>)obj).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsComponentVisible(object obj)
		{
			return ((IDrawingComponent)obj).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object obj0, char c)
		{
			return ((string)obj0).IndexOf(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LastIndexOfChar(object obj0, char c)
		{
			return ((string)obj0).LastIndexOf(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object obj0, int startIndex)
		{
			return ((string)obj0).Substring(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFromIndex(object obj0, int startIndex)
		{
			return ((string)obj0).Remove(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object obj0, object value0, object value1)
		{
			return ((string)obj0).Replace((string)value0, (string)value1);
		}

		/// <summary>
		/// Guards AddHashEntry, since Hashtable.Add throws ArgumentException for a key that is
		/// already present.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HashContainsKey(object obj0, object key)
		{
			return ((System.Collections.Hashtable)obj0).ContainsKey(key);
		}

		/// <summary>
		/// The Hashtable indexer returns null for a missing key, which ToInt would turn into 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHashValue(object obj0, object key)
		{
			return ((System.Collections.Hashtable)obj0)[key];
		}

		/// <summary>
		/// Convert.ToInt32(object) gives 0 for null and throws InvalidCastException for values that
		/// cannot be converted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt(object value)
		{
			return Convert.ToInt32(value);
		}

		/// <summary>
		/// Rounds to the nearest integer with ties going to even: 2.5 gives 2 and 3.5 gives 4.
		/// Values beyond the int range throw OverflowException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int RoundToInt(double value)
		{
			return Convert.ToInt32(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddHashEntry(object obj0, object key, object value)
		{
			((System.Collections.Hashtable)obj0).Add(key, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumns(object obj)
		{
			return ((DataTable)obj).Columns;
		}

		/// <summary>
		/// Adds a column with the given name and type and returns the new column as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddColumn(object obj0, object value0, Type value1)
		{
			return ((DataColumnCollection)obj0).Add((string)value0, value1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object obj)
		{
			return ((Control)obj).Text;
		}

		/// <summary>
		/// Returns the bool from ApplicationHelper.HxfCIsaxg9B.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckLicense()
		{
			return FlagServices.ApplicationHelper.HxfCIsaxg9B();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object obj0, object value)
		{
			((Control)obj0).Text = (string)value;
		}

		/// <summary>
		/// CancelAsync only sets CancellationPending, which the DoWork handler has to poll. It
		/// throws InvalidOperationException when WorkerSupportsCancellation is false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CancelWorker(object obj)
		{
			((System.ComponentModel.BackgroundWorker)obj).CancelAsync();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendControlToBack(object obj)
		{
			((Control)obj).SendToBack();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object obj0, bool value)
		{
			((Control)obj0).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetItemCount(object obj)
		{
			return ((ListBox.ObjectCollection)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox(object obj0, object obj1, MessageBoxButtons obj2, MessageBoxIcon obj3)
		{
			return MessageBox.Show((string)obj0, (string)obj1, obj2, obj3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object obj)
		{
			return ((System.Collections.Generic.List<string>)obj).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemsEnumerator(object obj)
		{
			return ((ListBox.ObjectCollection)obj).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsGreater(decimal obj0, decimal obj1)
		{
			return obj0 > obj1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BringControlToFront(object obj)
		{
			((Control)obj).BringToFront();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressMinimum(object obj0, int minValue)
		{
			((ProgressBar)obj0).Minimum = minValue;
		}

		/// <summary>
		/// Setting Maximum below Minimum lowers Minimum to match, and a current value above the new
		/// maximum is pulled down to it. A negative value throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressMaximum(object obj0, int value)
		{
			((ProgressBar)obj0).Maximum = value;
		}

		/// <summary>
		/// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so the
		/// range has to be set first, as WorkerProgressChanged does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressValue(object obj0, int value)
		{
			((ProgressBar)obj0).Value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressStep(object obj0, int value)
		{
			((ProgressBar)obj0).Step = value;
		}

		/// <summary>
		/// Throws InvalidOperationException when the worker is already busy, so IsWorkerBusy can be
		/// checked first. The argument reaches the DoWork handler as DoWorkEventArgs.Argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunWorkerAsync2(object obj0, object argument)
		{
			((System.ComponentModel.BackgroundWorker)obj0).RunWorkerAsync(argument);
		}

		/// <summary>
		/// Needs WorkerReportsProgress set to true, or it throws InvalidOperationException.
		/// WorkerProgressChanged reads a non-null userState as the new bar maximum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportWorkerProgress(object obj0, int percentProgress, object userState)
		{
			((System.ComponentModel.BackgroundWorker)obj0).ReportProgress(percentProgress, userState);
		}

		/// <summary>
		/// NewRow gives a detached row with the table's columns; the row becomes part of the table
		/// only after AddDataRow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object NewDataRow(object obj)
		{
			return ((DataTable)obj).NewRow();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataRowValue(object obj0, int index, object value)
		{
			((DataRow)obj0)[index] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDataRow(object obj0, object row)
		{
			((DataRowCollection)obj0).Add((DataRow)row);
		}

		/// <summary>
		/// StartsWith(string) without a comparison argument uses the current culture's rules.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object obj0, object value)
		{
			return ((string)obj0).StartsWith((string)value);
		}

		/// <summary>
		/// Returns the bool from OWDpdbJD6Y4hEEuIn7M.LicenseChecker.BiH3C0eDNpu.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasAccess()
		{
			return OWDpdbJD6Y4hEEuIn7M.LicenseChecker.BiH3C0eDNpu();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCancellationPending(object obj)
		{
			return ((System.ComponentModel.BackgroundWorker)obj).CancellationPending;
		}

		/// <summary>
		/// DoWorkEventArgs derives from CancelEventArgs, and setting Cancel to true makes
		/// RunWorkerCompletedEventArgs.Cancelled true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCancel(object obj0, bool value)
		{
			((System.ComponentModel.CancelEventArgs)obj0).Cancel = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserState(object obj)
		{
			return ((System.ComponentModel.ProgressChangedEventArgs)obj).UserState;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressPercent(object obj)
		{
			return ((System.ComponentModel.ProgressChangedEventArgs)obj).ProgressPercentage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressMaximum(object obj)
		{
			return ((ProgressBar)obj).Maximum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressValue(object obj)
		{
			return ((ProgressBar)obj).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWorkerBusy(object obj)
		{
			return ((System.ComponentModel.BackgroundWorker)obj).IsBusy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateArgumentInfo(Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags flags, object value)
		{
			return Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(flags, (string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object obj0, object obj1, object obj2)
		{
			return (string)obj0 + (string)obj1 + (string)obj2;
		}

		/// <summary>
		/// string.Concat treats null elements as empty, so a null part adds nothing to the text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatArray(object obj)
		{
			return string.Concat((string[])obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshControl(object obj)
		{
			((Control)obj).Refresh();
		}

		/// <summary>
		/// Gives -1 for the row header column, which ColorGridCellMouseDoubleClick ignores.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCellColumnIndex(object obj)
		{
			return ((DataGridViewCellMouseEventArgs)obj).ColumnIndex;
		}

		/// <summary>
		/// Gives -1 for the column header row, which ColorGridCellMouseDoubleClick ignores.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCellRowIndex(object obj)
		{
			return ((DataGridViewCellMouseEventArgs)obj).RowIndex;
		}

		/// <summary>
		/// DataGridViewCellMouseEventArgs derives from MouseEventArgs, which is why the cell event
		/// arguments can be cast here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MouseButtons GetMouseButton(object obj)
		{
			return ((MouseEventArgs)obj).Button;
		}

		/// <summary>
		/// RemoveAt throws InvalidOperationException for the uncommitted new row;
		/// ColorGridCellMouseDoubleClick swallows that exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveGridRowAt(object obj0, int index)
		{
			((DataGridViewRowCollection)obj0).RemoveAt(index);
		}

		/// <summary>
		/// Shows the dialog modally and returns OK only when the user confirms.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowCommonDialog(object obj)
		{
			return ((CommonDialog)obj).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRow(object obj, int index)
		{
			return ((DataGridViewRowCollection)obj)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetDialogColor(object obj)
		{
			return ((ColorDialog)obj).Color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellValue(object obj0, object value)
		{
			((DataGridViewCell)obj0).Value = value;
		}

		/// <summary>
		/// Commits the current cell edit and returns false if the value could not be committed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndGridEdit(object obj)
		{
			return ((DataGridView)obj).EndEdit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object obj)
		{
			return ((Control)obj).Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearGridSelection(object obj)
		{
			((DataGridView)obj).ClearSelection();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object obj)
		{
			((Control)obj).Show();
		}

		/// <summary>
		/// Makes the same call as SuspendLayoutPanel; each suspend has to be matched by a resume on
		/// the same control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object obj)
		{
			((Control)obj).SuspendLayout();
		}

		/// <summary>
		/// Opens a batch of property changes that EndInitObject closes on the same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitObject(object obj)
		{
			((ISupportInitialize)obj).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutPanel(object obj)
		{
			((Control)obj).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object obj0, AnchorStyles value)
		{
			((Control)obj0).Anchor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object obj0, Color value)
		{
			((Control)obj0).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object obj0, FlatStyle value)
		{
			((ButtonBase)obj0).FlatStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object obj0, object value)
		{
			((Control)obj0).Font = (System.Drawing.Font)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object obj0, ContentAlignment value)
		{
			((ButtonBase)obj0).ImageAlign = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object obj0, Point value)
		{
			((Control)obj0).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object obj0, object value)
		{
			((Control)obj0).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object obj0, Size value)
		{
			((Control)obj0).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object obj0, int value)
		{
			((Control)obj0).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object obj0, bool value)
		{
			((ButtonBase)obj0).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object obj0, object value)
		{
			((Control)obj0).Click += (EventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object obj0, bool value)
		{
			((Control)obj0).AllowDrop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object obj0, bool value)
		{
			((ListControl)obj0).FormattingEnabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemHeight(object obj0, int value)
		{
			((ListBox)obj0).ItemHeight = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDragDropHandler(object obj0, object value)
		{
			((Control)obj0).DragDrop += (DragEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDragEnterHandler(object obj0, object value)
		{
			((Control)obj0).DragEnter += (DragEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddKeyDownHandler(object obj0, object value)
		{
			((Control)obj0).KeyDown += (KeyEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWorkerReportsProgress(object obj0, bool value)
		{
			((System.ComponentModel.BackgroundWorker)obj0).WorkerReportsProgress = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWorkerSupportsCancellation(object obj0, bool value)
		{
			((System.ComponentModel.BackgroundWorker)obj0).WorkerSupportsCancellation = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDoWorkHandler(object obj0, object value)
		{
			((System.ComponentModel.BackgroundWorker)obj0).DoWork += (DoWorkEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddProgressChangedHandler(object obj0, object value)
		{
			((System.ComponentModel.BackgroundWorker)obj0).ProgressChanged += (System.ComponentModel.ProgressChangedEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRunWorkerCompletedHandler(object obj0, object value)
		{
			((System.ComponentModel.BackgroundWorker)obj0).RunWorkerCompleted += (RunWorkerCompletedEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBackColor(object obj0, Color value)
		{
			((ToolStrip)obj0).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGripMargin(object obj0, Padding value)
		{
			((ToolStrip)obj0).GripMargin = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object obj)
		{
			return ((ToolStrip)obj).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object obj0, object value)
		{
			((ToolStripItemCollection)obj0).AddRange((ToolStripItem[])value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object obj0, Padding value)
		{
			((Control)obj0).Margin = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoToolTip(object obj0, bool value)
		{
			((ToolStripItem)obj0).AutoToolTip = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDropDownItems(object obj)
		{
			return ((ToolStripDropDownItem)obj).DropDownItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBrowseBitmap()
		{
			return swtoolbar.Properties.Resources.gVQrdbtGBW();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripImage(object obj0, object value)
		{
			((ToolStripItem)obj0).Image = (System.Drawing.Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripName(object obj0, object value)
		{
			((ToolStripItem)obj0).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripSize(object obj0, Size value)
		{
			((ToolStripItem)obj0).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripText(object obj0, object value)
		{
			((ToolStripItem)obj0).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipText(object obj0, object value)
		{
			((ToolStripItem)obj0).ToolTipText = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripClickHandler(object obj0, object value)
		{
			((ToolStripItem)obj0).Click += (EventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseEnterHandler(object obj0, object value)
		{
			((ToolStripItem)obj0).MouseEnter += (EventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHelpImage()
		{
			return swtoolbar.Properties.Resources.QHv1LERNi7();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRefreshImage()
		{
			return swtoolbar.Properties.Resources.lgO1c9J17X();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOpenImage()
		{
			return swtoolbar.Properties.Resources.hH1r3P8ToF();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSaveImage()
		{
			return swtoolbar.Properties.Resources.UJA13kJBiH();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDeleteImage()
		{
			return swtoolbar.Properties.Resources.bQ91T8SL7J();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrintImage()
		{
			return swtoolbar.Properties.Resources.mv21O7Q5sM();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExportImage()
		{
			return swtoolbar.Properties.Resources.EP41GOab4q();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlsCollection(object obj)
		{
			return ((Control)obj).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlToCollection(object obj0, object value)
		{
			((Control.ControlCollection)obj0).Add((Control)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object obj0, DockStyle value)
		{
			((Control)obj0).Dock = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object obj0, bool value)
		{
			((Control)obj0).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object obj0, bool value)
		{
			((CheckBox)obj0).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object obj0, CheckState value)
		{
			((CheckBox)obj0).CheckState = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetSilverColor()
		{
			return Color.Silver;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object obj0, Color value)
		{
			((Control)obj0).ForeColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPreviewImage()
		{
			return swtoolbar.Properties.Resources.bujruU5jlb();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureImage(object obj0, object value)
		{
			((PictureBox)obj0).Image = (System.Drawing.Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSizeMode(object obj0, PictureBoxSizeMode value)
		{
			((PictureBox)obj0).SizeMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureTabIndex(object obj0, int value)
		{
			((PictureBox)obj0).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object obj0, bool value)
		{
			((PictureBox)obj0).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToResizeRows(object obj0, bool value)
		{
			((DataGridView)obj0).AllowUserToResizeRows = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridBackgroundColor(object obj0, Color value)
		{
			((DataGridView)obj0).BackgroundColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridBorderStyle(object obj0, BorderStyle value)
		{
			((DataGridView)obj0).BorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellBorderStyle(object obj0, DataGridViewCellBorderStyle value)
		{
			((DataGridView)obj0).CellBorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeadersBorderStyle(object obj0, DataGridViewHeaderBorderStyle value)
		{
			((DataGridView)obj0).ColumnHeadersBorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeadersHeightSizeMode(object obj0, DataGridViewColumnHeadersHeightSizeMode value)
		{
			((DataGridView)obj0).ColumnHeadersHeightSizeMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridColumns(object obj)
		{
			return ((DataGridView)obj).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddGridColumns(object obj0, object value)
		{
			((DataGridViewColumnCollection)obj0).AddRange((DataGridViewColumn[])value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEditMode(object obj0, DataGridViewEditMode value)
		{
			((DataGridView)obj0).EditMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiSelect(object obj0, bool value)
		{
			((DataGridView)obj0).MultiSelect = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeadersVisible(object obj0, bool value)
		{
			((DataGridView)obj0).RowHeadersVisible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowTemplate(object obj)
		{
			return ((DataGridView)obj).RowTemplate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeight(object obj0, int value)
		{
			((DataGridViewRow)obj0).Height = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBars(object obj0, ScrollBars value)
		{
			((DataGridView)obj0).ScrollBars = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCellDoubleClickHandler(object obj0, object value)
		{
			((DataGridView)obj0).CellMouseDoubleClick += (DataGridViewCellMouseEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderText(object obj0, object value)
		{
			((DataGridViewColumn)obj0).HeaderText = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object obj0, object value)
		{
			((DataGridViewColumn)obj0).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnWidth(object obj0, int value)
		{
			((DataGridViewColumn)obj0).Width = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object obj0, bool value)
		{
			((RadioButton)obj0).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioTabStop(object obj0, bool value)
		{
			((RadioButton)obj0).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckedChangedHandler(object obj0, object value)
		{
			((RadioButton)obj0).CheckedChanged += (EventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericMaximum(object obj0, decimal value)
		{
			((NumericUpDown)obj0).Maximum = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object obj0, SizeF value)
		{
			((ContainerControl)obj0).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object obj0, AutoScaleMode value)
		{
			((ContainerControl)obj0).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object obj0, Size value)
		{
			((Form)obj0).ClientSize = value;
		}

		/// <summary>
		/// Returns the same collection as GetControlsCollection for the same control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlsOfControl(object obj)
		{
			return ((Control)obj).Controls;
		}

		/// <summary>
		/// ResourceManager.GetObject returns null when the name is not found, and SetIcon then sets
		/// a null icon.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object obj0, object value)
		{
			return ((System.Resources.ResourceManager)obj0).GetObject((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIcon(object obj0, object value)
		{
			((Form)obj0).Icon = (System.Drawing.Icon)value;
		}

		/// <summary>
		/// KeyPreview set to true lets the form's key handlers see keys before the focused control
		/// does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyPreview(object obj0, bool value)
		{
			((Form)obj0).KeyPreview = value;
		}

		/// <summary>
		/// The value must be a MenuStrip; a plain ToolStrip throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMainMenuStrip(object obj0, object value)
		{
			((Form)obj0).MainMenuStrip = (MenuStrip)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object obj0, object value)
		{
			((Control)obj0).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object obj0, FormStartPosition value)
		{
			((Form)obj0).StartPosition = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object obj0, object value)
		{
			((Control)obj0).Tag = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object obj0, object value)
		{
			((Form)obj0).FormClosing += (FormClosingEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object obj0, object value)
		{
			((Form)obj0).Load += (EventHandler)value;
		}

		/// <summary>
		/// ResumeLayout(false) applies pending changes without an immediate layout pass;
		/// PerformControlLayout then forces one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object obj0, bool performLayout)
		{
			((Control)obj0).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object obj)
		{
			((Control)obj).PerformLayout();
		}

		/// <summary>
		/// Closes the batch opened by BeginInitObject on the same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitObject(object obj)
		{
			((ISupportInitialize)obj).EndInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutWithFlag(object obj0, bool performLayout)
		{
			((Control)obj0).ResumeLayout(performLayout);
		}
	}
}
