/*
 * Builds a Windows Forms dialog for a SolidWorks add-in and gives it a large set of static
 * one-line wrappers. The constructor loads dozens of strings from a numeric-id string table and
 * reads settings from AppStorage.UserDataStore, keeping most of them both as bools and as strings.
 * It then sets fixed layout numbers, creates an image helper and a grid exporter, builds the
 * designer controls, and only then stores the document name and mode it was given. Each wrapper
 * casts its object arguments to one concrete WinForms, System.Data, string or SolidWorks type and
 * makes a single call, or forwards to one static method elsewhere. On closing, ten settings
 * controls and a settings key go to SettingsManager.MatchesControlText.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace PptAuthorAddin
{
	internal partial class PptAuthorForm : Form
	{
		/// <summary>
		/// Each of text01 through text30 is filled once in the constructor from
		/// StringResources.StringTable by a fixed numeric id.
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

		/// <summary>
		/// Designer container that Dispose releases; Dispose skips it when it is null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		internal object SharedResource;

		/// <summary>
		/// Controls built by InitializeComponent; CheckBoxes control12 to control19 and TextBoxes
		/// control02 and control06 make up the SettingsControls array, while control20 and
		/// control21 are not in it.
		/// </summary>
		private System.Windows.Forms.TabControl control01;

		private System.Windows.Forms.TextBox control02;

		private System.Windows.Forms.TabPage control03;

		private System.Windows.Forms.Panel control04;

		private System.Windows.Forms.TabPage control05;

		private System.Windows.Forms.TextBox control06;

		private object control07;

		private object control08;

		private object control09;

		private object control10;

		private object control11;

		private System.Windows.Forms.CheckBox control12;

		private System.Windows.Forms.CheckBox control13;

		private System.Windows.Forms.CheckBox control14;

		private System.Windows.Forms.CheckBox control15;

		private System.Windows.Forms.CheckBox control16;

		private System.Windows.Forms.CheckBox control17;

		private System.Windows.Forms.CheckBox control18;

		private System.Windows.Forms.CheckBox control19;

		private System.Windows.Forms.LinkLabel control20;

		private System.Windows.Forms.Button control21;

		private object text31;

		private object text32;

		private object text33;

		private object text34;

		/// <summary>
		/// Set to an empty string early in the constructor and replaced by the constructor argument
		/// only after InitializeComponent has run.
		/// </summary>
		private object documentName;

		/// <summary>
		/// Holds the constructor's mode argument, assigned after InitializeComponent, so anything
		/// that runs during control construction still sees the default 0.
		/// </summary>
		private int mode;

		private bool isReady;

		/// <summary>
		/// Loaded from the string table in the constructor and passed with SettingsControls to
		/// ConfirmClose when the form closes.
		/// </summary>
		private object settingsKey;

		/// <summary>
		/// Set to 12 in the constructor; nothing else in this class reads or changes it.
		/// </summary>
		private int itemCount;

		private object text35;

		private object control22;

		private object control23;

		private object text36;

		private object text37;

		private object text38;

		private object text39;

		private object text40;

		private object text41;

		private object text42;

		private object text43;

		/// <summary>
		/// String forms of the store flags, made with bool.ToString, so each holds "True" or
		/// "False" as it was at construction time.
		/// </summary>
		private object powerPointRunningText;

		private object modelDocumentOpenText;

		private object afterUpdateText;

		private object activeSelection;

		private object autoAddEnabledText;

		/// <summary>
		/// These two hold whatever the store's bAutoAddAuthorPPTName and bAutoAddAuthorPPTValue
		/// members held at construction, stored as object.
		/// </summary>
		private object autoAddAuthorName;

		private object autoAddAuthorValue;

		private object slideShowActiveText;

		private object selectionPresentText;

		private object exportAllowedText;

		private object authorLockedText;

		/// <summary>
		/// Snapshot of the store flags taken once in the constructor; this class does not refresh
		/// them afterwards, so later changes in the store do not show up here.
		/// </summary>
		private bool isPowerPointRunning;

		private bool isModelDocumentOpen;

		private bool isAfterUpdate;

		private bool isLayoutDirty;

		private bool isAutoAddEnabled;

		private bool isSlideLinked;

		private bool isTemplateReady;

		private bool isSlideShowActive;

		private bool isSelectionPresent;

		private bool isExportAllowed;

		private bool isAuthorLocked;

		/// <summary>
		/// Copied from static members of SwToolbarApp.ToolbarForm when the form is constructed.
		/// </summary>
		private object resourceLabel;

		private object emptyValue;

		private object scaleFactorText;

		private object slideCountText;

		/// <summary>
		/// Fixed numbers assigned in the constructor; layoutValue2 and layoutValue6 both get 20.
		/// </summary>
		private int layoutValue1;

		private int layoutValue2;

		private int layoutValue3;

		private int layoutValue4;

		private int layoutValue5;

		private int layoutValue6;

		private int layoutValue7;

		private int layoutValue8;

		private int layoutValue9;

		private int layoutValue10;

		private int layoutValue11;

		private bool stateFlag1;

		private bool stateFlag2;

		/// <summary>
		/// The constructor sets ViewMode to 1, WindowHeight to 360, PanelWidth to 260 and
		/// PanelHeight to 66, while ZoomLevel and WindowWidth keep the int default of 0.
		/// </summary>
		internal int ViewMode;

		internal int ZoomLevel;

		internal int WindowWidth;

		internal int WindowHeight;

		internal int PanelWidth;

		internal int PanelHeight;

		/// <summary>
		/// Created in the constructor; SetReplacement expects an object of this ImageHelper type as
		/// its first argument.
		/// </summary>
		private object imageHelper;

		private object gridExporter;

		private bool stateFlag3;

		private bool stateFlag4;

		/// <summary>
		/// Set to true in the constructor before InitializeComponent runs.
		/// </summary>
		private bool isLoading;

		private Dictionary<string, string> valueMap;

		/// <summary>
		/// Releases the designer container only on an explicit dispose, where disposing is true,
		/// and only when it exists, then always lets the base Form release its own handle and
		/// children.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order of steps matters: static helpers and strings come first, then store snapshots,
		/// layout numbers and helper objects, then ApplyFormDefaults and InitializeComponent, and
		/// mode and documentName come last.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PptAuthorForm(string documentName, int mode)
		{
			// This call only invokes Loader2.DoNothing, and it runs before anything else in the
			// constructor.
			ShutdownHelperApp();
			text01 = GetResourceText(415264);
			text02 = GetResourceText(415332);
			text03 = GetResourceText(415424);
			text04 = GetResourceText(169784);
			text05 = GetResourceText(169812);
			text06 = GetResourceText(169840);
			text07 = GetResourceText(169868);
			text08 = GetResourceText(169896);
			text09 = GetResourceText(169924);
			text10 = GetResourceText(169952);
			text11 = GetResourceText(170124);
			text12 = GetResourceText(170176);
			text13 = GetResourceText(170228);
			text14 = GetResourceText(415492);
			text15 = GetResourceText(169240);
			text16 = GetResourceText(169292);
			text17 = GetResourceText(169360);
			text18 = GetResourceText(169428);
			text19 = GetResourceText(169480);
			text20 = GetResourceText(415544);
			text21 = GetResourceText(186714);
			text22 = GetResourceText(169032);
			text23 = GetResourceText(168980);
			text24 = GetResourceText(62250);
			text25 = GetResourceText(22084);
			text26 = GetResourceText(22152);
			text27 = GetResourceText(415612);
			text28 = GetResourceText(186646);
			text29 = GetResourceText(169548);
			text30 = GetResourceText(415680);
			text31 = GetResourceText(167674);
			text32 = GetResourceText(23400);
			text33 = GetResourceText(415732);
			text34 = GetResourceText(415864);
			// The field holds an empty string rather than null while the controls are built; the
			// real name is assigned at the end.
			this.documentName = "";
			settingsKey = GetResourceText(415980);
			itemCount = 12;
			text35 = GetResourceText(116864);
			text36 = GetResourceText(23522);
			text37 = GetResourceText(23536);
			text38 = GetResourceText(23550);
			text39 = GetResourceText(23564);
			text40 = GetResourceText(23578);
			text41 = GetResourceText(23592);
			text42 = GetResourceText(23606);
			text43 = GetResourceText(23620);
			// Each of these store queries runs twice, once here to keep its string form and again
			// below to keep the bool; IsLayoutDirty, IsSlideLinkedAlt and IsTemplateReady are read
			// only as bools.
			powerPointRunningText = IsPowerPointRunning().ToString();
			modelDocumentOpenText = IsModelDocumentOpen().ToString();
			afterUpdateText = IsAfterUpdate().ToString();
			activeSelection = GetActiveSelection();
			autoAddEnabledText = IsAutoAddEnabled().ToString();
			autoAddAuthorName = GetAutoAddAuthorName();
			autoAddAuthorValue = GetAutoAddAuthorValue();
			slideShowActiveText = IsSlideShowActive().ToString();
			selectionPresentText = IsSelectionPresent().ToString();
			exportAllowedText = IsExportAllowed().ToString();
			authorLockedText = IsAuthorLocked().ToString();
			isPowerPointRunning = IsPowerPointRunning();
			isModelDocumentOpen = IsModelDocumentOpen();
			isAfterUpdate = IsAfterUpdate();
			isLayoutDirty = IsLayoutDirty();
			isAutoAddEnabled = IsAutoAddEnabled();
			isSlideLinked = IsSlideLinkedAlt();
			isTemplateReady = IsTemplateReady();
			isSlideShowActive = IsSlideShowActive();
			isSelectionPresent = IsSelectionPresent();
			isExportAllowed = IsExportAllowed();
			isAuthorLocked = IsAuthorLocked();
			resourceLabel = global::SwToolbarApp.ToolbarForm.ResourceLabel;
			emptyValue = global::SwToolbarApp.ToolbarForm.EmptyValue;
			// ScaleFactor and the result of GetStartupValue are turned into strings here, so later
			// changes to either are not reflected in these fields.
			scaleFactorText = global::SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
			slideCountText = GetSlideCount().ToString();
			layoutValue1 = 10;
			layoutValue2 = 20;
			layoutValue3 = 11;
			layoutValue4 = 12;
			layoutValue5 = 13;
			layoutValue6 = 20;
			layoutValue7 = 30;
			layoutValue8 = 31;
			layoutValue9 = 50;
			layoutValue10 = 60;
			layoutValue11 = 70;
			ViewMode = 1;
			WindowHeight = 360;
			PanelWidth = 260;
			PanelHeight = 66;
			// Both helpers are created before InitializeComponent, so they already exist when
			// control construction or handlers that it wires up run.
			imageHelper = new global::ImageUtilities.ImageHelper();
			gridExporter = new global::GridExport.GridDataExporter();
			isLoading = true;
			ApplyFormDefaults(this);
			InitializeComponent();
			// Assigned only after ApplyFormDefaults and InitializeComponent, so code reached from
			// those two calls sees mode 0 and documentName "".
			this.mode = mode;
			this.documentName = documentName;
		}

		/// <summary>
		/// Hands the settings controls and the settings key to SettingsManager.MatchesControlText;
		/// the bool it returns is ignored and e is never touched, so this handler never cancels the
		/// close.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PptAuthorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			ConfirmClose(SettingsControls, settingsKey);
		}

		/// <summary>
		/// A new array is built on every read, so callers never share one. Positions are fixed:
		/// control19 sits at 0 and control15 at 9. Reordering therefore changes the index at which
		/// each control reaches SettingsManager.
		/// </summary>
		private Control[] SettingsControls
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Control[] controls = new Control[10];
				controls[0] = control19;
				controls[1] = control18;
				controls[2] = control02;
				controls[3] = control17;
				controls[4] = control16;
				controls[5] = control14;
				controls[6] = control13;
				controls[7] = control06;
				controls[8] = control12;
				controls[9] = control15;
				return controls;
			}
		}

		/// <summary>
		/// Every click creates a new SettingsModel and shows it through Control.Show, which is
		/// modeless, so repeated clicks open separate instances.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SettingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			global::SettingsViews.SettingsModel settingsModel = new global::SettingsViews.SettingsModel();
			ShowControl(settingsModel);
		}

		/// <summary>
		/// Runs once per AppDomain before the first instance or static member is used, so
		/// EmbeddedResourceLoader.EnsureInitialized is called ahead of any string-table lookup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static PptAuthorForm()
		{
			InitializeStatics();
		}

		/// <summary>
		/// Like every wrapper below, it casts its object argument. An object of the wrong type
		/// throws InvalidCastException, and a null target passes the cast but then throws
		/// NullReferenceException on the member call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		/// <summary>
		/// Calls to SuspendLayout must be matched by ResumeControlLayout or ResumeControlLayoutAlt
		/// on the same control, or layout stays deferred for that control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object target)
		{
			((Control)target).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayoutAlt(object target)
		{
			((Control)target).SuspendLayout();
		}

		/// <summary>
		/// Returns the live ControlCollection typed as object; AddControlToCollection expects
		/// exactly this collection type as its target.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlControls(object target)
		{
			return ((Control)target).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlToCollection(object target, object value)
		{
			((Control.ControlCollection)target).Add((Control)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlDock(object target, DockStyle value)
		{
			((Control)target).Dock = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object target, Point value)
		{
			((Control)target).Location = value;
		}

		/// <summary>
		/// Looks the id up in StringTable and returns the result as object; callers cast it to
		/// string when they set a Text or Name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceText(int id)
		{
			return global::StringResources.StringTable.GetString(id);
		}

		/// <summary>
		/// The value is cast to string, so null is accepted and passed on, while any non-string
		/// object throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object target, Size value)
		{
			((Control)target).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAnchor(object target, AnchorStyles value)
		{
			((Control)target).Anchor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object target, bool value)
		{
			((Control)target).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonFlatStyle(object target, FlatStyle value)
		{
			((ButtonBase)target).FlatStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object target, object value)
		{
			((Control)target).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonVisualStyle(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object target, Color value)
		{
			((Control)target).BackColor = value;
		}

		/// <summary>
		/// The value must be a Font; passing a string or any other type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object target, object value)
		{
			((Control)target).Font = (Font)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImageAlign(object target, ContentAlignment value)
		{
			((ButtonBase)target).ImageAlign = value;
		}

		/// <summary>
		/// Uses += to add a handler, so calling this twice with the same delegate makes the handler
		/// run twice per click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlClick(object target, object value)
		{
			((Control)target).Click += (EventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabControlItemSize(object target, Size value)
		{
			((TabControl)target).ItemSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlMargin(object target, Padding value)
		{
			((Control)target).Margin = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabControlPadding(object target, Point value)
		{
			((TabControl)target).Padding = value;
		}

		/// <summary>
		/// TabControl rejects values below -1 with ArgumentOutOfRangeException; -1 means no tab is
		/// selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabControlSelectedIndex(object target, int value)
		{
			((TabControl)target).SelectedIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object target, Point value)
		{
			((TabPage)target).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlPadding(object target, Padding value)
		{
			((Control)target).Padding = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageTabIndex(object target, int value)
		{
			((TabPage)target).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetListControlFormatting(object target, bool value)
		{
			((ListControl)target).FormattingEnabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboBoxItems(object target)
		{
			return ((ComboBox)target).Items;
		}

		/// <summary>
		/// The value must be an object[]; AddRange appends the items after any already present and
		/// throws ArgumentNullException for a null array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboBoxItems(object target, object value)
		{
			((ComboBox.ObjectCollection)target).AddRange((object[])value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkLabelTabStop(object target, bool value)
		{
			((LinkLabel)target).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkLabelClicked(object target, object value)
		{
			((LinkLabel)target).LinkClicked += (LinkLabelLinkClickedEventHandler)value;
		}

		/// <summary>
		/// Setting Checked to true also sets CheckState to Checked, while setting CheckState to
		/// Indeterminate leaves Checked true; the two wrappers therefore overlap.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object target, bool value)
		{
			((CheckBox)target).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxState(object target, CheckState value)
		{
			((CheckBox)target).CheckState = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAllowDrop(object target, bool value)
		{
			((Control)target).AllowDrop = value;
		}

		/// <summary>
		/// Works together with SetContainerScaleMode: the dimensions given here are the design-time
		/// baseline that the chosen scale mode compares against at run time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContainerScaleDimensions(object target, SizeF value)
		{
			((ContainerControl)target).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContainerScaleMode(object target, AutoScaleMode value)
		{
			((ContainerControl)target).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object target, Size value)
		{
			((Form)target).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlControlsAlt(object target)
		{
			return ((Control)target).Controls;
		}

		/// <summary>
		/// When KeyPreview is true, the form receives key events before the focused control does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormKeyPreview(object target, bool value)
		{
			((Form)target).KeyPreview = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlNameAlt(object target, object value)
		{
			((Control)target).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormStartPosition(object target, FormStartPosition value)
		{
			((Form)target).StartPosition = value;
		}

		/// <summary>
		/// Subscribes with +=; PptAuthorForm_FormClosing is the handler whose signature matches
		/// this delegate type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosing(object target, object value)
		{
			((Form)target).FormClosing += (FormClosingEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormLoad(object target, object value)
		{
			((Form)target).Load += (EventHandler)value;
		}

		/// <summary>
		/// Passing true performs any layout that was deferred since SuspendLayout; passing false
		/// leaves it until the next layout pass or a PerformControlLayout call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object target, bool value)
		{
			((Control)target).ResumeLayout(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object target)
		{
			((Control)target).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutAlt(object target, bool value)
		{
			((Control)target).ResumeLayout(value);
		}

		/// <summary>
		/// The only action is a call to Bootstrap2.Loader2.DoNothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShutdownHelperApp()
		{
			global::Bootstrap2.Loader2.DoNothing();
		}

		/// <summary>
		/// Each of these flag readers returns one member of AppStorage.UserDataStore, and the
		/// member often differs from the method name: this one reads GetFlag4 and
		/// IsModelDocumentOpen reads GetFlag5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsPowerPointRunning()
		{
			return global::AppStorage.UserDataStore.GetFlag4();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsModelDocumentOpen()
		{
			return global::AppStorage.UserDataStore.GetFlag5();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAfterUpdate()
		{
			return global::AppStorage.UserDataStore.bAfterUpdate;
		}

		/// <summary>
		/// Returns whatever UserDataStore.ResolveSecret produces, typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveSelection()
		{
			return global::AppStorage.UserDataStore.ResolveSecret();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAutoAddEnabled()
		{
			return global::AppStorage.UserDataStore.ReadBoolValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorName()
		{
			return global::AppStorage.UserDataStore.bAutoAddAuthorPPTName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorValue()
		{
			return global::AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
		}

		/// <summary>
		/// IsSlideShowActive maps to GetFlag0 and IsSelectionPresent maps to GetFlag1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSlideShowActive()
		{
			return global::AppStorage.UserDataStore.GetFlag0();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSelectionPresent()
		{
			return global::AppStorage.UserDataStore.GetFlag1();
		}

		/// <summary>
		/// IsExportAllowed returns IsStrictModeEnabled, and IsAuthorLocked returns
		/// IsPreviewEnabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsExportAllowed()
		{
			return global::AppStorage.UserDataStore.IsStrictModeEnabled();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAuthorLocked()
		{
			return global::AppStorage.UserDataStore.IsPreviewEnabled();
		}

		/// <summary>
		/// IsLayoutDirty, IsSlideLinkedAlt and IsTemplateReady read GetFlag2, GetFlag8 and
		/// GetFlag3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLayoutDirty()
		{
			return global::AppStorage.UserDataStore.GetFlag2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSlideLinkedAlt()
		{
			return global::AppStorage.UserDataStore.GetFlag8();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsTemplateReady()
		{
			return global::AppStorage.UserDataStore.GetFlag3();
		}

		/// <summary>
		/// The slide count is whatever ToolbarForm.GetStartupValue returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSlideCount()
		{
			return global::SwToolbarApp.ToolbarForm.GetStartupValue();
		}

		/// <summary>
		/// Forwards to SettingsManager.IndexOfKey and returns its int result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareValues(object target, object value)
		{
			return global::SettingsPersistence.SettingsManager.IndexOfKey(target, value);
		}

		/// <summary>
		/// FindForm walks up the parent chain and returns null when the control is not on a form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlForm(object target)
		{
			return ((Control)target).FindForm();
		}

		/// <summary>
		/// Setting Parent moves the control into the new parent's Controls collection, and a null
		/// value removes it from its current parent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlParent(object target, object value)
		{
			((Control)target).Parent = (Control)value;
		}

		/// <summary>
		/// File.Exists returns false, rather than throwing, for a null, empty or invalid path or
		/// one the caller cannot read; DirectoryExists behaves the same way for folders.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			return System.IO.Directory.Exists((string)path);
		}

		/// <summary>
		/// Returns SettingsManager.MatchesControlText for the given controls and key; the closing
		/// handler ignores this result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ConfirmClose(object target, object value)
		{
			return global::SettingsPersistence.SettingsManager.MatchesControlText(target, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object target)
		{
			return ((CheckBox)target).Checked;
		}

		/// <summary>
		/// The only action is to pass target to StartupDialogs.DialogHelper.ShowMessage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseComObject(object target)
		{
			global::StartupDialogs.DialogHelper.ShowMessage(target);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object target)
		{
			return ((Control)target).Text;
		}

		/// <summary>
		/// Returns -1 when the character is absent, and passing -1 on to RemoveFromString throws
		/// ArgumentOutOfRangeException. For example, "12,5" with ',' gives index 2, and Remove(2)
		/// then yields "12".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object text, char value)
		{
			return ((string)text).IndexOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFromString(object text, int startIndex)
		{
			return ((string)text).Remove(startIndex);
		}

		/// <summary>
		/// Convert.ToInt32 returns 0 for a null string, throws FormatException for text that is not
		/// an integer, and throws OverflowException outside the Int32 range, for example
		/// "3000000000".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object text)
		{
			return System.Convert.ToInt32((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object text, int startIndex)
		{
			return ((string)text).Substring(startIndex);
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when startIndex plus length runs past the end; for
		/// example, "abcd" with 2 and 3 fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringRange(object text, int startIndex, int length)
		{
			return ((string)text).Substring(startIndex, length);
		}

		/// <summary>
		/// All five arguments are cast to the types ConfigureButton expects, so a mismatch in any
		/// one of them throws before ConfigureButton is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunButtonCommand(object toolbar, object exporter, object button, object predicate, object handler)
		{
			((global::SwToolbarForms.ToolbarForm)toolbar).ConfigureButton((global::DrawingDocs.SlideExporter)exporter, (Button)button, (global::SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate, (global::SwToolbarForms.ToolbarForm.ActionHandler)handler);
		}

		/// <summary>
		/// Casts target to DrawingDocs.SlideExporter and passes the string to its AppendRow method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogTitle(object target, object value)
		{
			((global::DrawingDocs.SlideExporter)target).AppendRow((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeMember(object target, object value)
		{
			return global::FileTools.FileHelper.BuildPathFromParts(target, value);
		}

		/// <summary>
		/// Returns the bool from SolidWorksDocumentHelper.ActivateDocument for the given object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsComObjectValid(object target)
		{
			return global::ActiveDocumentAccess.SolidWorksDocumentHelper.ActivateDocument(target);
		}


		/// <summary>
		/// Casts target to the same SlideExporter type and passes the string to WriteNotesEntry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogMessage(object target, object value)
		{
			((global::DrawingDocs.SlideExporter)target).WriteNotesEntry((string)value);
		}

		/// <summary>
		/// Calls into the SolidWorks document view; the target must implement IModelDoc2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ZoomToFitView(object model)
		{
			((IModelDoc2)model).ViewZoomtofit2();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ZoomInView(object model)
		{
			((IModelDoc2)model).ViewZoomin();
		}

		/// <summary>
		/// Blocks the calling thread; on the UI thread the form stops repainting and handling input
		/// for that many milliseconds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SleepThread(int milliseconds)
		{
			System.Threading.Thread.Sleep(milliseconds);
		}

		/// <summary>
		/// Returns UserDataStore.GetDataFilePath typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveDocument()
		{
			return global::AppStorage.UserDataStore.GetDataFilePath();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetApplicationObject()
		{
			return global::CodeProvider.IntervalGate.ShortTime();
		}

		/// <summary>
		/// string.Concat treats a null part as empty, so ("a", null, "b", "c") gives "abc"; a
		/// non-string part throws at the cast instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		/// <summary>
		/// File.Delete does nothing when the file is missing but throws DirectoryNotFoundException
		/// when its folder does not exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object path)
		{
			System.IO.File.Delete((string)path);
		}

		/// <summary>
		/// The first argument must be an ImageHelper, such as the imageHelper field; the three ints
		/// are passed through to SaveImageCopy unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReplacement(object helper, object path, int first, int second, int third)
		{
			((global::ImageUtilities.ImageHelper)helper).SaveImageCopy((string)path, first, second, third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeCommand(object target, object value, bool first, bool second)
		{
			return global::FileTools.FileHelper.ReadFileText(target, value, first, second);
		}

		/// <summary>
		/// Uses the string == operator, which compares ordinally and case-sensitively, so "A" and
		/// "a" differ while two nulls count as equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}



		/// <summary>
		/// The wrappers from here to MoveEnumeratorNext walk a DataTable: take its Rows, get an
		/// enumerator, then call MoveEnumeratorNext before each Current, because Current is not
		/// valid before the first MoveNext.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataTableRows(object table)
		{
			return ((System.Data.DataTable)table).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowEnumerator(object collection)
		{
			return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		/// <summary>
		/// An index outside the row's column range throws IndexOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowItem(object row, int index)
		{
			return ((System.Data.DataRow)row)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Passes all five arguments unchanged to CustomPropertyReader.ExpandPropertyTemplate and
		/// returns its result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeMethod(object first, object second, object third, object fourth, object fifth)
		{
			return global::App.CustomProperties.CustomPropertyReader.ExpandPropertyTemplate(first, second, third, fourth, fifth);
		}

		/// <summary>
		/// Writes through the DataRow indexer, so the table's column type rules apply to the value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowItem(object row, int index, object value)
		{
			((System.Data.DataRow)row)[index] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveEnumeratorNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}


		/// <summary>
		/// Because the call is made through IModelDoc2, this invokes the SolidWorks document-type
		/// method returning int, not Object.GetType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetObjectType(object model)
		{
			return ((IModelDoc2)model).GetType();
		}

		/// <summary>
		/// Forwards both arguments to SolidWorksDocumentHelper.CloseUnlistedDocument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetObjectProperty(object target, object value)
		{
			global::SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(target, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object target)
		{
			((Control)target).Show();
		}

		/// <summary>
		/// Called by the static constructor so that EmbeddedResourceLoader is initialized before
		/// any instance is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			global::EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
