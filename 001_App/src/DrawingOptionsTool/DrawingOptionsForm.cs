/*
 * Keeps the settings of this options dialog and helps lay out a SolidWorks drawing. A
 * registry-backed store (settingsStore) carries control values from one session to the next: the
 * load handler restores a fixed list of controls, and the closing handler writes the same list
 * back. Each value is stored under a key made of one resource string plus the control's Name. The
 * other methods act on SolidWorks objects passed in by the caller. One measures the blank border
 * of an image file, one rotates and repositions the first views on the current sheet, and one sets
 * which model dimensions are marked for drawing, based on the names in a table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using ImageProcessing;
using RegistryTools;
using Resources;
using SolidWorksDimensions;
#pragma warning disable
namespace DrawingOptionsTool
{
	internal partial class DrawingOptionsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The localized strings are fetched by resource id before InitializeComponent runs.
		/// sourcePath is set to "" first and only takes the path argument after InitializeComponent
		/// returns, so designer code that reads it during initialization sees the empty string.
		/// valueA and valueF get the defaults 1 and 66, while valueB to valueE stay 0 and both
		/// flags stay false.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal DrawingOptionsForm(string path)
		{
			this.text01 = ResourceLookup.GetString(390052);
			this.text02 = ResourceLookup.GetString(390208);
			this.text03 = ResourceLookup.GetString(390260);
			this.text04 = ResourceLookup.GetString(108414);
			this.text05 = ResourceLookup.GetString(362902);
			this.text06 = ResourceLookup.GetString(390416);
			this.text07 = ResourceLookup.GetString(390532);
			this.text08 = ResourceLookup.GetString(390600);
			this.text09 = ResourceLookup.GetString(390692);
			this.sourcePath = "";
			this.imageProcessor = new ImageProcessor();
			this.settingsStore = new RegistryTools.RegistryAccess();
			this.resultText = "";
			this.valueA = 1;
			this.valueF = 66;
			this.text10 = ResourceLookup.GetString(390848);
			this.text11 = ResourceLookup.GetString(390916);
			this.text12 = ResourceLookup.GetString(390968);
			this.text13 = ResourceLookup.GetString(391036);
			this.text14 = ResourceLookup.GetString(391152);
			this.text15 = ResourceLookup.GetString(391204);
			this.text16 = ResourceLookup.GetString(391256);
			this.text17 = ResourceLookup.GetString(261188);
			this.text18 = ResourceLookup.GetString(96548);
			this.text19 = ResourceLookup.GetString(96600);
			this.text20 = ResourceLookup.GetString(96704);
			this.text21 = ResourceLookup.GetString(96652);
			this.text22 = ResourceLookup.GetString(96756);
			this.text23 = ResourceLookup.GetString(96808);
			this.text24 = ResourceLookup.GetString(96360);
			this.text25 = ResourceLookup.GetString(96428);
			this.text26 = ResourceLookup.GetString(96496);
			this.text27 = ResourceLookup.GetString(109972);
			this.text28 = ResourceLookup.GetString(391388);
			this.text29 = ResourceLookup.GetString(391456);
			this.text30 = ResourceLookup.GetString(391524);
			this.text31 = ResourceLookup.GetString(391592);
			this.text32 = ResourceLookup.GetString(391660);
			this.text33 = ResourceLookup.GetString(109920);
			this.text34 = ResourceLookup.GetString(109868);
			this.text35 = ResourceLookup.GetString(391712);
			this.text36 = ResourceLookup.GetString(391764);
			this.text37 = ResourceLookup.GetString(391816);
			this.text38 = ResourceLookup.GetString(109440);
			this.text39 = ResourceLookup.GetString(109492);
			this.text40 = ResourceLookup.GetString(109560);
			this.text41 = ResourceLookup.GetString(109628);
			this.text42 = ResourceLookup.GetString(109680);
			this.text43 = ResourceLookup.GetString(22928);
			this.text44 = ResourceLookup.GetString(110160);
			this.text45 = ResourceLookup.GetString(391868);
			this.text46 = ResourceLookup.GetString(192874);
			this.text47 = ResourceLookup.GetString(391936);
			this.text48 = ResourceLookup.GetString(108996);
			this.text49 = ResourceLookup.GetString(109024);
			this.text50 = ResourceLookup.GetString(109052);
			this.text51 = ResourceLookup.GetString(109080);
			this.text52 = ResourceLookup.GetString(109108);
			this.text53 = ResourceLookup.GetString(109136);
			this.text54 = ResourceLookup.GetString(109164);
			this.text55 = ResourceLookup.GetString(392052);
			this.text56 = ResourceLookup.GetString(392104);
			this.text57 = ResourceLookup.GetString(109232);
			this.text58 = ResourceLookup.GetString(109284);
			this.text59 = ResourceLookup.GetString(109336);
			this.text60 = ResourceLookup.GetString(392156);
			this.text61 = ResourceLookup.GetString(392208);
			this.InitializeComponent();
			this.sourcePath = path;
		}

		/// <summary>
		/// Restores each listed control through LoadControlSetting. The single try/catch wraps the
		/// whole sequence, so the first exception silently skips every control after it, and those
		/// controls keep their designer values.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawingOptionsForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.LoadControlSetting((Control)this.control12);
				this.LoadControlSetting((Control)this.control15);
				this.LoadControlSetting((Control)this.control36);
				this.LoadControlSetting((Control)this.control13);
				this.LoadControlSetting((Control)this.control11);
				this.LoadControlSetting((Control)this.control14);
				this.LoadControlSetting((Control)this.control16);
				this.LoadControlSetting((Control)this.control10);
				this.LoadControlSetting((Control)this.control21);
				this.LoadControlSetting((Control)this.control22);
				this.LoadControlSetting((Control)this.control24);
				this.LoadControlSetting((Control)this.control23);
				this.LoadControlSetting((Control)this.control25);
				this.LoadControlSetting((Control)this.control26);
				this.LoadControlSetting((Control)this.control18);
				this.LoadControlSetting((Control)this.control19);
				this.LoadControlSetting((Control)this.control20);
				this.LoadControlSetting((Control)this.control28);
				this.LoadControlSetting((Control)this.control29);
				this.LoadControlSetting((Control)this.control12);
				this.LoadControlSetting((Control)this.control32);
				this.LoadControlSetting((Control)this.control33);
				this.LoadControlSetting((Control)this.control35);
			}
			catch
			{
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawingOptionsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The controls the load handler restores are stored, under the same keys.
			foreach (object control in new object[] { this.control12, this.control15, this.control36, this.control13, this.control11, this.control14, this.control16,
				this.control10, this.control21, this.control22, this.control24, this.control23, this.control25, this.control26, this.control18, this.control19,
				this.control20, this.control28, this.control29, this.control32, this.control33, this.control35 })
			{
				// Unlike the load handler, this has no try/catch. An exception thrown while
				// writing to the store leaves the closing handler and stops the remaining saves.
				this.SaveControlSetting((Control)control);
			}
		}

		/// <summary>
		/// The key is built the same way as in SaveControlSetting, so a value saved under one
		/// control's Name comes back to the control with that Name. Renaming a control in the
		/// designer orphans its stored value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadControlSetting(System.Windows.Forms.Control control)
		{
			string key = ResourceLookup.GetString(392260) + control.Name;
			string value = (string)((RegistryTools.RegistryAccess)this.settingsStore).ReadRegistryValue("", key);
			if (control.GetType() == typeof(ComboBox) || control.GetType() == typeof(TextBox))
			{
				// An empty stored value, or one equal to the resource string ignoring case, leaves
				// the designer text in place instead of blanking the box.
				if (value.Length > 0 && value.ToLower() != ResourceLookup.GetString(392286))
				{
					control.Text = value;
				}
			}
			if (control.GetType() == typeof(CheckBox))
			{
				CheckBox checkBox = control as CheckBox;
				// Checked state needs an exact match, which makes it sticky. A control that starts
				// checked is cleared only when the value equals one resource string; a control
				// that starts unchecked is set only when the value equals the other. For example,
				// a box designed as checked with no stored value (empty string) stays checked, and
				// any value matching neither string keeps the designer state.
				if (checkBox.Checked)
				{
					checkBox.Checked = value != ResourceLookup.GetString(132002);
				}
				else
				{
					checkBox.Checked = value == ResourceLookup.GetString(121796);
				}
				return;
			}
			if (control.GetType() == typeof(RadioButton))
			{
				RadioButton radioButton = control as RadioButton;
				// Same sticky rule as for CheckBox. Restoring several radio buttons in one group
				// one after another can still change their siblings through the group's automatic
				// exclusivity.
				if (radioButton.Checked)
				{
					radioButton.Checked = value != ResourceLookup.GetString(132002);
				}
				else
				{
					radioButton.Checked = value == ResourceLookup.GetString(121796);
				}
				return;
			}
			if (control.GetType() == typeof(TextBox) && value.Length > 0 && value.ToLower() != ResourceLookup.GetString(392286))
			{
				(control as TextBox).Text = value;
			}
		}

		/// <summary>
		/// Produces the value that LoadControlSetting parses back. ComboBox and TextBox store their
		/// Text, while CheckBox and RadioButton store the lowercased bool text. Any other control
		/// type is written with an empty string, which the loader treats as "keep the designer
		/// value".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SaveControlSetting(System.Windows.Forms.Control control)
		{
			string key = ResourceLookup.GetString(392260) + control.Name;
			string value = "";
			if (control.GetType() == typeof(ComboBox) || control.GetType() == typeof(TextBox))
			{
				value = control.Text;
			}
			if (control.GetType() == typeof(CheckBox))
			{
				bool isChecked = (control as CheckBox).Checked;
				// bool.ToString returns "True" or "False", so lowercasing stores "true" or
				// "false".
				value = isChecked.ToString().ToLower();
			}
			else if (control.GetType() == typeof(RadioButton))
			{
				bool isChecked = (control as RadioButton).Checked;
				value = isChecked.ToString().ToLower();
			}
			else if (control.GetType() == typeof(TextBox))
			{
				value = (control as TextBox).Text;
			}
			((RegistryTools.RegistryAccess)this.settingsStore).WriteRegistryValue("", key, value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnOptionChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Measures three blank margins of the image in pixels and returns true only when each one
		/// exceeds 13% of the matching image size. The top and left scans stop at the first pixel
		/// with any channel below 245. The bottom scan uses a darker test, a channel sum below 290.
		/// The right margin is not measured. Example: for a 1000×800 image whose first marked row
		/// is 120, first marked column is 140 and last dark row is 650, the checks are 140 &gt;
		/// 130, 120 &gt; 104 and 150 &gt; 104, so it returns true. A blank image leaves every
		/// margin at 0 and returns false.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool HasWideMargins(string imagePath)
		{
			System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(imagePath);
			int width = bitmap.Width;
			int height = bitmap.Height;
			int left = 0;
			int top = 0;
			int bottom = 0;
			bool topFound = false, leftFound = false;
			for (int y = 0; y < bitmap.Height; y++)
			{
				for (int x = 0; x < bitmap.Width; x++)
				{
					System.Drawing.Color pixel = bitmap.GetPixel(x, y);
					if (pixel.R < 245 || pixel.G < 245 || pixel.B < 245)
					{
						top = y;
						topFound = true;
						break;
					}
				}
				if (topFound)
				{
					break;
				}
			}
			for (int y = bitmap.Height - 1; y >= 0; y--)
			{
				for (int x = 0; x < bitmap.Width; x++)
				{
					System.Drawing.Color pixel = bitmap.GetPixel(x, y);
					if (pixel.R + pixel.G + pixel.B < 290)
					{
						bottom = y;
						break;
					}
				}
				// bottom > 0 doubles as the "found" flag. The row index is then turned into a
				// distance from the bottom edge, so a last dark row of 650 in an 800-pixel image
				// gives 150.
				if (bottom > 0)
				{
					bottom = bitmap.Height - bottom;
					break;
				}
			}
			for (int x = 0; x < bitmap.Width; x++)
			{
				for (int y = 0; y < bitmap.Height; y++)
				{
					System.Drawing.Color pixel = bitmap.GetPixel(x, y);
					if (pixel.R < 245 || pixel.G < 245 || pixel.B < 245)
					{
						left = x;
						leftFound = true;
						break;
					}
				}
				if (leftFound)
				{
					break;
				}
			}
			bitmap.Dispose();
			return left > width * 0.13 && top > height * 0.13 && bottom > height * 0.13;
		}

		/// <summary>
		/// Only the first two views are adjusted, and only for a count of 2 or 3. A single view,
		/// more than three views, or a pair that fails the height test is left unchanged. Outline
		/// values are read as [xmin, ymin, xmax, ymax], so width is index 2 minus 0 and height is
		/// index 3 minus 1.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AlignDrawingViews(SolidWorks.Interop.sldworks.ModelDoc2 model, SolidWorks.Interop.sldworks.DrawingDoc drawing, global::System.Collections.Generic.List<SolidWorks.Interop.sldworks.View> views)
		{
			if (views.Count == 0)
			{
				return;
			}
			SolidWorks.Interop.sldworks.Sheet sheet = (SolidWorks.Interop.sldworks.Sheet)drawing.GetCurrentSheet();
			double sheetWidth = 0d;
			double sheetHeight = 0d;
			sheet.GetSize(ref sheetWidth, ref sheetHeight);
			double[] firstOutline = (double[])views[0].GetOutline();
			double[] firstPosition = (double[])views[0].Position;
			double firstWidth = firstOutline[2] - firstOutline[0];
			double firstHeight = firstOutline[3] - firstOutline[1];
			if (views.Count >= 2)
			{
				double[] secondOutline = (double[])views[1].GetOutline();
				double[] secondPosition = (double[])views[1].Position;
				double secondWidth = secondOutline[2] - secondOutline[0];
				double secondHeight = secondOutline[3] - secondOutline[1];
				if (views.Count == 2)
				{
					// Both views must be taller than half their width. The second view is then
					// re-aligned to the first and moved to the right of it at the same height, by
					// 1.5 times their combined widths. Example: a first view at x 0.2 with width
					// 0.1 and a second view of width 0.08 puts the second view at 0.2 + 0.18 × 1.5
					// = 0.47.
					if (firstHeight > firstWidth * 0.5 && secondHeight > secondWidth * 0.5)
					{
						views[1].RemoveAlignment();
						views[1].AlignWithView(2, views[0]);
						secondPosition[0] = firstPosition[0] + (firstWidth + secondWidth) * 1.5;
						secondPosition[1] = firstPosition[1];
						views[1].Position = secondPosition;
						return;
					}
				}
				else if (views.Count == 3 && secondHeight > secondWidth * 1.1)
				{
					// The selection is cleared first so that the rotation applies only to the view
					// selected by name. 1.5707963267948966 is π/2 radians, a 90-degree turn.
					model.ClearSelection2(true);
					model.Extension.SelectByID2(views[1].Name, ResourceLookup.GetString(69320), 0.0, 0.0, 0.0, false, 0, null, 0);
					drawing.DrawingViewRotate(1.5707963267948966);
					// secondHeight was measured before the rotation, so after the turn it is the
					// view's horizontal extent. When that extent is larger than the first view's
					// width, the view is shifted right by half the difference. For example, 0.15
					// against 0.1 moves it by 0.025.
					if (secondHeight > firstWidth)
					{
						views[1].RemoveAlignment();
						secondPosition[0] = secondPosition[0] + (secondHeight - firstWidth) * 0.5;
						views[1].Position = secondPosition;
					}
				}
			}
		}

		/// <summary>
		/// Builds the result from the first column of each table row, skipping empty names and
		/// keeping duplicates. It then walks every feature's display dimensions, fetching one per
		/// Next call until null is returned. Only dimensions whose rebuilt key is in the result are
		/// marked for drawing; all others are cleared. The returned list holds the table names, not
		/// the dimensions found.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal global::System.Collections.ArrayList CollectDimensions(SolidWorks.Interop.sldworks.ModelDoc2 model, global::System.Data.DataTable table)
		{
			DimensionScanner scanner = new DimensionScanner();
			global::System.Collections.Generic.List<string> equationNames = scanner.GetEquationNames(model);
			global::System.Collections.ArrayList result = new global::System.Collections.ArrayList();
			foreach (global::System.Data.DataRow row in table.Rows)
			{
				string name = row[0].ToString();
				if (name.Length > 0)
				{
					result.Add(name);
				}
			}
			// The user preference toggle 32 is switched on before the walk and is not restored
			// afterwards.
			if (!model.GetUserPreferenceToggle(32))
			{
				model.SetUserPreferenceToggle(32, true);
			}
			SolidWorks.Interop.sldworks.Feature feature = (SolidWorks.Interop.sldworks.Feature)model.FirstFeature();
			while (feature != null)
			{
				SolidWorks.Interop.sldworks.EnumDisplayDimensions displayDimensions = feature.EnumDisplayDimensions();
				if (displayDimensions != null)
				{
					SolidWorks.Interop.sldworks.DisplayDimension displayDimension = null;
					int fetched = 0;
					displayDimensions.Next(1, out displayDimension, ref fetched);
					while (displayDimension != null)
					{
						SolidWorks.Interop.sldworks.Dimension dimension = (SolidWorks.Interop.sldworks.Dimension)displayDimension.GetDimension();
						// The key joins the text before the first '@' and the text between the
						// first and second '@' with a resource string. A FullName with no '@'
						// leaves the array with a single element, so reading parts[1] throws.
						string[] parts = dimension.FullName.Split(new char[]
						{
							'@'
						});
						string key = parts[0] + ResourceLookup.GetString(59486) + parts[1];
						if (result.Contains(key))
						{
							displayDimension.MarkedForDrawing = true;
						}
						else if (equationNames.Contains(key))
						{
							displayDimension.MarkedForDrawing = false;
						}
						else
						{
							displayDimension.MarkedForDrawing = false;
						}
						displayDimensions.Next(1, out displayDimension, ref fetched);
					}
				}
				feature = (SolidWorks.Interop.sldworks.Feature)feature.GetNextFeature();
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnOptionSelected(object sender, System.EventArgs e)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components is released only on an explicit Dispose call (disposing true), before the
			// base Form cleans up its own resources.
			if (disposing && this.components != null)
			{
				((global::System.IDisposable)this.components).Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// text01 to text61 hold strings fetched by resource id in the constructor, before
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

		/// <summary>
		/// Holds the path passed to the constructor, which replaces the empty initial value once
		/// InitializeComponent has run.
		/// </summary>
		internal object sourcePath;

		private object imageProcessor;

		/// <summary>
		/// Shared by LoadControlSetting and SaveControlSetting. Both cast it to RegistryAccess and
		/// pass an empty first argument along with the key.
		/// </summary>
		private object settingsStore;

		internal object resultText;

		internal object resultData;

		internal int valueA;

		internal int valueB;

		internal int valueC;

		internal int valueD;

		internal int valueE;

		internal int valueF;

		internal bool flagA;

		private bool flagB;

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

		private object components;

		/// <summary>
		/// The controls are held as object. The load and closing handlers cast a subset of them to
		/// Control to restore and store their values.
		/// </summary>
		private object control01;

		private object control02;

		private object control03;

		private object control04;

		private object control05;

		private object control06;

		private object control07;

		private object control08;

		private object control09;

		private object control10;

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

		private object control23;

		private object control24;

		private object control25;

		private object control26;

		private object control27;

		private object control28;

		private object control29;

		private object control30;

		private object control31;

		private object control32;

		private object control33;

		private object control34;

		private object control35;

		/// <summary>
		/// control36 is internal while the other controls are private. It is one of the controls
		/// restored on load and saved on closing.
		/// </summary>
		internal object control36;
	}
}
