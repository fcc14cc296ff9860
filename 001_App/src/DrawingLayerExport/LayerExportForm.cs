/*
 * Lets the user pick colour options, then puts each visible leaf component of the active drawing
 * on a layer named after that component, creating each layer once with a colour from a shared
 * MaterialColorizer. Settings snapshots and string-table texts are read by field initializers
 * before the constructor body runs. Load copies control states into the colorizer, builds a
 * SlideExporter and registers the export button with the toolbar. The run button does the same
 * copy, refreshes the document cache and processes the drawing. Most static members are thin
 * forwarders to WinForms, SolidWorks interop or the settings store, taking object arguments and
 * casting inside.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using AppStorage;
using ColorGridApp;
using DiagnosticsLogging;
using DrawingDocs;
using EmbeddedResources;
using FileTools;
using MaterialTools;
using PptAuthorTools;
using SettingsPersistence;
using SolidWorksDrawingTools2;
using StringResources;

namespace DrawingLayerExport
{
	internal partial class LayerExportForm : Form
	{
		/// <summary>
		/// Texts are fetched from the string table once per form instance, at construction.
		/// </summary>
		private object messageText1 = LookupResource(86734);

		private object messageText2 = LookupResource(86786);

		private object messageText3 = LookupResource(86902);

		/// <summary>
		/// True only while the constructor restores the option controls, between
		/// InitializeComponent and creating the colorizer.
		/// </summary>
		private bool isInitializing;

		/// <summary>
		/// Created in the constructor, so Load and the run button can use it. ApplySettings
		/// overwrites its flags and colours before each use.
		/// </summary>
		private MaterialColorizer colorizer;

		/// <summary>
		/// Key passed with OptionControls to SettingsManager, both at construction and at closing.
		/// </summary>
		private object selectedOption = LookupResource(87058);

		private int optionMode = 3;

		/// <summary>
		/// Cast to SwToolbarForms.ToolbarForm when the export button is registered, so it must hold
		/// one by the time Load runs.
		/// </summary>
		private object toolbar;

		/// <summary>
		/// Replaced with a new exporter on every Load. OnExportCompleted reads its IsLandscape.
		/// </summary>
		private SlideExporter slideExporter;

		private object headerText1 = LookupResource(23522);

		private object headerText2 = LookupResource(23536);

		private object headerText3 = LookupResource(23550);

		private object headerText4 = LookupResource(23564);

		private object headerText5 = LookupResource(23578);

		private object headerText6 = LookupResource(23592);

		private object headerText7 = LookupResource(23606);

		private object headerText8 = LookupResource(23620);

		/// <summary>
		/// Each text field holds the bool.ToString() ("True" or "False") of the same store member
		/// its bool twin below reads. Both are taken once when the form is built, so later changes
		/// in the store are not seen here.
		/// </summary>
		private object showHiddenComponentsText = GetShowHiddenComponents().ToString();

		private object readOnlyDrawingText = IsReadOnlyDrawing().ToString();

		private object afterUpdateText = GetAfterUpdateFlag().ToString();

		private object exportTarget = GetExportTarget();

		private object showSheetBordersText = GetShowSheetBorders().ToString();

		private object authorPptName = GetAuthorPptName();

		private object authorPptValue = GetAuthorPptValue();

		private object exportFlagText = GetExportFlag().ToString();

		private object showLabelsText = GetShowLabels().ToString();

		private object showGridText = GetShowGrid().ToString();

		private object saveRequestedText = GetSaveRequested().ToString();

		/// <summary>
		/// Bool snapshots of the stored settings, read when the instance is created.
		/// </summary>
		private bool showHiddenComponents = GetShowHiddenComponents();

		private bool readOnlyDrawing = IsReadOnlyDrawing();

		private bool afterUpdate = GetAfterUpdateFlag();

		private bool printingEnabled = GetPrintingEnabled();

		private bool showSheetBorders = GetShowSheetBorders();

		private bool useDefaultLayer = GetUseDefaultLayer();

		private bool exportAllSheets = GetExportAllSheets();

		private bool exportFlag = GetExportFlag();

		private bool showLabels = GetShowLabels();

		private bool showGrid = GetShowGrid();

		private bool saveRequested = GetSaveRequested();

		/// <summary>
		/// Static ToolbarForm values copied at construction; the scale factor is kept as text.
		/// </summary>
		private object resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;

		private object emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;

		private object scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();

		/// <summary>
		/// Holds the ToolbarForm startup value as text, whatever the field name suggests.
		/// </summary>
		private object sheetCountText = GetSheetCount().ToString();

		private int layoutValue1 = 10;

		private int layoutValue2 = 20;

		private int layoutValue3 = 11;

		private int layoutValue4 = 12;

		private int layoutValue5 = 13;

		private int layoutValue6 = 20;

		private int layoutValue7 = 30;

		private int layoutValue8 = 31;

		private int layoutValue9 = 50;

		private int layoutValue10 = 60;

		private int layoutValue11 = 70;

		/// <summary>
		/// Raised once for each leaf that is given a named layer, whether or not its layer already
		/// existed. Hidden leaves and random-colour runs are not counted.
		/// </summary>
		private int processedCount;

		private object captionText1 = LookupResource(87088);

		private object captionText2 = LookupResource(87180);

		private object captionText3 = LookupResource(87296);

		private object captionText4 = LookupResource(87348);

		private object captionText5 = LookupResource(87400);

		private object captionText6 = LookupResource(87452);

		private object captionText7 = LookupResource(87504);

		private object captionText8 = LookupResource(87556);

		private object captionText9 = LookupResource(87608);

		private object promptText = LookupResource(24918);

		private object captionText10 = LookupResource(87660);

		private object captionText11 = LookupResource(87728);

		private object captionText12 = LookupResource(87780);

		/// <summary>
		/// Designer container, disposed in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private object exportButton;

		internal object SharedSettings;

		/// <summary>
		/// Controls are held as object and cast at each use, so a control of the wrong type throws
		/// InvalidCastException there.
		/// </summary>
		private object fixedColorRadioButton;

		private object colorRadioButton;

		private object changedCheckBox;

		private object busyCheckBox;

		private object previewCheckBox;

		private object completedCheckBox;

		private object messageLabel;

		private object linkLabel1;

		private object linkLabel2;

		private object extraOptionControl;

		private object actionButton;

		private object randomColorsButton;

		private object colorOptionsControl;

		/// <summary>
		/// Runs before the first instance is created or a static member is used. The loader is
		/// therefore ready before the field initializers call LookupResource.
		/// </summary>
		static LayerExportForm()
		{
			InitializeStaticState();
		}

		internal LayerExportForm()
		{
			// Creates the controls. It must come before OptionControls, which casts the control
			// fields.
			this.InitializeComponent();
			this.isInitializing = true;
			// The index returned by SettingsManager is discarded.
			CompareValues(this.OptionControls, this.selectedOption);
			this.colorizer = new MaterialColorizer();
			this.isInitializing = false;
		}

		/// <summary>
		/// A new array is built on each call, in a fixed order: fixed-colour radio, colour radio,
		/// busy, changed, completed, preview, extra. Construction and closing both pass this same
		/// order.
		/// </summary>
		private Control[] OptionControls
		{
			get
			{
				return new Control[]
				{
					(Control)this.fixedColorRadioButton,
					(Control)this.colorRadioButton,
					(Control)this.busyCheckBox,
					(Control)this.changedCheckBox,
					(Control)this.completedCheckBox,
					(Control)this.previewCheckBox,
					(Control)this.extraOptionControl
				};
			}
		}

		private void LayerExportForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The result is ignored, and closing is never cancelled here.
			IsControlInList(this.OptionControls, this.selectedOption);
		}

		private void ColorRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// The colour options are enabled only while the colour radio button is checked.
			SetControlEnabled(this.colorOptionsControl, IsRadioChecked(this.colorRadioButton));
		}

		private void ColorGridLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each click opens a separate non-modal colour grid window.
			MainForm colorGrid = new MainForm(2);
			ShowControl(colorGrid);
		}

		private void LayerExportForm_Load(object sender, EventArgs e)
		{
			// Random colours are on only when this handler is called with randomColorsButton as
			// sender. When the form's Load event raises it, the sender is the form, so the flag is
			// false.
			this.ApplySettings(sender == this.randomColorsButton);
			// The active model is looked up, but the result is not kept.
			GetActiveDrawing();
			this.slideExporter = new SlideExporter();
			// The toolbar calls IsMenuItemAvailable to decide menu availability and
			// OnExportCompleted after an export. Both flags are passed as true.
			InitializeExportButton(this.toolbar, this.slideExporter, this.exportButton, new SwToolbarForms.ToolbarForm.MenuItemPredicate(this.IsMenuItemAvailable), new SwToolbarForms.ToolbarForm.ActionHandler(this.OnExportCompleted), true, true);
		}

		private void RunButton_Click(object sender, EventArgs e)
		{
			this.ApplySettings(false);
			SetControlVisible(this.messageLabel, false);
			// Calls RefreshDocumentCache with true and 10 before processing.
			ApplyDisplaySetting(true, 10);
			// Set after ApplySettings, so for this button both flags are true whatever the
			// completed and preview checkboxes show.
			this.colorizer.isCompleted = (this.colorizer.showPreview = true);
			string text = this.ProcessDrawing((ModelDoc2)GetDrawingModel(), true);
			// A null result would throw NullReferenceException inside GetStringLength. A non-empty
			// result is handed to the diagnostic logger.
			if (GetStringLength(text) > 0)
			{
				ReleaseComObject(text);
			}
			// Reached only when processing returns normally. If it throws, the label stays hidden.
			SetControlVisible(this.messageLabel, true);
		}

		private void OnExportCompleted()
		{
			// Acts only for landscape exports, and only when an active model exists.
			if (this.slideExporter.IsLandscape && ActiveDocumentAccess.SolidWorksDocumentHelper.ActiveModel != null)
			{
				GetActiveSheet();
				// ActiveModel is read again after RestoreActiveModel, so the rebuild targets the
				// restored model. The returned bool is ignored.
				RebuildModel(ActiveDocumentAccess.SolidWorksDocumentHelper.ActiveModel);
			}
		}

		private void ApplySettings(bool useRandomColors)
		{
			// Each colorizer flag is overwritten from its control, so values from an earlier run
			// do not carry over.
			this.colorizer.useRandomColors = useRandomColors;
			this.colorizer.isBusy = IsCheckBoxChecked(this.busyCheckBox);
			this.colorizer.hasChanged = IsCheckBoxChecked(this.changedCheckBox);
			this.colorizer.useFixedColor = IsRadioChecked(this.fixedColorRadioButton);
			this.colorizer.isCompleted = IsCheckBoxChecked(this.completedCheckBox);
			this.colorizer.showPreview = IsCheckBoxChecked(this.previewCheckBox);
			// A new grid form is built just to read its row colours, which replace the colorizer's
			// list on every call.
			MainForm colorGrid = new MainForm(2);
			this.colorizer.Colors = colorGrid.CollectRowColors();
		}

		/// <summary>
		/// Recurses through the component tree. Only leaves get a layer, and parent components keep
		/// their own Layer unchanged. createdLayers is shared by reference across the whole walk,
		/// so each layer name is created at most once per list.
		/// </summary>
		private void AssignLayers(DrawingDoc drawing, DrawingComponent component, ref List<string> createdLayers)
		{
			object[] children = (object[])component.GetChildren();
			if (children != null && children.Length > 0)
			{
				for (int i = 0; i < children.Length; i++)
				{
					DrawingComponent child = (DrawingComponent)children[i];
					this.AssignLayers(drawing, child, ref createdLayers);
				}
				return;
			}
			// Hidden leaves are skipped entirely: no layer is created, none is assigned and
			// nothing is counted.
			if (!IsComponentVisible(component))
			{
				return;
			}
			// In random-colour mode the layer is cleared and nothing is created or counted.
			if (this.colorizer.useRandomColors)
			{
				component.Layer = "";
				return;
			}
			string layerName = component.Name;
			// The name is cut after the last '/', so that slash is dropped. Then everything
			// from the last '-' is removed. For example, "A/B-1" becomes "B-1" and then "B".
			if (IndexOfChar(layerName, '/') != -1)
			{
				layerName = (string)SubstringFrom(layerName, LastIndexOfChar(layerName, '/') + 1);
			}
			// Only the last '-' and what follows are cut, so "Part-A-2" becomes "Part-A". A name
			// whose only '-' is its first character becomes empty and falls to the path fallback
			// below.
			if (IndexOfChar(layerName, '-') != -1)
			{
				layerName = (string)RemoveFrom(layerName, LastIndexOfChar(layerName, '-'));
			}
			// Every occurrence of two string-table values is removed, the first before the second,
			// so the second removal works on the result of the first.
			layerName = (string)ReplaceText(ReplaceText(layerName, LookupResource(87832), ""), LookupResource(59540), "");
			// Falls back to element 1 of the parsed model path. A null Component throws
			// NullReferenceException, and fewer than two parts throws IndexOutOfRangeException.
			if (GetStringLength(layerName) == 0)
			{
				Component2 model = component.Component;
				string[] pathParts = (string[])GetPathComponents(model.GetPathName());
				layerName = pathParts[1];
			}
			// List.Contains compares ordinally and is case-sensitive, so names that differ only in
			// case each create a layer.
			if (!createdLayers.Contains(layerName))
			{
				// Line style and weight come from the first component that yields this name. Later
				// components with the same name reuse that layer as it is.
				int lineStyle = component.GetLineStyle(1);
				double thickness = 0d;
				int lineWeight = component.GetLineThickness(1, out thickness);
				int color = GetLayerIndex(this.colorizer, layerName);
				// The name doubles as the layer description, and the final true creates the layer
				// switched on.
				drawing.CreateLayer(layerName, layerName, color, lineStyle, lineWeight, true);
				createdLayers.Add(layerName);
			}
			this.processedCount++;
			// The layer is assigned even when it already existed in the list.
			component.Layer = layerName;
		}

		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not from a finalizer.
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns the string as object, and callers cast it back.
		/// </summary>
		internal static object LookupResource(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		/// <summary>
		/// The settings getters below each return the UserDataStore member they call, whatever
		/// their own names suggest. For example, GetShowGrid reads IsStrictModeEnabled.
		/// </summary>
		internal static bool GetShowHiddenComponents()
		{
			return UserDataStore.GetFlag4();
		}

		internal static bool IsReadOnlyDrawing()
		{
			return UserDataStore.GetFlag5();
		}

		internal static bool GetAfterUpdateFlag()
		{
			return UserDataStore.bAfterUpdate;
		}

		internal static object GetExportTarget()
		{
			return UserDataStore.ResolveSecret();
		}

		internal static bool GetShowSheetBorders()
		{
			return UserDataStore.ReadBoolValue();
		}

		internal static object GetAuthorPptName()
		{
			return UserDataStore.bAutoAddAuthorPPTName;
		}

		internal static object GetAuthorPptValue()
		{
			return UserDataStore.bAutoAddAuthorPPTValue;
		}

		internal static bool GetExportFlag()
		{
			return UserDataStore.GetFlag0();
		}

		internal static bool GetShowLabels()
		{
			return UserDataStore.GetFlag1();
		}

		internal static bool GetShowGrid()
		{
			return UserDataStore.IsStrictModeEnabled();
		}

		internal static bool GetSaveRequested()
		{
			return UserDataStore.IsPreviewEnabled();
		}

		internal static bool GetPrintingEnabled()
		{
			return UserDataStore.GetFlag2();
		}

		internal static bool GetUseDefaultLayer()
		{
			return UserDataStore.GetFlag8();
		}

		internal static bool GetExportAllSheets()
		{
			return UserDataStore.GetFlag3();
		}

		/// <summary>
		/// Returns ToolbarForm's startup value.
		/// </summary>
		internal static int GetSheetCount()
		{
			return SwToolbarApp.ToolbarForm.GetStartupValue();
		}

		internal static int CompareValues(object controls, object key)
		{
			return SettingsManager.IndexOfKey(controls, key);
		}

		internal static object GetParentForm(object control)
		{
			// FindForm returns null when the control is not on a form.
			return ((Control)control).FindForm();
		}

		internal static void SetParentControl(object control, object parent)
		{
			((Control)control).Parent = (Control)parent;
		}

		internal static bool IsControlInList(object controls, object key)
		{
			return SettingsManager.MatchesControlText(controls, key);
		}

		internal static bool IsRadioChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}

		internal static void SetControlEnabled(object control, bool enabled)
		{
			((Control)control).Enabled = enabled;
		}

		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		internal static object GetActiveDrawing()
		{
			return ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveModel();
		}

		/// <summary>
		/// Casts every argument to its concrete type before registering, so a wrong type throws
		/// InvalidCastException here rather than later.
		/// </summary>
		internal static void InitializeExportButton(object toolbar, object exporter, object button, object predicate, object handler, bool first, bool second)
		{
			((SwToolbarForms.ToolbarForm)toolbar).RegisterExportButton((SlideExporter)exporter, (Button)button, (SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate, (SwToolbarForms.ToolbarForm.ActionHandler)handler, first, second);
		}

		internal static void SetControlVisible(object control, bool visible)
		{
			((Control)control).Visible = visible;
		}

		internal static void ApplyDisplaySetting(bool value, int count)
		{
			ActiveDocumentAccess.SolidWorksDocumentHelper.RefreshDocumentCache(value, count);
		}

		internal static object GetDrawingModel()
		{
			return ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocument();
		}

		/// <summary>
		/// A null string throws NullReferenceException.
		/// </summary>
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		internal static void ReleaseComObject(object message)
		{
			// Forwards the message to DiagnosticLogger.ReportNoStack. No COM object is released
			// here.
			DiagnosticLogger.ReportNoStack(message);
		}

		internal static object GetActiveSheet()
		{
			// Calls RestoreActiveModel. OnExportCompleted relies on this before it rebuilds.
			return ActiveDocumentAccess.SolidWorksDocumentHelper.RestoreActiveModel();
		}

		internal static bool RebuildModel(object model)
		{
			// Returns whatever EditRebuild3 returns.
			return ((IModelDoc2)model).EditRebuild3();
		}

		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		/// <summary>
		/// This and the next three exporter wrappers cast the exporter to SlideExporter and pass a
		/// string or page number to AppendRow, WriteNotesEntry, WritePageNumber or WriteNotesLine.
		/// </summary>
		internal static void SetTitleText(object exporter, object text)
		{
			((SlideExporter)exporter).AppendRow((string)text);
		}

		internal static int GetCount(object document)
		{
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.TryClassifyDocument(document);
		}

		internal static void SetSheetName(object exporter, object text)
		{
			((SlideExporter)exporter).WriteNotesEntry((string)text);
		}

		internal static void SetSheetIndex(object exporter, int pageNumber)
		{
			((SlideExporter)exporter).WritePageNumber(pageNumber);
		}

		internal static void SetSheetTitle(object exporter, object text)
		{
			((SlideExporter)exporter).WriteNotesLine((string)text);
		}

		internal static void SaveModel(object model)
		{
			((IModelDoc2)model).Save();
		}

		internal static void SetPropertyValue(object document, object list)
		{
			// Forwards to CloseUnlistedDocument with the document and the list.
			SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(document, list);
		}

		internal static object GetValue(object model)
		{
			// Forwards to DrawingViewHelper.FindViewWithModel.
			return DrawingViewHelper.FindViewWithModel(model);
		}

		internal static void ClearViews(object views)
		{
			((List<SolidWorks.Interop.sldworks.View>)views).Clear();
		}

		internal static bool IsEnabledFlag()
		{
			return PresentationAddin.AreEmptyStringsEqual();
		}

		internal static int GetObjectCount(object document)
		{
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(document);
		}

		internal static bool IsComponentVisible(object component)
		{
			// Reads Visible through the IDrawingComponent interface. AssignLayers uses it to skip
			// hidden leaves.
			return ((IDrawingComponent)component).Visible;
		}

		internal static int IndexOfChar(object text, char value)
		{
			// IndexOf returns -1 when the character is absent, which AssignLayers tests before
			// cutting.
			return ((string)text).IndexOf(value);
		}

		internal static int LastIndexOfChar(object text, char value)
		{
			return ((string)text).LastIndexOf(value);
		}

		internal static object SubstringFrom(object text, int startIndex)
		{
			// SubstringFrom("A/B", 2) gives "B". When the start index equals the length, such as
			// just after a trailing '/', the result is empty.
			return ((string)text).Substring(startIndex);
		}

		internal static object RemoveFrom(object text, int startIndex)
		{
			// Keeps only the characters before startIndex, so "B-1" with index 1 gives "B".
			return ((string)text).Remove(startIndex);
		}

		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			// string.Replace throws ArgumentNullException when oldValue is null.
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		internal static object GetPathComponents(object path)
		{
			// AssignLayers casts the result to string[] and indexes element 1.
			return FileHelper.ParseDirectorySpec(path);
		}

		internal static int GetLayerIndex(object colorizer, object name)
		{
			// The colour comes only from the colorizer's GetColorValue for the layer name.
			return ((MaterialColorizer)colorizer).GetColorValue((string)name);
		}

		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		internal static void SuspendFormLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SuspendPanelLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetAnchor(object control, AnchorStyles anchor)
		{
			((Control)control).Anchor = anchor;
		}

		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		internal static void SetFlatStyle(object button, FlatStyle style)
		{
			((ButtonBase)button).FlatStyle = style;
		}

		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static void SetImageAlign(object button, ContentAlignment alignment)
		{
			((ButtonBase)button).ImageAlign = alignment;
		}

		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		internal static void SetName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetTabIndex(object control, int tabIndex)
		{
			((Control)control).TabIndex = tabIndex;
		}

		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetDock(object control, DockStyle dock)
		{
			((Control)control).Dock = dock;
		}

		internal static void SetAutoSize(object control, bool autoSize)
		{
			((Control)control).AutoSize = autoSize;
		}

		internal static void SetChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		internal static void SetCheckState(object checkBox, CheckState state)
		{
			((CheckBox)checkBox).CheckState = state;
		}

		internal static void SetGroupBoxTabStop(object groupBox, bool value)
		{
			((GroupBox)groupBox).TabStop = value;
		}

		internal static void SetLinkLabelTabStop(object linkLabel, bool value)
		{
			((LinkLabel)linkLabel).TabStop = value;
		}

		internal static void AddLinkClickedHandler(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		internal static void SetForeColor(object control, Color color)
		{
			((Control)control).ForeColor = color;
		}

		internal static void AddCheckedChangedHandler(object radioButton, object handler)
		{
			((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
		}

		internal static void SetRadioChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}

		internal static void SetRadioTabStop(object radioButton, bool value)
		{
			((RadioButton)radioButton).TabStop = value;
		}

		internal static Color GetSilverColor()
		{
			return Color.Silver;
		}

		internal static void SetAllowDrop(object control, bool value)
		{
			((Control)control).AllowDrop = value;
		}

		internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
		{
			((ContainerControl)control).AutoScaleDimensions = dimensions;
		}

		internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
		{
			((ContainerControl)control).AutoScaleMode = mode;
		}

		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		internal static object GetFormControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static object GetResourceObject(object resources, object name)
		{
			// ResourceManager.GetObject returns null when no resource has that name.
			return ((System.Resources.ResourceManager)resources).GetObject((string)name);
		}

		internal static void SetIcon(object form, object icon)
		{
			((Form)form).Icon = (Icon)icon;
		}

		internal static void SetKeyPreview(object form, bool value)
		{
			((Form)form).KeyPreview = value;
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}

		internal static void AddFormClosingHandler(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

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

		internal static void InitializeStaticState()
		{
			// Called from the static constructor, before any instance field initializer runs.
			EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
