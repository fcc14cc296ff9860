/*
 * Holds the preference form's state, all set by field initializers that run each time a
 * PreferenceForm is created, before the constructor body. The display texts, settingsKey and
 * toolbarTitle are looked up by numeric ID in StringResources.StringTable. A group of fields
 * copies flags from UserDataStore (aliased sw) and values from the toolbar type aliased PoPo, some
 * of them both as bool and as text. The control fields are the ones the handlers read and toggle,
 * and the numeric fields feed the preference restore and the screenshot alignment. Dispose
 * releases the components container.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using SolidWorksPreferenceTool;
using logostr = SheetMetalTools.SheetMetalHelper;
using sw = AppStorage.UserDataStore;
using sldWorks = SolidWorksAutomation2.SolidWorksLauncher;
using swConst = PptAuthorTools.PresentationAddin;
using PoPo = SwToolbarApp.ToolbarForm;
using string2outputForm = ImageUtilities.ImageHelper;
using PoPoPelize = SwToolbarForms.ToolbarForm;
using UpdateUtils = DrawingDocs.SlideExporter;

namespace SolidWorksPreferenceTool
{
    internal partial class PreferenceForm : Form
    {
        #region 字段
        /// <summary>
        /// Each lookup runs once for each form instance, and the IDs are used as given.
        /// </summary>
        private string text01 = StringResources.StringTable.GetString(191252);
        private string text02 = StringResources.StringTable.GetString(191344);
        private string text03 = StringResources.StringTable.GetString(169032);
        private string text04 = StringResources.StringTable.GetString(62250);
        private string text05 = StringResources.StringTable.GetString(191396);
        private string text06 = StringResources.StringTable.GetString(191464);
        private string text07 = StringResources.StringTable.GetString(191532);
        private string text08 = StringResources.StringTable.GetString(191600);
        private string text09 = StringResources.StringTable.GetString(191692);
        private string text10 = StringResources.StringTable.GetString(191760);
        private string text11 = StringResources.StringTable.GetString(191828);
        private string text12 = StringResources.StringTable.GetString(191896);
        private string text13 = StringResources.StringTable.GetString(191964);
        private string text14 = StringResources.StringTable.GetString(192032);
        private string text15 = StringResources.StringTable.GetString(192100);
        private string text16 = StringResources.StringTable.GetString(192168);
        private string text17 = StringResources.StringTable.GetString(192236);
        private string text18 = StringResources.StringTable.GetString(192304);
        private string text19 = StringResources.StringTable.GetString(23452);
        private string text20 = StringResources.StringTable.GetString(192372);
        private string text21 = StringResources.StringTable.GetString(192488);
        private string text22 = StringResources.StringTable.GetString(102938);
        private string text23 = StringResources.StringTable.GetString(102910);
        private string text24 = StringResources.StringTable.GetString(103022);
        private string text25 = StringResources.StringTable.GetString(102994);
        private string text26 = StringResources.StringTable.GetString(102966);
        private string text27 = StringResources.StringTable.GetString(102882);
        private string text28 = StringResources.StringTable.GetString(192580);
        private string text29 = StringResources.StringTable.GetString(168604);
        private string text30 = StringResources.StringTable.GetString(192632);
        private string text31 = StringResources.StringTable.GetString(192700);
        private string text32 = StringResources.StringTable.GetString(192768);
        private string text33 = StringResources.StringTable.GetString(192820);
        private string text34 = StringResources.StringTable.GetString(192936);
        private string text35 = StringResources.StringTable.GetString(192964);
        private string text36 = StringResources.StringTable.GetString(169240);
        private string text37 = StringResources.StringTable.GetString(169292);
        private string text38 = StringResources.StringTable.GetString(169360);
        private string text39 = StringResources.StringTable.GetString(169428);
        private string text40 = StringResources.StringTable.GetString(169480);
        private string text41 = StringResources.StringTable.GetString(22084);
        private string text42 = StringResources.StringTable.GetString(193016);
        private string text43 = StringResources.StringTable.GetString(103354);
        /// <summary>
        /// Dispose checks this for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// RestoreUserPreferences disables this panel when PresentationAddin.BaseYear is 2011.
        /// </summary>
        private Control legacyOptionsPanel;
        internal object PublicStateObject;
        private Control settingControl09;
        private object uiElement01;
        /// <summary>
        /// This panel is not in GetSettingControls; its Enabled state is set only from
        /// firstModeRadio in OnFormLoad.
        /// </summary>
        private Control firstModePanel;
        private Control settingControl14;
        private Control settingControl13;
        private Control settingControl11;
        private object uiElement02;
        private object uiElement03;
        private Control settingControl07;
        private Control settingControl06;
        private Control settingControl05;
        private Control settingControl04;
        private Control settingControl01;
        private Control settingControl03;
        private Control settingControl02;
        private object uiElement04;
        private object uiElement05;
        private Control settingControl08;
        private object uiElement06;
        private object uiElement07;
        private object uiElement08;
        private object uiElement09;
        private object uiElement10;
        private object uiElement11;
        private object uiElement12;
        private Control settingControl10;
        private Control settingControl18;
        /// <summary>
        /// This panel is passed to SettingsManager along with the other setting controls, and
        /// OnFormLoad also enables or disables it from secondModeRadio.
        /// </summary>
        private Control secondModePanel;
        /// <summary>
        /// The two radio buttons decide which mode panel is enabled, and both are in the
        /// GetSettingControls list.
        /// </summary>
        private RadioButton secondModeRadio;
        private RadioButton firstModeRadio;
        private Control settingControl15;
        private object uiElement13;
        private Control settingControl17;
        private object uiElement14;
        private Control settingControl16;
        private Control settingControl19;
        private object uiElement15;
        private Control settingControl12;
        /// <summary>
        /// This container receives the toolbar form's PresentationHost each time
        /// OnExportStateChanged rebuilds the toolbar.
        /// </summary>
        private Control presentationParent;
        private object uiElement16;
        private string text44 = StringResources.StringTable.GetString(193068);
        private string text45 = StringResources.StringTable.GetString(193248);
        private string text46 = StringResources.StringTable.GetString(193276);
        private string text47 = StringResources.StringTable.GetString(193456);
        private string text48 = StringResources.StringTable.GetString(193588);
        private string text49 = StringResources.StringTable.GetString(193720);
        private string text50 = StringResources.StringTable.GetString(193772);
        private string text51 = StringResources.StringTable.GetString(193824);
        private string text52 = StringResources.StringTable.GetString(193876);
        private string text53 = StringResources.StringTable.GetString(193928);
        private string text54 = StringResources.StringTable.GetString(193956);
        private string text55 = StringResources.StringTable.GetString(194008);
        private string text56 = StringResources.StringTable.GetString(194140);
        private string text57 = StringResources.StringTable.GetString(194296);
        private string text58 = StringResources.StringTable.GetString(194388);
        private string text59 = StringResources.StringTable.GetString(194504);
        /// <summary>
        /// Set true by OnExportStateChanged only while the settings call runs and the toolbar is
        /// rebuilt; it is false at all other times, including at construction.
        /// </summary>
        private bool suppressEvents;
        /// <summary>
        /// Both SettingsManager calls receive this same key together with the GetSettingControls
        /// array, on rebuild and on closing.
        /// </summary>
        private string settingsKey = StringResources.StringTable.GetString(194572);
        private string toolbarTitle = StringResources.StringTable.GetString(194590);
        /// <summary>
        /// Null until OnExportStateChanged first runs; each later run replaces it with a new
        /// instance.
        /// </summary>
        private PoPoPelize toolbarForm;
        private object extraText;
        private string text60 = StringResources.StringTable.GetString(23522);
        private string text61 = StringResources.StringTable.GetString(23536);
        private string text62 = StringResources.StringTable.GetString(23550);
        private string text63 = StringResources.StringTable.GetString(23564);
        private string text64 = StringResources.StringTable.GetString(23578);
        private string text65 = StringResources.StringTable.GetString(23592);
        private string text66 = StringResources.StringTable.GetString(23606);
        private string text67 = StringResources.StringTable.GetString(23620);
        /// <summary>
        /// These are text copies of UserDataStore flags, each made by its own call when the form is
        /// created. Being strings, they do not follow later changes in the store.
        /// </summary>
        private string flag4Text = sw.GetFlag4().ToString();
        private string flag5Text = sw.GetFlag5().ToString();
        private string afterUpdateText = sw.bAfterUpdate.ToString();
        private object resolvedSecret = sw.ResolveSecret();
        private string boolValueText = sw.ReadBoolValue().ToString();
        private object autoAddAuthorName = sw.bAutoAddAuthorPPTName;
        private object autoAddAuthorValue = sw.bAutoAddAuthorPPTValue;
        private string flag0Text = sw.GetFlag0().ToString();
        private string flag1Text = sw.GetFlag1().ToString();
        private string strictModeText = sw.IsStrictModeEnabled().ToString();
        private string previewText = sw.IsPreviewEnabled().ToString();
        /// <summary>
        /// These bool copies are read from UserDataStore by separate calls from the text copies
        /// above. flag2, flag3 and flag8 have no text counterpart.
        /// </summary>
        private bool flag4 = sw.GetFlag4();
        private bool flag5 = sw.GetFlag5();
        private bool afterUpdate = sw.bAfterUpdate;
        private bool flag2 = sw.GetFlag2();
        private bool boolValue = sw.ReadBoolValue();
        private bool flag8 = sw.GetFlag8();
        private bool flag3 = sw.GetFlag3();
        private bool flag0 = sw.GetFlag0();
        private bool flag1 = sw.GetFlag1();
        private bool strictMode = sw.IsStrictModeEnabled();
        private bool previewEnabled = sw.IsPreviewEnabled();
        /// <summary>
        /// Read from the PoPo toolbar type when the form is created; ScaleFactor and the startup
        /// value are kept only as text.
        /// </summary>
        private object resourceLabel = PoPo.ResourceLabel;
        private object emptyValue = PoPo.EmptyValue;
        private string scaleFactorText = PoPo.ScaleFactor.ToString();
        private string startupValueText = PoPo.GetStartupValue().ToString();
        /// <summary>
        /// Integer constants held per instance; optionValue02 and optionValue06 both hold 20.
        /// </summary>
        private int optionValue01 = 10;
        private int optionValue02 = 20;
        private int optionValue03 = 11;
        private int optionValue04 = 12;
        private int optionValue05 = 13;
        private int optionValue06 = 20;
        private int optionValue07 = 30;
        private int optionValue08 = 31;
        private int optionValue09 = 50;
        private int optionValue10 = 60;
        private int optionValue11 = 70;
        private int optionValue12 = 1;
        /// <summary>
        /// No initializer, so this is null until something assigns it.
        /// </summary>
        private System.Collections.Generic.List<string> nameList;
        private object currentText = "";
        private int screenDpi = 96;
        private object currentItem;
        /// <summary>
        /// The initializers leave this null; the constructor creates it after InitializeComponent
        /// has run.
        /// </summary>
        private string2outputForm imageHelper;
        /// <summary>
        /// Multiplies each TranslateBy offset in AlignViewToImage. At 1 the offsets are used as
        /// computed; at 2 the view would move twice as far.
        /// </summary>
        private double translateFactor = 1d;
        /// <summary>
        /// stateFlag3 starts true, and the other state flags start false.
        /// </summary>
        private bool stateFlag1;
        private bool stateFlag2;
        private bool stateFlag3 = true;
        /// <summary>
        /// RestoreUserPreferences writes these values back. savedPreference6 starts at -1 and the
        /// other three at 0, and those defaults are what gets written if the values are never
        /// captured.
        /// </summary>
        private int savedPreference6 = -1;
        private int savedPreference305;
        private int savedPreference99;
        private int savedPreference209;
        /// <summary>
        /// 78.74 pixels per centimetre works out to about 200 per inch. The page height below is
        /// larger than the width, which gives a portrait page.
        /// </summary>
        private double pixelsPerCentimeter = 78.74;
        private bool stateFlag4;
        private double pageHeightPixels = 2338d;
        private double pageWidthPixels = 1653d;
        /// <summary>
        /// A document helper is created for each form instance along with the other initializers.
        /// </summary>
        private SolidWorksDocumentTasks.SolidWorksDocumentHelper documentHelper = new SolidWorksDocumentTasks.SolidWorksDocumentHelper();
        #endregion

        #region Windows Form 设计器支持的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, while base.Dispose runs in both
            // cases so the Form still releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
