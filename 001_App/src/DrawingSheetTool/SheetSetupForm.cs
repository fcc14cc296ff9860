/*
 * Shows and changes the drawing scale of the current sheet in the active SolidWorks drawing. On
 * load the form returns to the last saved window position, finds the active drawing and writes the
 * sheet's scale into the scale label. The enlarge, reduce and reset links call ChangeScale, which
 * picks a new numerator and denominator, applies them through SetupSheet5 and rebuilds the model
 * when that succeeds. The three bottom buttons store the window position in static fields shared
 * by every instance, and two of them also change a flag in UserPreferences. The active document is
 * looked up lazily and cached in activeModel and drawingDoc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace DrawingSheetTool
{
	internal partial class SheetSetupForm : Form
	{
		/// <summary>
		/// Disposes the component container only on an explicit dispose; the base call then
		/// releases the controls and the window.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the nine controls with layout suspended, so sizes, anchors and positions apply in
		/// one pass on resume. All three bottom buttons carry DialogResult.OK, so any of them
		/// closes a form shown with ShowDialog. The scale label starts hidden, and the title and
		/// TopMost set here are defaults the constructor may replace.
		/// </summary>
		private void InitializeComponent()
		{
			this.closeButton = new Button();
			this.primaryLabel = new Label();
			this.secondaryLabel = new Label();
			this.enlargeLink = new LinkLabel();
			this.reduceLink = new LinkLabel();
			this.confirmButton = new Button();
			this.optionButton = new Button();
			this.resetLink = new LinkLabel();
			this.scaleLabel = new Label();
			SuspendControlLayout(this);
			SetAnchor(this.closeButton, AnchorStyles.Bottom | AnchorStyles.Right);
			SetBackColor(this.closeButton, SheetSetupForm.CreateColor(180, 250, 180));
			SetDialogResult(this.closeButton, DialogResult.OK);
			SetFlatStyle(this.closeButton, FlatStyle.Flat);
			SetLocation(this.closeButton, new Point(174, 116));
			SetControlName(this.closeButton, (string)GetResourceString(7760));
			SetSize(this.closeButton, new Size(74, 22));
			SetTabIndex(this.closeButton, 6);
			SetText(this.closeButton, (string)GetResourceString(15842));
			SetUseVisualStyleBackColor(this.closeButton, false);
			AddClickHandler(this.closeButton, new EventHandler(this.CloseButton_Click));
			SetAutoSize(this.primaryLabel, true);
			SetFont(this.primaryLabel, new Font((string)GetResourceString(1166), 10f, FontStyle.Regular, GraphicsUnit.Point, 134));
			SetLocation(this.primaryLabel, new Point(12, 19));
			SetControlName(this.primaryLabel, (string)GetResourceString(33096));
			SetSize(this.primaryLabel, new Size(42, 14));
			SetTabIndex(this.primaryLabel, 7);
			SetText(this.primaryLabel, (string)GetResourceString(33108));
			SetAutoSize(this.secondaryLabel, true);
			SetFont(this.secondaryLabel, new Font((string)GetResourceString(1166), 10f, FontStyle.Regular, GraphicsUnit.Point, 134));
			SetLocation(this.secondaryLabel, new Point(12, 50));
			SetControlName(this.secondaryLabel, (string)GetResourceString(33118));
			SetSize(this.secondaryLabel, new Size(42, 14));
			SetTabIndex(this.secondaryLabel, 8);
			SetText(this.secondaryLabel, (string)GetResourceString(33130));
			SetAutoSize(this.enlargeLink, true);
			SetLocation(this.enlargeLink, new Point(198, 51));
			SetControlName(this.enlargeLink, (string)GetResourceString(33140));
			SetSize(this.enlargeLink, new Size(41, 12));
			SetTabIndex(this.enlargeLink, 9);
			SetTabStop(this.enlargeLink, true);
			SetText(this.enlargeLink, (string)GetResourceString(33168));
			AddClickHandler(this.enlargeLink, new EventHandler(this.EnlargeLink_Click));
			SetAutoSize(this.reduceLink, true);
			SetLocation(this.reduceLink, new Point(198, 80));
			SetControlName(this.reduceLink, (string)GetResourceString(33180));
			SetSize(this.reduceLink, new Size(41, 12));
			SetTabIndex(this.reduceLink, 10);
			SetTabStop(this.reduceLink, true);
			SetText(this.reduceLink, (string)GetResourceString(33214));
			AddClickHandler(this.reduceLink, new EventHandler(this.ReduceLink_Click));
			SetAnchor(this.confirmButton, AnchorStyles.Bottom | AnchorStyles.Right);
			SetBackColor(this.confirmButton, SheetSetupForm.CreateColor(180, 250, 180));
			SetDialogResult(this.confirmButton, DialogResult.OK);
			SetFlatStyle(this.confirmButton, FlatStyle.Flat);
			SetLocation(this.confirmButton, new Point(94, 116));
			SetControlName(this.confirmButton, (string)GetResourceString(26766));
			SetSize(this.confirmButton, new Size(74, 22));
			SetTabIndex(this.confirmButton, 11);
			SetText(this.confirmButton, (string)GetResourceString(33226));
			SetUseVisualStyleBackColor(this.confirmButton, false);
			AddClickHandler(this.confirmButton, new EventHandler(this.ConfirmButton_Click));
			SetAnchor(this.optionButton, AnchorStyles.Bottom | AnchorStyles.Right);
			SetBackColor(this.optionButton, SheetSetupForm.CreateColor(180, 250, 180));
			SetDialogResult(this.optionButton, DialogResult.OK);
			SetFlatStyle(this.optionButton, FlatStyle.Flat);
			SetLocation(this.optionButton, new Point(14, 116));
			SetControlName(this.optionButton, (string)GetResourceString(33238));
			SetSize(this.optionButton, new Size(74, 22));
			SetTabIndex(this.optionButton, 12);
			SetText(this.optionButton, (string)GetResourceString(33256));
			SetUseVisualStyleBackColor(this.optionButton, false);
			AddClickHandler(this.optionButton, new EventHandler(this.OptionButton_Click));
			SetAutoSize(this.resetLink, true);
			SetLocation(this.resetLink, new Point(195, 20));
			SetControlName(this.resetLink, (string)GetResourceString(33264));
			SetSize(this.resetLink, new Size(47, 12));
			SetTabIndex(this.resetLink, 13);
			SetTabStop(this.resetLink, true);
			SetText(this.resetLink, (string)GetResourceString(33284));
			AddLinkClickedHandler(this.resetLink, new LinkLabelLinkClickedEventHandler(this.ResetLink_LinkClicked));
			SetAutoSize(this.scaleLabel, true);
			SetFont(this.scaleLabel, new Font((string)GetResourceString(1166), 10f, FontStyle.Regular, GraphicsUnit.Point, 134));
			SetLocation(this.scaleLabel, new Point(12, 79));
			SetControlName(this.scaleLabel, (string)GetResourceString(33298));
			SetSize(this.scaleLabel, new Size(42, 14));
			SetTabIndex(this.scaleLabel, 14);
			SetText(this.scaleLabel, (string)GetResourceString(33310));
			SetVisible(this.scaleLabel, false);
			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetBackColor(this, SheetSetupForm.CreateColor(240, 249, 255));
			SetClientSize(this, new Size(260, 152));
			AddControl(GetControls(this), this.scaleLabel);
			AddControl(GetControls(this), this.resetLink);
			AddControl(GetControls(this), this.optionButton);
			AddControl(GetControls(this), this.confirmButton);
			AddControl(GetControls(this), this.reduceLink);
			AddControl(GetControls(this), this.enlargeLink);
			AddControl(GetControls(this), this.secondaryLabel);
			AddControl(GetControls(this), this.primaryLabel);
			AddControl(GetControls(this), this.closeButton);
			SetFormBorderStyle(this, FormBorderStyle.FixedSingle);
			SetMaximizeBox(this, false);
			SetFormName(this, (string)GetResourceString(33320));
			SetOpacity(this, 0.9);
			SetShowInTaskbar(this, false);
			SetText(this, (string)GetResourceString(33340));
			SetTopMost(this, true);
			AddLoadHandler(this, new EventHandler(this.SheetSetupForm_Load));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}

		/// <summary>
		/// Interop setup runs before the controls exist, and the label texts and TopMost passed in
		/// replace the defaults from InitializeComponent. A non-empty caption replaces the resource
		/// title and an empty one keeps it; null throws when its Length is read.
		/// </summary>
		internal SheetSetupForm(string primaryText, string secondaryText, string caption, bool topMost)
		{
			InitializeInterop();
			this.InitializeComponent();
			SetText(this.primaryLabel, primaryText);
			SetText(this.secondaryLabel, secondaryText);
			if (GetStringLength(caption) > 0)
			{
				SetText(this, caption);
			}
			SetTopMost(this, topMost);
			// Supplies the sheet format that UpdateScaleLabel and ChangeScale read.
			this.sheetInfoProvider = new ReflectionServices.DocumentHelper();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			// Static storage lets the Load handler of a later instance reopen the form where this
			// one was closed.
			SheetSetupForm.savedLeft = GetLeft(this);
			SheetSetupForm.savedTop = GetTop(this);
		}

		/// <summary>
		/// Saves the position like CloseButton_Click and clears one preference flag;
		/// OptionButton_Click sets a different flag instead.
		/// </summary>
		private void ConfirmButton_Click(object sender, EventArgs e)
		{
			SheetSetupForm.savedLeft = GetLeft(this);
			SheetSetupForm.savedTop = GetTop(this);
			hfnJghPqspNCSrQGFGy.UserPreferences.gKK2QqnDTZ = false;
		}

		private void OptionButton_Click(object sender, EventArgs e)
		{
			SheetSetupForm.savedLeft = GetLeft(this);
			SheetSetupForm.savedTop = GetTop(this);
			hfnJghPqspNCSrQGFGy.UserPreferences.evR2B2xelC = true;
		}

		/// <summary>
		/// The position fields default to 0 until a button handler stores one. The scale label is
		/// filled only when an active drawing is found.
		/// </summary>
		private void SheetSetupForm_Load(object sender, EventArgs e)
		{
			SetLeft(this, SheetSetupForm.savedLeft);
			SetTop(this, SheetSetupForm.savedTop);
			SetTopLevelFlag(GetParentForm(this), true);
			this.UpdateScaleLabel();
		}

		/// <summary>
		/// Scales up by 1.1 per click; ReduceLink uses 0.9, and ResetLink passes 0.0, which
		/// ChangeScale treats as a reset to 1:1.
		/// </summary>
		private void EnlargeLink_Click(object sender, EventArgs e)
		{
			this.ChangeScale(1.1);
		}

		private void ReduceLink_Click(object sender, EventArgs e)
		{
			this.ChangeScale(0.9);
		}

		private void ResetLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.ChangeScale(0.0);
		}

		/// <summary>
		/// Returns early when no SolidWorks instance is available. Once a drawing is cached it is
		/// kept, so later calls do not look again even if another document becomes active. If the
		/// active document is not a drawing, activeModel holds it, drawingDoc stays null and the
		/// next call queries again.
		/// </summary>
		private void RefreshActiveDocument()
		{
			if (GetActiveApp() == null)
			{
				return;
			}
			if (this.drawingDoc == null)
			{
				this.activeModel = (ModelDoc2)GetActiveDoc(GetSolidWorksApp());
				if (this.activeModel != null && GetDocType(this.activeModel) == (int)swDocumentTypes_e.swDocDRAWING)
				{
					this.drawingDoc = (DrawingDoc)this.activeModel;
				}
			}
		}

		/// <summary>
		/// Shows the scale as resource prefix, numerator, resource separator, denominator; with no
		/// active drawing the label is left as it was.
		/// </summary>
		private void UpdateScaleLabel()
		{
			this.RefreshActiveDocument();
			if (this.drawingDoc == null)
			{
				return;
			}
			string text = "";
			SheetFormats.SheetFormat format = ((ReflectionServices.DocumentHelper)this.sheetInfoProvider).GetSheetFormat("", (ModelDoc2)this.activeModel, false, false, ref text);
			SetVisible(this.scaleLabel, true);
			object[] array = new object[4];
			array[0] = GetResourceString(33356);
			array[1] = format.ScaleNumerator;
			array[2] = GetResourceString(9676);
			array[3] = format.ScaleDenominator;
			SetText(this.scaleLabel, ConcatObjects(array));
		}

		/// <summary>
		/// A factor of 0.0 or 1.0 resets the sheet to 1:1. Otherwise the current ratio and a
		/// direction, 2 when enlarging and 0 when reducing, go to CreateScaleArray. When its first
		/// entry is 1 or more that pair is used as is; otherwise the numerator is multiplied and
		/// the denominator divided by the factor and CreateSizeArray picks the pair.
		/// </summary>
		private void ChangeScale(double factor)
		{
			this.RefreshActiveDocument();
			if (this.drawingDoc == null)
			{
				return;
			}
			// Sheet name and template file come from the current sheet and paper size, template,
			// projection and size from the format, so only the scale changes.
			Sheet sheet = (Sheet)GetCurrentSheet2(this.drawingDoc);
			string templateName = (string)GetSheetTemplateName(sheet);
			string text = "";
			SheetFormats.SheetFormat format = ((ReflectionServices.DocumentHelper)this.sheetInfoProvider).GetSheetFormat("", (ModelDoc2)this.activeModel, false, false, ref text);
			bool flag = false;
			if (factor == 0.0 || factor == 1.0)
			{
				flag = SetupSheet(this.drawingDoc, GetSheetName(sheet), format.PaperSize, format.Template, 1.0, 1.0, format.FirstAngle, templateName, format.Width, format.Height, GetResourceString(33370), false);
				SetVisible(this.scaleLabel, true);
				SetText(this.scaleLabel, GetResourceString(33378));
			}
			else
			{
				double ratio = format.ScaleNumerator / format.ScaleDenominator;
				int mode = (factor > 1.0) ? 2 : 0;
				double[] array = (double[])CreateScaleArray(ratio, mode);
				if (array[0] < 1.0)
				{
					// For a 1:2 sheet, enlarging requests 1.1 : about 1.818 and reducing requests
					// 0.9 : about 2.222.
					array = (double[])CreateSizeArray(format.ScaleNumerator * factor, format.ScaleDenominator / factor);
					// If the size array comes back equal to the current scale, the factor is
					// applied squared until the result differs; should it never differ, the loop
					// stops and the current scale is kept.
					while (array[0] == format.ScaleNumerator && array[1] == format.ScaleDenominator)
					{
						// With a current scale of 1:2 and factor 1.1, this request is 1.21 : about
						// 1.653. Because array still matched 1:2 on entry, any differing result
						// ends the loop at the next check.
						double[] next = (double[])CreateSizeArray(array[0] * factor * factor, array[1] / factor / factor);
						if (next[0] == array[0] && next[1] == array[1])
						{
							break;
						}
						array = next;
					}
				}
				// The label shows the requested pair whether or not SetupSheet5 accepted it.
				flag = SetupSheet(this.drawingDoc, GetSheetName(sheet), format.PaperSize, format.Template, array[0], array[1], format.FirstAngle, templateName, format.Width, format.Height, GetResourceString(33370), false);
				SetVisible(this.scaleLabel, true);
				SetText(this.scaleLabel, JoinParts(GetResourceString(33356), array[0].ToString(), GetResourceString(9676), array[1].ToString()));
			}
			if (flag)
			{
				// Rebuilds only after a successful setup so the views redraw at the new scale.
				ForceRebuild(this.activeModel, false);
			}
		}

		/// <summary>
		/// Runs once before the type is first used, ahead of any instance constructor, which calls
		/// InitializeInterop again.
		/// </summary>
		static SheetSetupForm()
		{
			InitializeRuntime();
			InitializeInterop();
		}

		internal static void DisposeObject(object A_0)
		{
			((IDisposable)A_0).Dispose();
		}

		internal static void SuspendControlLayout(object A_0)
		{
			((Control)A_0).SuspendLayout();
		}

		internal static void SetAnchor(object A_0, AnchorStyles A_1)
		{
			((Control)A_0).Anchor = A_1;
		}

		/// <summary>
		/// Opaque RGB color; each component outside 0 to 255 makes Color.FromArgb throw.
		/// </summary>
		internal static Color CreateColor(int A_0, int A_1, int A_2)
		{
			return Color.FromArgb(A_0, A_1, A_2);
		}

		internal static void SetBackColor(object A_0, Color A_1)
		{
			((Control)A_0).BackColor = A_1;
		}

		internal static void SetDialogResult(object A_0, DialogResult A_1)
		{
			((Button)A_0).DialogResult = A_1;
		}

		internal static void SetFlatStyle(object A_0, FlatStyle A_1)
		{
			((ButtonBase)A_0).FlatStyle = A_1;
		}

		internal static void SetLocation(object A_0, Point A_1)
		{
			((Control)A_0).Location = A_1;
		}

		/// <summary>
		/// Every visible text, control name and the font family come from this numeric lookup.
		/// </summary>
		internal static object GetResourceString(int A_0)
		{
			return Resources.ResourceLookup.GetString(A_0);
		}

		internal static void SetControlName(object A_0, object A_1)
		{
			((Control)A_0).Name = (string)A_1;
		}

		internal static void SetSize(object A_0, Size A_1)
		{
			((Control)A_0).Size = A_1;
		}

		internal static void SetTabIndex(object A_0, int A_1)
		{
			((Control)A_0).TabIndex = A_1;
		}

		internal static void SetText(object A_0, object A_1)
		{
			((Control)A_0).Text = (string)A_1;
		}

		internal static void SetUseVisualStyleBackColor(object A_0, bool A_1)
		{
			((ButtonBase)A_0).UseVisualStyleBackColor = A_1;
		}

		internal static void AddClickHandler(object A_0, object A_1)
		{
			((Control)A_0).Click += (EventHandler)A_1;
		}

		internal static void SetAutoSize(object A_0, bool A_1)
		{
			((Control)A_0).AutoSize = A_1;
		}

		internal static void SetFont(object A_0, object A_1)
		{
			((Control)A_0).Font = (Font)A_1;
		}

		/// <summary>
		/// The cast to Label fits the three links, because LinkLabel derives from Label.
		/// </summary>
		internal static void SetTabStop(object A_0, bool A_1)
		{
			((Label)A_0).TabStop = A_1;
		}

		internal static void AddLinkClickedHandler(object A_0, object A_1)
		{
			((LinkLabel)A_0).LinkClicked += (LinkLabelLinkClickedEventHandler)A_1;
		}

		internal static void SetVisible(object A_0, bool A_1)
		{
			((Control)A_0).Visible = A_1;
		}

		internal static void SetAutoScaleDimensions(object A_0, SizeF A_1)
		{
			((ContainerControl)A_0).AutoScaleDimensions = A_1;
		}

		internal static void SetAutoScaleMode(object A_0, AutoScaleMode A_1)
		{
			((ContainerControl)A_0).AutoScaleMode = A_1;
		}

		internal static void SetClientSize(object A_0, Size A_1)
		{
			((Form)A_0).ClientSize = A_1;
		}

		internal static object GetControls(object A_0)
		{
			return ((Control)A_0).Controls;
		}

		internal static void AddControl(object A_0, object A_1)
		{
			((Control.ControlCollection)A_0).Add((Control)A_1);
		}

		internal static void SetFormBorderStyle(object A_0, FormBorderStyle A_1)
		{
			((Form)A_0).FormBorderStyle = A_1;
		}

		internal static void SetMaximizeBox(object A_0, bool A_1)
		{
			((Form)A_0).MaximizeBox = A_1;
		}

		internal static void SetFormName(object A_0, object A_1)
		{
			((Control)A_0).Name = (string)A_1;
		}

		internal static void SetOpacity(object A_0, double A_1)
		{
			((Form)A_0).Opacity = A_1;
		}

		internal static void SetShowInTaskbar(object A_0, bool A_1)
		{
			((Form)A_0).ShowInTaskbar = A_1;
		}

		internal static void SetTopMost(object A_0, bool A_1)
		{
			((Form)A_0).TopMost = A_1;
		}

		internal static void AddLoadHandler(object A_0, object A_1)
		{
			((Form)A_0).Load += (EventHandler)A_1;
		}

		internal static void ResumeControlLayout(object A_0, bool A_1)
		{
			((Control)A_0).ResumeLayout(A_1);
		}

		internal static void PerformControlLayout(object A_0)
		{
			((Control)A_0).PerformLayout();
		}

		internal static void InitializeInterop()
		{
			AppStartup.EnvironmentSetup.Initialize();
		}

		internal static int GetStringLength(object A_0)
		{
			return ((string)A_0).Length;
		}

		internal static int GetLeft(object A_0)
		{
			return ((Control)A_0).Left;
		}

		internal static int GetTop(object A_0)
		{
			return ((Control)A_0).Top;
		}

		internal static void SetLeft(object A_0, int A_1)
		{
			((Control)A_0).Left = A_1;
		}

		internal static void SetTop(object A_0, int A_1)
		{
			((Control)A_0).Top = A_1;
		}

		internal static object GetParentForm(object A_0)
		{
			return ((Control)A_0).FindForm();
		}

		internal static void SetTopLevelFlag(object A_0, bool A_1)
		{
			CoreUtilities.ControlEnabler.nbTNVEEGNCa(A_0, A_1);
		}

		/// <summary>
		/// Returns the same GetSldWorks result as GetSolidWorksApp; RefreshActiveDocument uses this
		/// one as a null check and the other to read ActiveDoc.
		/// </summary>
		internal static object GetActiveApp()
		{
			return CoreUtilities.ControlEnabler.GetSldWorks();
		}

		internal static object GetSolidWorksApp()
		{
			return CoreUtilities.ControlEnabler.GetSldWorks();
		}

		internal static object GetActiveDoc(object A_0)
		{
			return ((ISldWorks)A_0).ActiveDoc;
		}

		/// <summary>
		/// IModelDoc2.GetType returns the swDocumentTypes_e value as an int and hides
		/// object.GetType.
		/// </summary>
		internal static int GetDocType(object A_0)
		{
			return ((IModelDoc2)A_0).GetType();
		}

		internal static object ConcatObjects(object A_0)
		{
			return string.Concat((object[])A_0);
		}

		internal static object GetCurrentSheet2(object A_0)
		{
			return ((IDrawingDoc)A_0).GetCurrentSheet();
		}

		internal static object GetSheetProperties(object A_0)
		{
			return ((ISheet)A_0).GetProperties();
		}

		internal static object GetSheetTemplateName(object A_0)
		{
			return ((ISheet)A_0).GetTemplateName();
		}

		internal static object GetSheetName(object A_0)
		{
			return ((ISheet)A_0).GetName();
		}

		internal static bool SetupSheet(object A_0, object A_1, int A_2, int A_3, double A_4, double A_5, bool A_6, object A_7, double A_8, double A_9, object A_10, bool A_11)
		{
			return ((IDrawingDoc)A_0).SetupSheet5((string)A_1, A_2, A_3, A_4, A_5, A_6, (string)A_7, A_8, A_9, (string)A_10, A_11);
		}

		internal static object CreateScaleArray(double A_0, int A_1)
		{
			return SheetScales.ArrayFactory.EsZ0DAAM9v(A_0, A_1);
		}

		internal static object CreateSizeArray(double A_0, double A_1)
		{
			return SheetScales.ArrayFactory.FindScaleCandidates(A_0, A_1);
		}

		/// <summary>
		/// Unlike ConcatObjects, every part is cast to string, so the numbers are converted with
		/// ToString before the call.
		/// </summary>
		internal static object JoinParts(object A_0, object A_1, object A_2, object A_3)
		{
			return string.Concat((string)A_0, (string)A_1, (string)A_2, (string)A_3);
		}

		/// <summary>
		/// Passing false rebuilds below the top level as well.
		/// </summary>
		internal static bool ForceRebuild(object A_0, bool A_1)
		{
			return ((IModelDoc2)A_0).ForceRebuild3(A_1);
		}

		internal static void InitializeRuntime()
		{
			AppLauncher.StaticInitializer.Initialize();
		}

		private object components;

		private object closeButton;

		private object primaryLabel;

		private object secondaryLabel;

		private object enlargeLink;

		private object reduceLink;

		private object confirmButton;

		private object optionButton;

		private object resetLink;

		private object scaleLabel;

		/// <summary>
		/// Shared by all instances; written by the three button handlers and read on Load.
		/// </summary>
		internal static int savedLeft;

		internal static int savedTop;

		/// <summary>
		/// Typed as object and cast to DocumentHelper at each use.
		/// </summary>
		internal object sheetInfoProvider;

		/// <summary>
		/// Last active document seen; it may be a non-drawing while drawingDoc is null.
		/// </summary>
		private object activeModel;

		/// <summary>
		/// Set once a drawing is found and kept from then on.
		/// </summary>
		private object drawingDoc;
	}
}
