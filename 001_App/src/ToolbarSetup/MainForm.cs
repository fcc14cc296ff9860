/*
 * Builds the main settings window of a SolidWorks toolbar add-in, and wraps framework and library
 * calls in small static helpers declared on the form. The static constructor runs its setup call
 * first, and the instance constructor calls InitializeAddin before it reads anything. The instance
 * constructor then loads display strings from StringResources.StringTable by id, takes the user
 * flags from AppStorage.UserDataStore both as bools and as text, sets fixed layout numbers and
 * ends with ApplyLayout. InitializePresenter hands the five settings panels and settingsKey to
 * SettingsManager, builds a ToolbarForm and moves its presentation host into presenterHost; the
 * closing handler hands the same panels and key back. HasSmallMargins scans an image file for
 * near-white borders, and ApplyUserPreferences writes three integer preferences into the running
 * SolidWorks session.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;
using SolidWorks.Interop.sldworks;
using System.Windows.Forms;
using System.Collections.Generic;
namespace ToolbarSetup
{
	internal partial class MainForm : Form
	{
        /// <summary>
        /// Display strings filled in the constructor from StringResources.StringTable by fixed id.
        /// They are kept as object, so any reader casts them back to string, as InitializePresenter
        /// does with toolbarTitle.
        /// </summary>
        private object captionText;
        private object headerText;
        private object promptText;
        private object noticeText;
        private object statusText;
        private object sectionName;
        /// <summary>
        /// True only while InitializePresenter is running its body; it starts at the bool default,
        /// false.
        /// </summary>
        private bool isInitializing;
        /// <summary>
        /// Key passed, together with the five settings panels, both to SettingsManager.IndexOfKey
        /// when the presenter is set up and to SettingsManager.MatchesControlText when the form
        /// closes, so the two calls see the same key.
        /// </summary>
        private object settingsKey;
        private object toolbarTitle;
        /// <summary>
        /// Holds the SwToolbarForms.ToolbarForm built in InitializePresenter; it is null until that
        /// method runs.
        /// </summary>
        private object toolbarForm;
        private object documentObject;
        private object columnHeader1;
        private object columnHeader2;
        private object columnHeader3;
        private object columnHeader4;
        private object columnHeader5;
        private object columnHeader6;
        private object columnHeader7;
        private object columnHeader8;
        /// <summary>
        /// Text copies of the user flags made with bool.ToString, so each holds "True" or "False"
        /// as read when the form was constructed.
        /// </summary>
        private object autoAddText;
        private object autoSaveText;
        private object afterUpdateText;
        private object currentSelection;
        private object previewText;
        private object authorPptName;
        private object authorPptValue;
        private object titleText;
        private object subtitleText;
        private object logoText;
        private object footerText;
        /// <summary>
        /// The same flags kept as bools. The constructor calls each getter again for these, so the
        /// text copies and the bools come from two separate reads of UserDataStore.
        /// </summary>
        private bool autoAddEnabled;
        private bool autoSaveEnabled;
        private bool afterUpdate;
        private bool notesShown;
        private bool previewEnabled;
        private bool exportEnabled;
        private bool autoPrintEnabled;
        private bool titleShown;
        private bool subtitleShown;
        private bool logoShown;
        private bool footerShown;
        /// <summary>
        /// Copied once from static members of SwToolbarApp.ToolbarForm during construction; later
        /// changes to those members do not reach these fields.
        /// </summary>
        private object resourceLabel;
        private object emptyValue;
        private object scaleFactorText;
        private object startupCountText;
        /// <summary>
        /// Fixed numbers assigned in the constructor just before ApplyLayout runs.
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
        /// <summary>
        /// Start values set in the constructor: an empty path and message, and the first-load and
        /// options-pending flags set to true.
        /// </summary>
        private object selectedPath;
        private bool isFirstLoad;
        /// <summary>
        /// While true, ApplyUserPreferences runs ApplyOptions before it writes the SolidWorks
        /// preferences; the constructor sets it to true.
        /// </summary>
        private bool optionsPending;
        private object lastMessage;
        private bool isBusy;
        /// <summary>
        /// Written by ApplyUserPreferences as SolidWorks integer preferences 305, 99 and 209, in
        /// that order. The constructor does not assign them, so without a later assignment each
        /// stays at the int default of 0.
        /// </summary>
        private int preferenceValue1;
        private int preferenceValue2;
        private int preferenceValue3;
        private object reportObject;
        private object exportObject;
        private object optionText;
        /// <summary>
        /// Six template strings and eight message strings, loaded by id during construction in the
        /// same way as the display strings above.
        /// </summary>
        private object templateText1;
        private object templateText2;
        private object templateText3;
        private object templateText4;
        private object templateText5;
        private object templateText6;
        private object messageText1;
        private object messageText2;
        private object messageText3;
        private object messageText4;
        private object messageText5;
        private object messageText6;
        private object messageText7;
        private object messageText8;
        /// <summary>
        /// Disposed in Dispose(bool) when it is not null; it must implement IDisposable, because
        /// DisposeObject casts it.
        /// </summary>
        private object components;
        private object extraControl1;
        internal object ExportFolder;
        /// <summary>
        /// The five panels that GetPanelControls casts to Control in the order 1 to 5. Each must
        /// hold a Control or null, or the cast throws InvalidCastException.
        /// </summary>
        private object settingsPanel1;
        private object extraControl2;
        private object settingsPanel2;
        private object extraControl3;
        private object settingsPanel3;
        private object settingsPanel4;
        private object settingsPanel5;
        /// <summary>
        /// Becomes the parent of the ToolbarForm's PresentationHost in InitializePresenter, which
        /// places that host inside this form.
        /// </summary>
        private object presenterHost;


		/// <summary>
		/// Order matters here. InitializeAddin runs before any field is read, strings and flags are
		/// loaded next, and ApplyLayout runs last, so every field assigned here already has its
		/// value when ApplyLayout starts. Each GetStoredValue call is a separate lookup in the
		/// string table.
		/// </summary>
		internal MainForm()
		{
            InitializeAddin();
            captionText = GetStoredValue(194716);
            headerText = GetStoredValue(194768);
            promptText = GetStoredValue(194836);
            noticeText = GetStoredValue(193928);
            statusText = GetStoredValue(194992);
            sectionName = GetStoredValue(195020);
            settingsKey = GetStoredValue(195200);
            toolbarTitle = GetStoredValue(194590);
            columnHeader1 = GetStoredValue(23522);
            columnHeader2 = GetStoredValue(23536);
            columnHeader3 = GetStoredValue(23550);
            columnHeader4 = GetStoredValue(23564);
            columnHeader5 = GetStoredValue(23578);
            columnHeader6 = GetStoredValue(23592);
            columnHeader7 = GetStoredValue(23606);
            columnHeader8 = GetStoredValue(23620);
            // The flags are captured as text first; bool.ToString yields "True" or "False" with a
            // capital letter.
            autoAddText = IsAutoAddEnabled().ToString();
            autoSaveText = IsAutoSaveEnabled().ToString();
            afterUpdateText = IsAfterUpdateSet().ToString();
            currentSelection = GetCurrentSelection();
            previewText = IsPreviewEnabled().ToString();
            authorPptName = GetAutoAddAuthorPptName();
            authorPptValue = GetAutoAddAuthorPptValue();
            titleText = IsTitleShown().ToString();
            subtitleText = IsSubtitleShown().ToString();
            logoText = IsLogoShown().ToString();
            footerText = IsFooterShown().ToString();
            autoAddEnabled = IsAutoAddEnabled();
            autoSaveEnabled = IsAutoSaveEnabled();
            afterUpdate = IsAfterUpdateSet();
            notesShown = IsNotesShown();
            previewEnabled = IsPreviewEnabled();
            exportEnabled = IsExportEnabled();
            autoPrintEnabled = IsAutoPrintEnabled();
            titleShown = IsTitleShown();
            subtitleShown = IsSubtitleShown();
            logoShown = IsLogoShown();
            footerShown = IsFooterShown();
            resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
            emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
            scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
            // GetStartupCount reads ToolbarForm.GetStartupValue, and the int is stored as text, so
            // 3 becomes "3".
            startupCountText = GetStartupCount().ToString();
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
            selectedPath = "";
            isFirstLoad = true;
            optionsPending = true;
            lastMessage = "";
            optionText = GetStoredValue(195216);
            templateText1 = GetStoredValue(102882);
            templateText2 = GetStoredValue(102966);
            templateText3 = GetStoredValue(102994);
            templateText4 = GetStoredValue(102910);
            templateText5 = GetStoredValue(102938);
            templateText6 = GetStoredValue(103022);
            messageText1 = GetStoredValue(195372);
            messageText2 = GetStoredValue(192580);
            messageText3 = GetStoredValue(195424);
            messageText4 = GetStoredValue(191344);
            messageText5 = GetStoredValue(195476);
            messageText6 = GetStoredValue(195528);
            messageText7 = GetStoredValue(195580);
            messageText8 = GetStoredValue(103354);
            ApplyLayout();
        }

		/// <summary>
		/// Handler with the (object, EventArgs) shape. It registers the settings panels with
		/// SettingsManager under settingsKey, then builds the ToolbarForm and moves its
		/// presentation host into presenterHost. isInitializing is true for the whole body and
		/// becomes false again only after the last step has completed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void InitializePresenter(object sender, System.EventArgs e)
		{
            isInitializing = true;
            // The int returned by SettingsManager.IndexOfKey is discarded.
            AssignValue(GetPanelControls(), settingsKey);
            // The parent form comes from FindForm on this control; because MainForm is itself a
            // Form, that returns this same instance. toolbarTitle is cast to string, and a value
            // of any other type would throw InvalidCastException.
            toolbarForm = new SwToolbarForms.ToolbarForm((string)toolbarTitle,
                (System.Windows.Forms.Form)GetParentForm(this));
            // Setting Parent removes PresentationHost from the ToolbarForm's own controls and adds
            // it to presenterHost, so it shows inside this window.
            SetControlParent(((SwToolbarForms.ToolbarForm)toolbarForm).PresentationHost, presenterHost);
            // Hides the ToolbarForm's SplitterPanel; a control with Visible set to false takes no
            // space in docking layout.
            SetControlVisible(((SwToolbarForms.ToolbarForm)toolbarForm).SplitterPanel, false);
            isInitializing = false;
        }

        /// <summary>
        /// On closing, passes the same five panels and settingsKey that InitializePresenter used to
        /// SettingsManager.MatchesControlText and ignores the bool result. e.Cancel is left
        /// untouched, so this handler does not stop the form from closing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            HasSameControls(GetPanelControls(), settingsKey);
        }

        /// <summary>
        /// Builds a new five-element array on each call, with panels 1 to 5 at indexes 0 to 4. The
        /// load path and the close path both use it, so they pass the panels in the same order; a
        /// null panel field stays null in the array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Windows.Forms.Control[] GetPanelControls()
        {
            System.Windows.Forms.Control[] controls = new System.Windows.Forms.Control[5];
            controls[0] = (System.Windows.Forms.Control)settingsPanel1;
            controls[1] = (System.Windows.Forms.Control)settingsPanel2;
            controls[2] = (System.Windows.Forms.Control)settingsPanel3;
            controls[3] = (System.Windows.Forms.Control)settingsPanel4;
            controls[4] = (System.Windows.Forms.Control)settingsPanel5;
            return controls;
        }

        /// <summary>
        /// Writes three integer user preferences into the running SolidWorks session, applying any
        /// pending options before the writes. Each write fetches the application again through
        /// SolidWorksLauncher.GetApplication and ignores the bool that
        /// SetUserPreferenceIntegerValue returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyUserPreferences()
		{
            if (optionsPending)
            {
                ApplyOptions();
            }
            ((SolidWorks.Interop.sldworks.ISldWorks)GetSolidWorksApp()).SetUserPreferenceIntegerValue(305, preferenceValue1);
            ((SolidWorks.Interop.sldworks.ISldWorks)GetSolidWorksApp()).SetUserPreferenceIntegerValue(99, preferenceValue2);
            ((SolidWorks.Interop.sldworks.ISldWorks)GetSolidWorksApp()).SetUserPreferenceIntegerValue(209, preferenceValue3);
        }

		/// <summary>
		/// Reports whether the image at imagePath has too little near-white border. It returns true
		/// when the left margin is under 15 pixels, the top margin under 10 or the bottom margin
		/// under 10, and false only when all three reach their limits. The top and left scans treat
		/// a pixel as content when any channel is below 245, while the bottom scan uses a darker
		/// test, R+G+B below 290. An image with no content leaves every margin at 0 and returns
		/// true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool HasSmallMargins(string imagePath)
		{
            // The Bitmap constructor throws if the file is missing or is not a readable image, and
            // the file stays open until DisposeImage runs below.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(imagePath);
            int left = 0;
            int top = 0;
            int bottom = 0;
            bool topFound = false, leftFound = false;

            // Top margin scan: if row 12 holds the first pixel with any channel under 245, top
            // becomes 12. The image size is read again through the wrappers on every loop test.
            for (int y = 0; y < GetImageHeight(bitmap); y++)
            {
                for (int x = 0; x < GetImageWidth(bitmap); x++)
                {
                    System.Drawing.Color pixel = GetPixelColor(bitmap, x, y);
                    if (pixel.R < 245 || pixel.G < 245 || pixel.B < 245)
                    {
                        top = y;
                        topFound = true;
                        break;
                    }
                }
                // The outer loop stops at the first row with content, row 0 included. The inner
                // break leaves just the pixel loop.
                if (topFound)
                {
                    break;
                }
            }

            // Bottom margin scan: walks rows upward from the last row and stops at the first row
            // with a pixel whose channel sum is under 290. In a 600-row image whose lowest such
            // pixel sits on row 585, bottom becomes 600 - 585 = 15; a hit on the last row, 599,
            // gives 1.
            for (int y = GetImageHeight(bitmap) - 1; y >= 0; y--)
            {
                for (int x = 0; x < GetImageWidth(bitmap); x++)
                {
                    System.Drawing.Color pixel = GetPixelColor(bitmap, x, y);
                    if (pixel.R + pixel.G + pixel.B < 290)
                    {
                        bottom = y;
                        break;
                    }
                }
                // bottom also serves as the found flag, so it is turned from a row index into a
                // distance only on the pass that found content.
                if (bottom > 0)
                {
                    bottom = GetImageHeight(bitmap) - bottom;
                    break;
                }
            }

            // Left margin scan: walks columns from left to right, each column from top to bottom,
            // with the same channel-under-245 test as the top scan. On a blank image each of the
            // three scans reads every pixel through GetPixel, which is slow on large images.
            for (int x = 0; x < GetImageWidth(bitmap); x++)
            {
                for (int y = 0; y < GetImageHeight(bitmap); y++)
                {
                    System.Drawing.Color pixel = GetPixelColor(bitmap, x, y);
                    if (pixel.R < 245 || pixel.G < 245 || pixel.B < 245)
                    {
                        left = x;
                        leftFound = true;
                        break;
                    }
                }
                // Stops at the first column with content, the same way the top scan stops on top.
                if (leftFound)
                {
                    break;
                }
            }

            // The bitmap is released before the margins are compared, since the comparison needs
            // only the three ints.
            DisposeImage(bitmap);
            // Example for a 600-pixel-high image: left 20, top 12 and bottom 20 give 20 >= 10, so
            // the method returns false.
            if (left >= 15 && top >= 10 && bottom >= 10)
            {
                return false;
            }
            // Reached when any margin falls short: for example, left 14 with top and bottom both
            // at 40 still returns true.
            return true;
        }

		/// <summary>
		/// Standard dispose pattern: components is disposed only on an explicit Dispose, not from a
		/// finalizer, and only when it is set. The base Form dispose always runs afterwards.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Type initializer: runs EmbeddedResourceLoader.EnsureInitialized once, before the first
		/// MainForm is created or any static helper here is called, so that setup precedes the
		/// instance constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static MainForm()
		{
			InitializeLibrary();
		}
		/// <summary>
		/// Called first in the instance constructor; its body is the single call to
		/// Bootstrap2.Loader2.DoNothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeAddin()
		{
			Bootstrap2.Loader2.DoNothing();
		}
		/// <summary>
		/// Looks up a display string by integer id in StringResources.StringTable; the constructor
		/// calls it once per string field.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStoredValue(int id) {
			return StringResources.StringTable.GetString(id);
		}

		/// <summary>
		/// The flag getters that follow each call into UserDataStore again every time they run.
		/// Because the constructor makes two passes, each flag is read twice.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsAutoAddEnabled()
		{
			return AppStorage.UserDataStore.GetFlag4();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsAutoSaveEnabled()
		{
			return AppStorage.UserDataStore.GetFlag5();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsAfterUpdateSet()
		{
			return AppStorage.UserDataStore.bAfterUpdate;
		}
		/// <summary>
		/// Returns whatever UserDataStore.ResolveSecret yields; the constructor keeps the result in
		/// currentSelection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCurrentSelection()
		{
			return AppStorage.UserDataStore.ResolveSecret();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsPreviewEnabled()
		{
			return AppStorage.UserDataStore.ReadBoolValue();
		}

		/// <summary>
		/// Returns the UserDataStore members bAutoAddAuthorPPTName and bAutoAddAuthorPPTValue as
		/// object, and the constructor stores them unchanged in authorPptName and authorPptValue.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorPptName()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTName;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorPptValue()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsTitleShown()
		{
			return AppStorage.UserDataStore.GetFlag0();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsSubtitleShown()
		{
			return AppStorage.UserDataStore.GetFlag1();
		}
		/// <summary>
		/// The value comes from UserDataStore.IsStrictModeEnabled; the constructor keeps it as
		/// logoShown and, as text, in logoText.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsLogoShown()
		{
			return AppStorage.UserDataStore.IsStrictModeEnabled();
		}
		/// <summary>
		/// The value comes from UserDataStore.IsPreviewEnabled, while IsPreviewEnabled on this form
		/// reads UserDataStore.ReadBoolValue; these are two separate reads.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsFooterShown()
		{
			return AppStorage.UserDataStore.IsPreviewEnabled();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsNotesShown()
		{
			return AppStorage.UserDataStore.GetFlag2();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsExportEnabled()
		{
			return AppStorage.UserDataStore.GetFlag8();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsAutoPrintEnabled()
		{
			return AppStorage.UserDataStore.GetFlag3();
		}
		/// <summary>
		/// Passes through ToolbarForm.GetStartupValue; the constructor turns the result into
		/// startupCountText.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetStartupCount()
		{
			return SwToolbarApp.ToolbarForm.GetStartupValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}
		/// <summary>
		/// Returns the int from SettingsManager.IndexOfKey for the given controls and key;
		/// InitializePresenter discards it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AssignValue(object controls, object key)
		{
			return SettingsPersistence.SettingsManager.IndexOfKey(controls, key);
		}

		/// <summary>
		/// FindForm walks up the parent chain to the first Form. Called on a Form it returns that
		/// form itself, and on a control that sits on no form it returns null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object control)
		{
			return ((System.Windows.Forms.Control)control).FindForm();
		}

		/// <summary>
		/// Setting Parent removes the control from its current parent's Controls and adds it to the
		/// new parent's Controls; both arguments must be Controls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlParent(object control, object parent)
		{
			((System.Windows.Forms.Control)control).Parent = (System.Windows.Forms.Control)parent;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object control, bool visible)
		{
			((System.Windows.Forms.Control)control).Visible = visible;
		}

		/// <summary>
		/// Returns SettingsManager.MatchesControlText for the controls and key; the closing handler
		/// ignores the result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool HasSameControls(object controls, object key)
		{
			return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((System.Windows.Forms.Control)control).Text;
		}
		/// <summary>
		/// Checked is true for both CheckState.Checked and CheckState.Indeterminate, so this cannot
		/// tell the two apart.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((System.Windows.Forms.CheckBox) checkBox).Checked;
		}

		/// <summary>
		/// Forwards value to DiagnosticLogger.Report; nothing in this method releases a COM
		/// reference.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ReleaseComObject(object value)
		{
			DiagnosticsLogging.DiagnosticLogger.Report(value);
		}

		/// <summary>
		/// Each call asks SolidWorksLauncher.GetApplication again; ApplyUserPreferences calls it
		/// once per preference write.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSolidWorksApp()
		{
			return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
		}
		/// <summary>
		/// Settings.Default is the shared application settings instance that the two Temp146568
		/// helpers read and write.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSettingsDefault()
		{
			return swtoolbar.Properties.Settings.Default;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetTempSetting(object settings)
		{
			return ((swtoolbar.Properties.Settings)settings).Temp146568;
		}
		/// <summary>
		/// Changes Temp146568 only in memory; SaveSettings, through SettingsBase.Save, must be
		/// called to persist the new value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTempSetting(object settings, int value)
		{
			((swtoolbar.Properties.Settings)settings).Temp146568 = value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SaveSettings(object settings)
		{
			((System.Configuration.SettingsBase) settings).Save();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool enabled)
		{
			((System.Windows.Forms.Control) control).Enabled = enabled;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RefreshDocument(object exporter)
		{
			((DrawingDocs.SlideExporter)exporter).BuildColumns();
		}
		/// <summary>
		/// Casts all five arguments before handing them to ToolbarForm.ConfigureButton. predicate
		/// and handler must already be MenuItemPredicate and ActionHandler delegates, because a
		/// cast does not convert one delegate type into another; any mismatch throws
		/// InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ConfigureTaskPane(object form, object exporter, object button, object predicate, object handler)
		{
			((SwToolbarForms.ToolbarForm)form).ConfigureButton(
				(DrawingDocs.SlideExporter)exporter, (System.Windows.Forms.Button)button,
				(SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate,
				(SwToolbarForms.ToolbarForm.ActionHandler)handler);
		}
		/// <summary>
		/// Each exporter helper casts text to string and calls one SlideExporter method; this one
		/// calls AppendRow.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDocumentTitle(object exporter, object text)
		{
			((DrawingDocs.SlideExporter)exporter).AppendRow((string)text);
		}
		/// <summary>
		/// Calls SlideExporter.WriteNotesEntry with the text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDocumentPath(object exporter, object text)
		{
			((DrawingDocs.SlideExporter)exporter).WriteNotesEntry((string)text);
		}
		/// <summary>
		/// The result comes from UpdateScheduler.ShouldContinuePolling.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsLicenseValid()
		{
			return Automation.UpdateScheduler.ShouldContinuePolling();
		}
		/// <summary>
		/// Both zoom helpers cast model to IModelDoc2 and act on that model's view; an object of
		/// another type fails the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ZoomToFit(object model)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2) model).ViewZoomtofit2();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPresentationObject(object value)
		{
			return FileTools.FileHelper.ParseDirectorySpec(value);
		}


		/// <summary>
		/// The + operator treats a null string as empty, so "a", null, "b", "c" gives "abc"; a
		/// non-string argument fails the cast instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return ((string) first) + ((string) second) + ((string) third) + ((string)fourth);
		}

		/// <summary>
		/// The result comes from FileHelper.IsLongerThanTwoChars for value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty(object value)
		{
			return FileTools.FileHelper.IsLongerThanTwoChars(value);
		}
		/// <summary>
		/// Forwards model, option and count to BoxBuilder.GetModelBox and returns its result as
		/// object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object InvokeComMember(object model, short option, int count)
		{
			return Geometry.BoundingBoxes.BoxBuilder.GetModelBox(model, option, count);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDocumentTag(object exporter, object text)
		{
			((DrawingDocs.SlideExporter)exporter).WriteRowEntry((string)text);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDocumentNote(object exporter, object text)
		{
			((DrawingDocs.SlideExporter)exporter).WriteCellEntry((string)text);
		}


		/// <summary>
		/// string.Concat treats null elements as empty but throws ArgumentNullException for a null
		/// array. parts must be a string[], because an object[] fails the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object parts)
		{
			return string.Concat((string[])parts);
		}
		/// <summary>
		/// File.Exists returns false rather than throwing for null, empty or invalid paths, and for
		/// files the caller lacks permission to see.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}
		/// <summary>
		/// File.Delete does not throw when the file is absent. It does throw when the directory is
		/// missing or the file is in use, as after LoadImageFromFile until that image is disposed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object path)
		{
			System.IO.File.Delete((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ZoomIn(object model)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2) model).ViewZoomin();
		}


		/// <summary>
		/// This File.Move overload throws IOException if destination already exists, so a caller
		/// that wants to replace a file must delete it first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void MoveFile(object source, object destination)
				{
					System.IO.File.Move((string)source, (string)destination);
				}


		/// <summary>
		/// Only the message text is kept; the exception's type and stack trace are dropped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((System.Exception)exception).Message;
		}


		/// <summary>
		/// Concatenates two strings, with a null argument counting as empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatTwo(object first, object second)
		{
			return string.Concat((string)first, ((string)second));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDocumentCaption(object exporter, object text)
		{
			((DrawingDocs.SlideExporter)exporter).WriteNotesLine((string)text);
		}

		/// <summary>
		/// Passes the page number to SlideExporter.WritePageNumber.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDocumentLevel(object exporter, int pageNumber)
		{
			((DrawingDocs.SlideExporter)exporter).WritePageNumber(pageNumber);
		}
		/// <summary>
		/// Row access helpers: the DataRowCollection indexer throws IndexOutOfRangeException for an
		/// index outside 0 to Count - 1, and DataRow column indexes behave the same way.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDataRows(object table)
		{
			return ((System.Data.DataTable)table).Rows;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDataRow(object rows, int index)
		{
			return ((System.Data.DataRowCollection)rows)[index];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRowValue(object row, int index)
		{
			return ((System.Data.DataRow)row)[index];
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ToDouble(object value)
		{
			return (double)System.Convert.ToDouble(value);
		}
		/// <summary>
		/// InternalDataCollectionBase is the base class of DataRowCollection and
		/// DataColumnCollection, so this helper counts either.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetCollectionCount(object collection)
		{
			return ((System.Data.InternalDataCollectionBase)collection).Count;
		}
		/// <summary>
		/// A null string throws NullReferenceException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetImageWidth(object image)
		{
			return ((System.Drawing.Image) image).Width;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetImageHeight(object image)
		{
			return ((System.Drawing.Image) image).Height;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double IntToDouble(int value)
		{
			return (double)System.Convert.ToDouble(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ParseDouble(object text)
		{
			return (double)System.Convert.ToDouble((string) text);
		}

		/// <summary>
		/// Graphics.FromImage throws for images with an indexed pixel format; the Graphics it
		/// returns must be released with DisposeGraphics.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetGraphicsFromImage(object image)
		{
			return System.Drawing.Graphics.FromImage((System.Drawing.Image)image);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetWhiteColor()
		{
			return System.Drawing.Color.White;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearGraphics(object graphics, System.Drawing.Color color)
		{
			((System.Drawing.Graphics)graphics).Clear(color);
		}

		/// <summary>
		/// Convert.ToInt32 rounds to the nearest int, with ties going to the even value: 2.5 gives
		/// 2 and 3.5 gives 4. A value outside the int range throws OverflowException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int DoubleToInt(double value)
		{
			return System.Convert.ToInt32(value);
		}

		/// <summary>
		/// Image.FromFile keeps the file locked until the image is disposed, so deleting, moving or
		/// saving over that path fails until DisposeImage runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object LoadImageFromFile(object path)
		{
			return System.Drawing.Image.FromFile((string)path);
		}

		/// <summary>
		/// Copies the source rectangle of image, measured in unit, into the destination rectangle,
		/// scaling it to fit.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DrawImagePart(object graphics, object image, System.Drawing.Rectangle destination,
			System.Drawing.Rectangle source, System.Drawing.GraphicsUnit unit)
		{
			((System.Drawing.Graphics) graphics).DrawImage((System.Drawing.Image) image, destination, source, unit);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeImage(object image)
		{
			((System.Drawing.Image) image).Dispose();
		}
		/// <summary>
		/// With only a path, Save writes in the image's own format and falls back to PNG when no
		/// encoder exists for that format.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SaveImage(object image, object path)
		{
			((System.Drawing.Image) image).Save((string)path);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeGraphics(object graphics)
		{
			((System.Drawing.Graphics) graphics).Dispose();
		}
		/// <summary>
		/// string.Concat(object, object, object) calls ToString on each argument and treats null as
		/// empty, so 1, null, "x" gives "1x".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object first, object second, object third)
		{
			return string.Concat(first, second, third);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRowValue(object row, int index, object value)
		{
			((System.Data.DataRow)row)[index] = value;
		}
		/// <summary>
		/// Bitmap.GetPixel throws ArgumentOutOfRangeException for a point outside the image;
		/// HasSmallMargins keeps x and y within the width and height.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetPixelColor(object bitmap, int x, int y)
		{
			return ((System.Drawing.Bitmap) bitmap).GetPixel(x, y);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object value)
		{
			((System.IDisposable) value).Dispose();
		}

		/// <summary>
		/// SuspendLayout calls nest, so each call, through either suspend helper, needs a matching
		/// ResumeControlLayout or ResumeLayoutWithFlag before layout runs again for that control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((System.Windows.Forms.Control) control).SuspendLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendPanelLayout(object control)
		{
			((System.Windows.Forms.Control) control).SuspendLayout();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAnchor(object control, System.Windows.Forms.AnchorStyles anchor)
		{
			((System.Windows.Forms.Control) control).Anchor = anchor;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object control, System.Drawing.Color color)
		{
			((System.Windows.Forms.Control) control).BackColor = color;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonFlatStyle(object button, System.Windows.Forms.FlatStyle style)
		{
			((System.Windows.Forms.ButtonBase)button).FlatStyle = style;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object control, object font)
		{
			((System.Windows.Forms.Control) control).Font = (System.Drawing.Font) font;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object button, System.Drawing.ContentAlignment alignment)
		{
			((System.Windows.Forms.ButtonBase)button).ImageAlign = alignment;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, System.Drawing.Point location)
		{
			((System.Windows.Forms.Control) control).Location = (location);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((System.Windows.Forms.Control) control).Name = (string) name;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, System.Drawing.Size size)
		{
			((System.Windows.Forms.Control) control).Size = (size);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int index)
		{
			((System.Windows.Forms.Control) control).TabIndex = index;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((System.Windows.Forms.Control) control).Text = (string) text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonVisualStyle(object button, bool value)
		{
			((System.Windows.Forms.ButtonBase) button).UseVisualStyleBackColor = value;
		}
		/// <summary>
		/// Adds to the Click event; calling it twice with the same handler makes that handler run
		/// twice per click.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((System.Windows.Forms.Control) control).Click += (System.EventHandler) handler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControlCollection(object control)
		{
			return ((System.Windows.Forms.Control) control).Controls;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControlToCollection(object collection, object control)
		{
			((System.Windows.Forms.Control.ControlCollection) collection).Add((System.Windows.Forms.Control) control);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlDock(object control, System.Windows.Forms.DockStyle dock)
		{
			((System.Windows.Forms.Control) control).Dock = (dock);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object control, bool autoSize)
		{
			((System.Windows.Forms.Control) control).AutoSize = (autoSize);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object checkBox, bool value)
		{
			((System.Windows.Forms.CheckBox) checkBox).Checked = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object checkBox, System.Windows.Forms.CheckState state)
		{
			((System.Windows.Forms.CheckBox) checkBox).CheckState = (state);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetComboDropDownHeight(object comboBox, int height)
		{
			((System.Windows.Forms.ComboBox) comboBox).DropDownHeight = (height);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetComboDropDownWidth(object comboBox, int width)
		{
			((System.Windows.Forms.ComboBox) comboBox).DropDownWidth = (width);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetListFormatting(object listControl, bool enabled)
		{
			((System.Windows.Forms.ListControl) listControl).FormattingEnabled = (enabled);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetComboIntegralHeight(object comboBox, bool value)
		{
			((System.Windows.Forms.ComboBox) comboBox).IntegralHeight = (value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetComboItemHeight(object comboBox, int height)
		{
			((System.Windows.Forms.ComboBox) comboBox).ItemHeight = (height);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object comboBox)
		{
			return ((System.Windows.Forms.ComboBox) comboBox).Items;
		}
		/// <summary>
		/// AddRange needs an object[]; a string[] also passes the cast through array covariance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddComboItems(object items, object values)
		{
			((System.Windows.Forms.ComboBox.ObjectCollection) items).AddRange((object[]) values);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAllowDrop(object control, bool allowDrop)
		{
			((System.Windows.Forms.Control) control).AllowDrop = (allowDrop);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetScaleDimensions(object container, System.Drawing.SizeF dimensions)
		{
			((System.Windows.Forms.ContainerControl) container).AutoScaleDimensions = (dimensions);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, System.Windows.Forms.AutoScaleMode mode)
		{
			((System.Windows.Forms.ContainerControl) container).AutoScaleMode = (mode);
		}
		/// <summary>
		/// ClientSize excludes the title bar and borders, so the outer form ends up larger than
		/// size.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object form, System.Drawing.Size size)
		{
			((System.Windows.Forms.Form) form).ClientSize = (size);
		}

		/// <summary>
		/// Returns the same Controls collection as GetControlCollection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object control) {
			return ((System.Windows.Forms.Control) control).Controls;
		}

		/// <summary>
		/// With KeyPreview set to true, the form receives key events before the focused control
		/// does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormKeyPreview(object form, bool keyPreview)
		{
			((System.Windows.Forms.Form) form).KeyPreview = (keyPreview);

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNamedControl(object control, object name)
		{
			((System.Windows.Forms.Control) control).Name = (string) name;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormShowIcon(object form, bool showIcon)
		{
			((System.Windows.Forms.Form) form).ShowIcon = (showIcon);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormStartPosition(object form, System.Windows.Forms.FormStartPosition position)
		{
			((System.Windows.Forms.Form)form).StartPosition = position;
		}
		/// <summary>
		/// MainForm_FormClosing matches FormClosingEventHandler and InitializePresenter matches
		/// EventHandler, so each fits its matching subscription helper here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object form, object handler)
		{
			((System.Windows.Forms.Form) form).FormClosing += (System.Windows.Forms.FormClosingEventHandler) handler;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddFormLoadHandler(object form, object handler)
		{
			((System.Windows.Forms.Form) form).Load += (System.EventHandler) handler;
		}

		/// <summary>
		/// ResumeLayout(true) runs any pending layout at once; false only lifts the suspension and
		/// leaves layout to the next trigger.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((System.Windows.Forms.Control) control).ResumeLayout(performLayout);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((System.Windows.Forms.Control) control).PerformLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutWithFlag(object control, bool performLayout)
		{
			((System.Windows.Forms.Control) control).ResumeLayout(performLayout);
		}
		/// <summary>
		/// Called from the type initializer, so it runs before the first instance is built.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeLibrary()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

	}
}
