/*
 * Keeps a ListBox of file paths that grows by dragging files or folders onto it and shrinks with
 * the Delete key. Each path passes a two-part filter: it must contain one resource string and end
 * in an extension equal to another. On Load, the list is filled through SettingsManager, and a
 * toolbar form is created and placed in panel1. On FormClosing, the list is handed back to
 * SettingsManager under the same key. A static constructor prepares the embedded resources before
 * any instance field asks StringTable for its text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.IO;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using Microsoft.VisualBasic;
namespace DocumentTools
{
    internal partial class MainForm : Form
    {
        //变量定义区
        private string resourceText1 = StringResources.StringTable.GetString(127824);
        /// <summary>
        /// Each resource text is looked up once per form instance, while the fields are
        /// initialized, and is kept for the life of the form.
        /// </summary>
        private string resourceText2 = StringResources.StringTable.GetString(127940);
        private string resourceText3 = StringResources.StringTable.GetString(128288);
        private string resourceText4 = StringResources.StringTable.GetString(128508);
        private string resourceText5 = StringResources.StringTable.GetString(128536);
        private string resourceText6 = StringResources.StringTable.GetString(128564);
        private string resourceText7 = StringResources.StringTable.GetString(103354);
        internal object sharedDocument;
        private string resourceText8 = StringResources.StringTable.GetString(37412);
        private string resourceText9 = StringResources.StringTable.GetString(128592);
        private string resourceText10 = StringResources.StringTable.GetString(128644);
        private string resourceText11 = StringResources.StringTable.GetString(128800);
        private string resourceText12 = StringResources.StringTable.GetString(128852);
        private string resourceText13 = StringResources.StringTable.GetString(128880);
        private string resourceText14 = StringResources.StringTable.GetString(128908);
        private string resourceText15 = StringResources.StringTable.GetString(128936);
        private string resourceText16 = StringResources.StringTable.GetString(128964);
        private string resourceText17 = StringResources.StringTable.GetString(14110);
        private string listSettingsKey = StringResources.StringTable.GetString(129056);
        /// <summary>
        /// This is passed to the toolbar as the string "123".
        /// </summary>
        private int toolbarId = 123;
        private SwToolbarForms.ToolbarForm toolbar;
        private string resourceText18 = StringResources.StringTable.GetString(23522);
        private string resourceText19 = StringResources.StringTable.GetString(23536);
        private string resourceText20 = StringResources.StringTable.GetString(23550);
        private string resourceText21 = StringResources.StringTable.GetString(23564);
        private string resourceText22 = StringResources.StringTable.GetString(23578);
        private string resourceText23 = StringResources.StringTable.GetString(23592);
        private string resourceText24 = StringResources.StringTable.GetString(23606);
        private string resourceText25 = StringResources.StringTable.GetString(23620);
        /// <summary>
        /// The Text fields and the bool fields further down read the same store getters. Each value
        /// is a snapshot taken when the form is constructed, so later changes in the store do not
        /// reach these fields.
        /// </summary>
        private string flag4Text = AppStorage.UserDataStore.GetFlag4().ToString();
        private string flag5Text = AppStorage.UserDataStore.GetFlag5().ToString();
        private string afterUpdateText = AppStorage.UserDataStore.bAfterUpdate.ToString();
        private object secretValue = AppStorage.UserDataStore.ResolveSecret();
        private string boolValueText = AppStorage.UserDataStore.ReadBoolValue().ToString();
        private object autoAddAuthorName = AppStorage.UserDataStore.bAutoAddAuthorPPTName;
        private object autoAddAuthorValue = AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
        private string flag0Text = AppStorage.UserDataStore.GetFlag0().ToString();
        private string flag1Text = AppStorage.UserDataStore.GetFlag1().ToString();
        private string strictModeText = AppStorage.UserDataStore.IsStrictModeEnabled().ToString();
        private string previewEnabledText = AppStorage.UserDataStore.IsPreviewEnabled().ToString();
        private bool flag4 = AppStorage.UserDataStore.GetFlag4();
        private bool flag5 = AppStorage.UserDataStore.GetFlag5();
        private bool afterUpdate = AppStorage.UserDataStore.bAfterUpdate;
        private bool flag2 = AppStorage.UserDataStore.GetFlag2();
        private bool boolValue = AppStorage.UserDataStore.ReadBoolValue();
        private bool flag8 = AppStorage.UserDataStore.GetFlag8();
        private bool flag3 = AppStorage.UserDataStore.GetFlag3();
        private bool flag0 = AppStorage.UserDataStore.GetFlag0();
        private bool flag1 = AppStorage.UserDataStore.GetFlag1();
        private bool strictMode = AppStorage.UserDataStore.IsStrictModeEnabled();
        private bool previewEnabled = AppStorage.UserDataStore.IsPreviewEnabled();
        private object resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
        private object emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
        private string scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
        private string startupValueText = SwToolbarApp.ToolbarForm.GetStartupValue().ToString();
        private int intSetting1 = 10;
        private int intSetting2 = 20;
        private int intSetting3 = 11;
        private int intSetting4 = 12;
        private int intSetting5 = 13;
        private int intSetting6 = 20;
        private int intSetting7 = 30;
        private int intSetting8 = 31;
        private int intSetting9 = 50;
        private int intSetting10 = 60;
        private int intSetting11 = 70;
        internal string emptyText = "";
        internal string placeholderText = "";
        internal string resetText = "";

        /// <summary>
        /// All field initializers, including the store reads and string lookups, run before
        /// InitializeComponent, so no control exists while they run.
        /// </summary>
        internal MainForm()
        {//构造函数
            InitializeComponent();
        }
        #region
        
        /// <summary>
        /// This runs as the form's Load handler. Items come in under listSettingsKey, the same key
        /// convertTextToExcel_FormClosing uses, so the two calls must keep one key for the list to
        /// round-trip.
        /// </summary>
        internal void OnBrowseClicked(object sender, EventArgs e)
        {
            SettingsPersistence.SettingsManager.RefreshListBoxItems(lsDwgPath, listSettingsKey, true);
            // The toolbar is built only after InitializeComponent has created panel1. The next
            // line can then reparent its PresentationHost into that anchored panel, so it resizes
            // with the form.
            toolbar = new SwToolbarForms.ToolbarForm(toolbarId.ToString(), this.FindForm());
            toolbar.PresentationHost.Parent = panel1;
        }

        /// <summary>
        /// Hands the current list to SettingsManager on each close, so items added or removed in
        /// this session are what the next Load sees.
        /// </summary>
        private void convertTextToExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsPersistence.SettingsManager.BuildListBoxValue(lsDwgPath, listSettingsKey);
        }
        #endregion
        private void RemoveSelectedItems(object sender, EventArgs e)
        {
            // Removes every selected item from the ListBox
            int intNumOfItemsToRemove = lsDwgPath.SelectedItems.Count;
            int I;

            // The loop counts down because each Remove shrinks SelectedItems. With three selected,
            // it takes index 2, then 1, then 0, and each index is still valid when it is used.
            for (I = intNumOfItemsToRemove; I > 0; I--)
            {
               
                object section = lsDwgPath.SelectedItems[I - 1];
                {
                    lsDwgPath.Items.Remove(section);
                }
            }

            // end of procedure
        }

        /// <summary>
        /// This is wired to the ListBox, so it fires only while the list has focus. Null sender and
        /// args are passed because RemoveSelectedItems does not read them.
        /// </summary>
        private void Lsdwgpath_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                RemoveSelectedItems(null, null);
            }
        }

        private void listBox1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-drop data gets an effect. For anything else, e.Effect is left at its
            // default of None, and the ListBox refuses the drop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
                // The hand cursor set here is put back to Default at the start of
                // listBox1_DragDrop.
                this.Cursor = Cursors.Hand;
            }
        }
        //文件承载area拖拽进入后显示
        private void listBox1_DragDrop(object sender, DragEventArgs e)
        {
            this.Cursor = Cursors.Default;
            // FileDrop data is a string array of full paths, and it can mix files and folders.
            string[] strDroppedItem = (string[])e.Data.GetData(DataFormats.FileDrop);
            string varItem;
            int intNoOfItems;
            int I;
            if (strDroppedItem.Length > 0)
            {
                intNoOfItems = strDroppedItem.Length;
                for (I = 0; I < intNoOfItems; I++)
                {
                    varItem = strDroppedItem[I];
                    // The file test comes first. A path that is neither an existing file nor an
                    // existing directory is skipped without notice.
                    if (File.Exists(varItem))
                    {
                        AddFile(varItem);
                    }
                    else
                    {
                        if (Directory.Exists(varItem))
                        {
                            DirectoryInfo thisFolder = new DirectoryInfo(varItem);
                            // GetFiles with a pattern searches only the folder itself, not its
                            // subfolders. Every match still goes through AddFile, so the same
                            // filter applies as for a single dropped file.
                            FileInfo[] thisFileList = thisFolder.GetFiles(StringResources.StringTable.GetString(129104));
                            int j;
                            for (j = 0; j < thisFileList.Length; j++)
                            {
                                FileInfo file = thisFileList[j];
                                AddFile(file.FullName);
                            }
                        }
                    }
                }
                // end loop
            }
            // end of procedure
        }
        //文件承载area首先判断是否为文件，其次判断类型符合后添加到列表
        private void AddFile(string path)
        {
            // A path missing the required substring is rejected before the extension is looked at.
            // The dot test also keeps LastIndexOf from returning -1 to the Substring call below.
            if (path.IndexOf(StringResources.StringTable.GetString(25578)) == -1 || path.LastIndexOf('.') == -1)
            {
                return;
            }
            // A path with no '.' was dropped above. A dot in a folder name with none in the file
            // name yields the tail after that dot, which then fails the comparison. For
            // "C:\a\part.SLDDRW", the tail is ".SLDDRW", lowercased to ".slddrw" before it is
            // compared.
            if (path.Substring(path.LastIndexOf('.')).ToLower() != StringResources.StringTable.GetString(129086))
            {
                return;
            }
            // No duplicate check is made, so dropping the same file twice lists it twice.
            lsDwgPath.Items.Add(path);
        }

        // The designer wires these two buttons; no code of theirs is left in the form.
        private void btn_DWGTemplate_Click(object sender, EventArgs e)
        {
        }

        private void btn_ReFind_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The runtime runs a static constructor before the first instance is created. That puts
        /// EnsureInitialized ahead of every StringTable lookup in the field initializers above.
        /// </summary>
        static MainForm()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
