/*
 * Hosts a toolbar form's presentation panel inside a WinForms window, and passes a fixed set of
 * three option controls, with a settings key from a string table, to a settings helper when the
 * window loads and again when it closes. All fields are filled at construction from string-table
 * lookups, stored user flags and toolbar values. Several flags are kept both as a bool and as
 * text. Loading builds the toolbar form with the kind value and this window as owner, then moves
 * its presentation host into the host panel.
 */
namespace AuthorPptTools
{
    using System;
	using System.Collections.Generic;
    using System.Windows.Forms;

    //Inheriting from Windows.Forms
    internal partial class MainForm: Form
	{
		/// <summary>
		/// Field initializers like these run when the form is constructed, before the constructor
		/// body calls InitializeComponent, so each lookup and store read happens once per instance
		/// and is not refreshed later.
		/// </summary>
		private object resourceText1 = StringResources.StringTable.GetString (162310);
		private object resourceText2 = StringResources.StringTable.GetString (387658);
		private object resourceText3 = StringResources.StringTable.GetString (387726);
		private object resourceText4 = StringResources.StringTable.GetString (387818);
		private object resourceText5 = StringResources.StringTable.GetString (388126);
		private object components;
		private object component1;
		private object optionControl1;
		private object component2;
		private object hostPanel;
		private object optionControl2;
		private object optionControl3;
		private object component3;
		private object resourceText6 = StringResources.StringTable.GetString (388178);
		private object resourceText7 = StringResources.StringTable.GetString (37532);
		private object resourceText8 = StringResources.StringTable.GetString (388230);
		private object resourceText9 = StringResources.StringTable.GetString (388346);
		private object resourceText10 = StringResources.StringTable.GetString (388398);
		private bool isLoading;
		private object settingsKey = StringResources.StringTable.GetString (388450);
		private object toolbarForm;
		/// <summary>
		/// Passed to the toolbar form as text, so the default kind arrives as "3".
		/// </summary>
		private int toolbarKind = 3;
		private object component4;
		private object resourceText11 = StringResources.StringTable.GetString (23522);
		private object resourceText12 = StringResources.StringTable.GetString (23536);
		private object resourceText13 = StringResources.StringTable.GetString (23550);
		private object resourceText14 = StringResources.StringTable.GetString (23564);
		private object resourceText15 = StringResources.StringTable.GetString (23578);
		private object resourceText16 = StringResources.StringTable.GetString (23592);
		private object resourceText17 = StringResources.StringTable.GetString (23606);
		private object resourceText18 = StringResources.StringTable.GetString (23620);
		/// <summary>
		/// These flags are read twice, once turned to text here and once kept as a bool further
		/// down; each copy reflects the store only at construction time.
		/// </summary>
		private object presentationOpenText = AppStorage.UserDataStore.GetFlag4 ().ToString ();
		private object authorAutoAddText = AppStorage.UserDataStore.GetFlag5 ().ToString ();
		private object autoUpdateText = AppStorage.UserDataStore.bAfterUpdate.ToString ();
		private object authorSetting = AppStorage.UserDataStore.ResolveSecret ();
		private object authorNameSetText = AppStorage.UserDataStore.ReadBoolValue ().ToString ();
		private object authorPptName = AppStorage.UserDataStore.bAutoAddAuthorPPTName;
		private object authorPptValue = AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
		private object slideNumberShownText = AppStorage.UserDataStore.GetFlag0 ().ToString ();
		private object footerShownText = AppStorage.UserDataStore.GetFlag1 ().ToString ();
		private object dateShownText = AppStorage.UserDataStore.IsStrictModeEnabled ().ToString ();
		private object headerShownText = AppStorage.UserDataStore.IsPreviewEnabled ().ToString ();
		private bool presentationOpen = AppStorage.UserDataStore.GetFlag4 ();
		private bool authorAutoAdd = AppStorage.UserDataStore.GetFlag5 ();
		private bool autoUpdate = AppStorage.UserDataStore.bAfterUpdate;
		private bool notesShown = AppStorage.UserDataStore.GetFlag2 ();
		private bool authorNameSet = AppStorage.UserDataStore.ReadBoolValue ();
		private bool titleShown = AppStorage.UserDataStore.GetFlag8 ();
		private bool authorPanelShown = AppStorage.UserDataStore.GetFlag3 ();
		private bool slideNumberShown = AppStorage.UserDataStore.GetFlag0 ();
		private bool footerShown = AppStorage.UserDataStore.GetFlag1 ();
		private bool dateShown = AppStorage.UserDataStore.IsStrictModeEnabled ();
		private bool headerShown = AppStorage.UserDataStore.IsPreviewEnabled ();
		private object resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
		private object emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
		private object scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString ();
		private object pptCountText = SwToolbarApp.ToolbarForm.GetStartupValue ().ToString ();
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
		private object component5;
		private List<string> valueList;
		private bool stateFlag;

		protected override void Dispose (bool c)
		{
			// Only the components container is released here, and only on an explicit dispose; the
			// base call runs in every case so the form's own resources are freed.
			if (c && components != null)
				((IDisposable)components).Dispose ();
			base.Dispose (c);
		}

		internal MainForm ()
		{
			InitializeComponent ();
		}

		private void MainForm_Load (object sender, System.EventArgs e)
		{
			// isLoading is true only across the load steps and is cleared once they finish.
			isLoading = true;
			SettingsPersistence.SettingsManager.IndexOfKey (SettingControls, settingsKey);
			// FindForm on a top-level form returns the form itself, so the toolbar form receives
			// this window; its presentation host is then re-parented into hostPanel so it shows
			// inside this form.
			toolbarForm = new SwToolbarForms.ToolbarForm (toolbarKind.ToString (), FindForm());
			((SwToolbarForms.ToolbarForm)toolbarForm).PresentationHost.Parent = (Control)hostPanel;
			isLoading = false;
		}

		private void MainForm_FormClosing (object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Receives the same control array and key as the load call, so both calls see the
			// controls in the same positions; it runs on every closing attempt, including one
			// another handler later cancels.
			SettingsPersistence.SettingsManager.MatchesControlText (SettingControls, settingsKey);
		}

		private System.Windows.Forms.Control[] SettingControls
		{
			get
			{
				// A new array is built on each read, in a fixed order that both settings calls
				// rely on; a field holding something other than a Control makes its cast throw,
				// and a null field gives a null entry.
				System.Windows.Forms.Control[] c = new System.Windows.Forms.Control[3];
				c [0] = (System.Windows.Forms.Control)optionControl1;
				c [1] = (System.Windows.Forms.Control)optionControl2;
				c [2] = (System.Windows.Forms.Control)optionControl3;
				return c;
			}
		}
    }
  }
