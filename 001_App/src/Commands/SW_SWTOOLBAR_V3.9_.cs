/*
 * Builds a Windows Forms settings dialog. The constructor first fills its fields with captions
 * fetched from a resource lookup by numeric key, with settings-store and application-context
 * values, and with fixed layout numbers. It then runs InitializeComponent, and only after that
 * stores the caller's text and option. When the form closes, its ten setting controls, in a fixed
 * order, are passed with a settings section name to a settings manager. A link opens a help
 * dialog, and Dispose releases the components object. Most fields are typed as object, so code
 * that uses them must cast.
 */
using System;
using System.Windows.Forms;

namespace Commands
{
	internal partial class MainForm : Form
	{

		/// <summary>
		/// Caption strings loaded from the resource lookup in the constructor; the object type
		/// means readers must cast them back to string.
		/// </summary>
		private object resourceText1;

		private object resourceText2;

		private object resourceText3;

		private object resourceText4;

		/// <summary>
		/// Holds an empty string until the constructor's last step, so anything that reads it
		/// during InitializeComponent gets an empty string rather than the caller's text.
		/// </summary>
		private object inputText;

		/// <summary>
		/// Stays 0 while InitializeComponent runs; it takes the constructor's option argument only
		/// afterwards.
		/// </summary>
		private int inputOption;

		private bool optionFlag;

		/// <summary>
		/// Section name sent to the settings manager together with the setting controls when the
		/// form closes.
		/// </summary>
		private object settingsSection;

		private int spacing;

		private object resourceText5;

		private object extraText1;

		private object extraText2;

		/// <summary>
		/// Eight strings loaded from eight separate resource keys in the constructor.
		/// </summary>
		private object optionKey1;

		private object optionKey2;

		private object optionKey3;

		private object optionKey4;

		private object optionKey5;

		private object optionKey6;

		private object optionKey7;

		private object optionKey8;

		/// <summary>
		/// Text forms of settings-store values; several of the same values are also kept as bools
		/// below.
		/// </summary>
		private object autoSaveText;

		private object exportPdfText;

		private object afterUpdateText;

		private object defaultValue;

		private object createSlidesText;

		private object authorName;

		private object authorValue;

		private object pptOpenText;

		private object hasModelText;

		private object readOnlyText;

		private object fileLockedText;

		/// <summary>
		/// Bool values read once in the constructor. Each one is a fresh call to the store, not a
		/// parse of the matching text field.
		/// </summary>
		private bool autoSave;

		private bool exportPdf;

		private bool afterUpdate;

		private bool workbookValid;

		private bool createSlides;

		private bool slideLocked;

		private bool hasPageTitle;

		private bool pptOpen;

		private bool hasModel;

		private bool readOnly;

		private bool fileLocked;

		private object primarySetting;

		private object secondarySetting;

		private object versionText;

		private object displayModeText;

		/// <summary>
		/// Fixed integers assigned in the constructor; for example, layoutValue2 and layoutValue6
		/// both get 20.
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
		/// Internal, so other code in the assembly can read them. The constructor sets modeFlag to
		/// 1, panelWidth to 360, contentWidth to 260 and contentHeight to 66, and leaves zoomLevel
		/// and pageMarginBottom at 0.
		/// </summary>
		internal int modeFlag;

		internal int zoomLevel;

		internal int pageMarginBottom;

		internal int panelWidth;

		internal int contentWidth;

		internal int contentHeight;

		private object imageProcessor;

		private object gridHelper;

		private bool stateFlag3;

		private bool stateFlag4;

		private bool stateFlag5;

		/// <summary>
		/// Not assigned by the constructor, so it is null until other code sets it.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, string> valueMap;

		private object resourceText6;

		private object resourceText7;

		private object resourceText8;

		private object resourceText9;

		private object resourceText10;

		private object resourceText11;

		private object resourceText12;

		private object resourceText13;

		private object resourceText14;

		private object resourceText15;

		private object resourceText16;

		private object resourceText17;

		private object resourceText18;

		private object resourceText19;

		private object resourceText20;

		private object resourceText21;

		private object resourceText22;

		private object resourceText23;

		private object resourceText24;

		private object resourceText25;

		private object resourceText26;

		private object resourceText27;

		private object resourceText28;

		private object resourceText29;

		private object resourceText30;

		private object resourceText31;

		private object resourceText32;

		private object resourceText33;

		private object resourceText34;

		private object resourceText35;

		/// <summary>
		/// Disposed in Dispose only when disposing is true and it is non-null.
		/// </summary>
		private object components;

		internal object closeButton;

		private object layoutControl1;

		/// <summary>
		/// The ten settingControl fields are declared out of order, but GetSettingControls always
		/// returns them in numeric order from 1 to 10.
		/// </summary>
		private object settingControl3;

		private object layoutControl2;

		private object layoutControl3;

		private object layoutControl4;

		private object settingControl8;

		private object layoutControl5;

		private object layoutControl6;

		private object layoutControl7;

		private object layoutControl8;

		private object layoutControl9;

		private object settingControl9;

		private object settingControl7;

		private object settingControl6;

		private object settingControl10;

		private object settingControl5;

		private object settingControl4;

		private object settingControl2;

		private object settingControl1;

		private object layoutControl10;

		private object layoutControl11;

		/// <summary>
		/// Order matters here: every field is set before InitializeComponent runs, and the two
		/// arguments are stored after it.
		/// </summary>
		internal MainForm(string text, int option)
		{
		  resourceText1 = Resources.ResourceLookup.GetString(108414);
		  resourceText2 = Resources.ResourceLookup.GetString(90380);
		  resourceText3 = Resources.ResourceLookup.GetString(108506);
		  resourceText4 = Resources.ResourceLookup.GetString(108638);
		  inputText = "";
		  settingsSection = Resources.ResourceLookup.GetString(108754);
		  spacing = 12;
		  resourceText5 = Resources.ResourceLookup.GetString(59284);
		  optionKey1 = Resources.ResourceLookup.GetString(31776);
		  optionKey2 = Resources.ResourceLookup.GetString(31790);
		  optionKey3 = Resources.ResourceLookup.GetString(31804);
		  optionKey4 = Resources.ResourceLookup.GetString(31818);
		  optionKey5 = Resources.ResourceLookup.GetString(31832);
		  optionKey6 = Resources.ResourceLookup.GetString(31846);
		  optionKey7 = Resources.ResourceLookup.GetString(31860);
		  optionKey8 = Resources.ResourceLookup.GetString(31874);
		  // Each text field below calls the store and converts the result with ToString, so a true
		  // result becomes "True".
		  autoSaveText = Factories.SettingsStore2.IsAutoSaveEnabled().ToString();
		  exportPdfText = Factories.SettingsStore2.CanExportPdf().ToString();
		  afterUpdateText = Factories.SettingsStore2.bAfterUpdate.ToString();
		  defaultValue = Factories.SettingsStore2.GetDefaultValue();
		  createSlidesText = Factories.SettingsStore2.ShouldCreateSlides().ToString();
		  authorName = Factories.SettingsStore2.bAutoAddAuthorPPTName;
		  authorValue = Factories.SettingsStore2.bAutoAddAuthorPPTValue;
		  pptOpenText = Factories.SettingsStore2.IsPptOpen().ToString();
		  hasModelText = Factories.SettingsStore2.HasModel().ToString();
		  readOnlyText = Factories.SettingsStore2.IsReadOnly().ToString();
		  fileLockedText = Factories.SettingsStore2.IsFileLocked().ToString();
		  autoSave = Factories.SettingsStore2.IsAutoSaveEnabled();
		  exportPdf = Factories.SettingsStore2.CanExportPdf();
		  afterUpdate = Factories.SettingsStore2.bAfterUpdate;
		  workbookValid = Factories.SettingsStore2.IsWorkbookValid();
		  createSlides = Factories.SettingsStore2.ShouldCreateSlides();
		  slideLocked = Factories.SettingsStore2.IsSlideLocked();
		  hasPageTitle = Factories.SettingsStore2.HasPageTitle();
		  pptOpen = Factories.SettingsStore2.IsPptOpen();
		  hasModel = Factories.SettingsStore2.HasModel();
		  readOnly = Factories.SettingsStore2.IsReadOnly();
		  fileLocked = Factories.SettingsStore2.IsFileLocked();
		  // Values copied from the application context at construction time; the version and
		  // display mode are kept as text.
		  primarySetting = AppContextLib.AppContext.PrimarySetting;
		  secondarySetting = AppContextLib.AppContext.SecondarySetting;
		  versionText = AppContextLib.AppContext.VersionCode.ToString();
		  displayModeText = AppContextLib.AppContext.GetDisplayMode().ToString();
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
		  modeFlag = 1;
		  panelWidth = 360;
		  contentWidth = 260;
		  contentHeight = 66;
		  // Each form instance creates its own image processor and grid helper.
		  imageProcessor = new ImageProcessing.ImageProcessor();
		  gridHelper = new App.GridHelpers.GridHelper();
		  // stateFlag5 starts as true, while the other state flags keep the bool default of false.
		  stateFlag5 = true;
		  resourceText6 = Resources.ResourceLookup.GetString(108768);
		  resourceText7 = Resources.ResourceLookup.GetString(108836);
		  resourceText8 = Resources.ResourceLookup.GetString(108928);
		  resourceText9 = Resources.ResourceLookup.GetString(108996);
		  resourceText10 = Resources.ResourceLookup.GetString(109024);
		  resourceText11 = Resources.ResourceLookup.GetString(109052);
		  resourceText12 = Resources.ResourceLookup.GetString(109080);
		  resourceText13 = Resources.ResourceLookup.GetString(109108);
		  resourceText14 = Resources.ResourceLookup.GetString(109136);
		  resourceText15 = Resources.ResourceLookup.GetString(109164);
		  resourceText16 = Resources.ResourceLookup.GetString(109232);
		  resourceText17 = Resources.ResourceLookup.GetString(109284);
		  resourceText18 = Resources.ResourceLookup.GetString(109336);
		  resourceText19 = Resources.ResourceLookup.GetString(109388);
		  resourceText20 = Resources.ResourceLookup.GetString(109440);
		  resourceText21 = Resources.ResourceLookup.GetString(109492);
		  resourceText22 = Resources.ResourceLookup.GetString(109560);
		  resourceText23 = Resources.ResourceLookup.GetString(109628);
		  resourceText24 = Resources.ResourceLookup.GetString(109680);
		  resourceText25 = Resources.ResourceLookup.GetString(109748);
		  resourceText26 = Resources.ResourceLookup.GetString(109816);
		  resourceText27 = Resources.ResourceLookup.GetString(109868);
		  resourceText28 = Resources.ResourceLookup.GetString(109920);
		  resourceText29 = Resources.ResourceLookup.GetString(109972);
		  resourceText30 = Resources.ResourceLookup.GetString(97084);
		  resourceText31 = Resources.ResourceLookup.GetString(26286);
		  resourceText32 = Resources.ResourceLookup.GetString(110024);
		  resourceText33 = Resources.ResourceLookup.GetString(110092);
		  resourceText34 = Resources.ResourceLookup.GetString(110160);
		  resourceText35 = Resources.ResourceLookup.GetString(110212);
		  // All fields above are assigned before InitializeComponent runs, so code
		  // reached from it sees loaded captions and option values. It does not yet see
		  // the caller's arguments.
		  InitializeComponent();
		  // Assigned last, after the controls exist.
		  inputOption = option;
		  inputText = text;
		}

		/// <summary>
		/// Runs when the form is closing. The result of MatchesControlValue is discarded and
		/// e.Cancel is not changed, so this handler never stops the form from closing.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		  // The controls go in the order GetSettingControls builds them, which is settingControl1
		  // first through settingControl10 last.
		  SettingsStore.SettingsManager.MatchesControlValue(GetSettingControls(), settingsSection);
		}

		/// <summary>
		/// Builds a new ten-element array on every call. A field holding null gives a null entry,
		/// and a field holding a non-Control object throws InvalidCastException.
		/// </summary>
		private Control[] GetSettingControls()
		{
		  Control[] controls = new Control[10];
		  controls[0] = (Control)settingControl1;
		  controls[1] = (Control)settingControl2;
		  controls[2] = (Control)settingControl3;
		  controls[3] = (Control)settingControl4;
		  controls[4] = (Control)settingControl5;
		  controls[5] = (Control)settingControl6;
		  controls[6] = (Control)settingControl7;
		  controls[7] = (Control)settingControl8;
		  controls[8] = (Control)settingControl9;
		  controls[9] = (Control)settingControl10;
		  return controls;
		}

		/// <summary>
		/// Creates a new dialog on every click. Show does not block, so several help dialogs can be
		/// open at once alongside this form.
		/// </summary>
		private void helpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		  var helpDialog = new HelpDialogs.HelpDialog();
		  helpDialog.Show();
		}

		/// <summary>
		/// Disposes components only when disposing is true, which is the call path from Dispose()
		/// rather than from the finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		  if (disposing && components != null)
		  {
		    ((IDisposable)components).Dispose();
		  }
		  // Always called, whatever the value of disposing, so the base form runs its own cleanup.
		  base.Dispose(disposing);
		}

	}
}
