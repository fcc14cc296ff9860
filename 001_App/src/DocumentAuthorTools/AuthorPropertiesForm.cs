/*
 * Declares the form's disposal and the fields shared by its constructor, event handlers and static
 * helpers. Controls and most texts are held as object and cast by the helpers at each use;
 * SetControlText, for example, casts its first argument to Control. Dispose releases the
 * components container before the base form runs its own disposal.
 */
namespace DocumentAuthorTools {
  partial class AuthorPropertiesForm : System.Windows.Forms.Form {

    /// <summary>
    /// When c is true, disposes components through DisposeObject, provided it is not null.
    /// base.Dispose runs in both cases, so a call with false releases only what the base form
    /// handles.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Dispose(bool c) {
      if (c) {
        if (components != null) {
          DisposeObject(components);
        }
      }

      base.Dispose(c);
    }
    /// <summary>
    /// Localized texts assigned in the constructor, one resource id each. configKey48 to
    /// configKey58 are declared further down, next to the option keys.
    /// </summary>
    private object configKey01;
    private object configKey02;
    private object configKey03;
    private object configKey04;
    private object configKey05;
    private object configKey06;
    private object configKey07;
    private object configKey08;
    private object configKey09;
    private object configKey10;
    private object configKey11;
    private object configKey12;
    private object configKey13;
    private object configKey14;
    private object configKey15;
    private object configKey16;
    private object configKey17;
    private object configKey18;
    private object configKey19;
    private object configKey20;
    private object configKey21;
    private object configKey22;
    private object configKey23;
    private object configKey24;
    private object configKey25;
    private object configKey26;
    private object configKey27;
    private object configKey28;
    private object configKey29;
    private object configKey30;
    private object configKey31;
    private object configKey32;
    private object configKey33;
    private object configKey34;
    private object configKey35;
    private object configKey36;
    private object configKey37;
    private object configKey38;
    private object configKey39;
    private object configKey40;
    private object configKey41;
    private object configKey42;
    private object configKey43;
    private object configKey44;
    private object configKey45;
    private object configKey46;
    private object configKey47;
    /// <summary>
    /// components is disposed only when Dispose runs with true and it is not null.
    /// </summary>
    private object components;
    internal object sharedSetting;
    private object addButton;
    private object progressContainer;
    private object nameTextBox;
    private object control01;
    private object control02;
    /// <summary>
    /// saveLocationLink's Tag supplies the path that OnSaveLocationLinkClicked opens, and its
    /// context menu comes from a GridForm.
    /// </summary>
    private object saveLocationLink;
    private object control03;
    private object control04;
    private object optionCheckBox;
    private object control05;
    private object control06;
    private object control07;
    private object control08;
    private object modeRadio3;
    private object modeRadio1;
    private object modeRadio2;
    private object pathTextBox;
    private object resultLabel;
    private object optionControl;
    private object modeRadio4;
    private object control09;
    private object control10;
    private object control11;
    private object control12;
    private object control13;
    private object control14;
    private object control15;
    private object control16;
    private object control17;
    /// <summary>
    /// The three licensedControl fields, extraOptionControl and actionButton are the five controls
    /// that UpdateLicensedControls disables.
    /// </summary>
    private object licensedControl3;
    private object licensedControl2;
    private object licensedControl1;
    private object control18;
    private object control19;
    private object extraOptionControl;
    private object actionButton;
    private object control20;
    private object control21;
    private object extraControl;
    private object control22;
    private object control23;
    private object control24;
    private object control25;
    private object control26;
    private object control27;
    private object control28;
    private object configKey48;
    private object configKey49;
    private object configKey50;
    private object configKey51;
    private object configKey52;
    private object configKey53;
    private object configKey54;
    private object configKey55;
    private object configKey56;
    private object configKey57;
    private object configKey58;
    private object optionKey01;
    private object optionKey02;
    private object optionKey03;
    private object optionKey04;
    private object optionKey05;
    private object optionKey06;
    private object optionKey07;
    private object optionKey08;
    private object optionKey09;
    private object optionKey10;
    private object optionKey11;
    private object optionKey12;
    private object optionKey13;
    private object optionKey14;
    private object optionKey15;
    private object optionKey16;
    private object optionKey17;
    private object optionKey18;
    private object optionKey19;
    private object optionKey20;
    private object optionKey21;
    private object optionKey22;
    private object optionKey23;
    /// <summary>
    /// The single key used for loading, comparing and saving the option values and the window
    /// bounds.
    /// </summary>
    private object settingsSection;
    /// <summary>
    /// true only during option loading in the constructor and during setup in OnFormShown.
    /// </summary>
    private bool isInitializing;
    private int dialogKind;
    /// <summary>
    /// progressDialog is created in OnFormShown and slideExporter only in OnActionButtonClick, so
    /// each stays null until that method has run.
    /// </summary>
    private object progressDialog;
    private object slideExporter;
    private object labelText1;
    private object labelText2;
    private object labelText3;
    private object labelText4;
    private object labelText5;
    private object labelText6;
    private object labelText7;
    private object labelText8;
    private object documentOpenText;
    private object documentReadOnlyText;
    private object afterUpdateText;
    private object activeModel;
    private object autoAddEnabledText;
    private object autoAddAuthorName;
    private object autoAddAuthorValue;
    private object autoAddOnSaveText;
    private object documentDirtyText;
    private object pptTemplateText;
    private object selectionValidText;
    private bool documentOpen;
    private bool documentReadOnly;
    private bool afterUpdate;
    private bool featureTreeVisible;
    private bool autoAddEnabled;
    private bool previewEnabled;
    private bool overwriteAllowed;
    private bool autoAddOnSave;
    private bool documentDirty;
    private bool pptTemplate;
    private bool selectionValid;
    private object configPath;
    private object appPath;
    private object versionText;
    private object selectionCountText;
    private int layoutValue01;
    private int layoutValue02;
    private int layoutValue03;
    private int layoutValue04;
    private int layoutValue05;
    private int layoutValue06;
    private int layoutValue07;
    private int layoutValue08;
    private int layoutValue09;
    private int layoutValue10;
    private int layoutValue11;
    /// <summary>
    /// Holds 1, 2 or 3 according to the mode radios; it starts at 1.
    /// </summary>
    private int exportMode;
    /// <summary>
    /// Starts as "" and takes the first rooted path entered while mode 3 is checked, after which it
    /// stays fixed.
    /// </summary>
    private object currentPath;
    private bool optionChecked;
    private bool modeFourChecked;
    private object weldmentForm;
    private System.Collections.Generic.List<App.Records.RowRecord> rowRecords;
    /// <summary>
    /// folderSuffix and targetFolder start as "". folderSuffix changes on every mouse press on a
    /// folder link, and targetFolder changes when ResolveTargetFolder finds a match.
    /// </summary>
    private object folderSuffix;
    private object targetFolder;
  }
}
