/*
 * Static helpers for the options form, each taking loosely typed object arguments, casting them to
 * a concrete type and making one property access or call. The concrete types are WinForms controls
 * and dialogs, the application settings object, strings, file paths or SolidWorks interop objects.
 * Because every cast is explicit, passing the wrong type throws InvalidCastException at the call,
 * not later. The helpers keep no state of their own. Setting edits made through them stay in
 * memory until SaveSettings is called on the same settings object.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using swtoolbar.Properties;

namespace OptionsDialog
{
	internal partial class MainForm : Form
  {
    /// <summary>
    /// Casting to TextBoxBase lets this accept TextBox, MaskedTextBox and RichTextBox alike.
    /// </summary>
    internal static void SetTextBoxReadOnly(object target, bool value)
    {
			((TextBoxBase)target).ReadOnly = value;
    }

    internal static void SetControlAnchor(object target, AnchorStyles value)
    {
			((Control)target).Anchor = value;
    }

    internal static object GetDefaultResource()
    {
      // Whatever this returns is later passed to SetBackgroundImage, which casts it to Image, so
      // it must be an Image or null.
      return swtoolbar.Properties.Resources.GetDefaultImage();
    }

    /// <summary>
    /// A null value is a valid cast and clears the background image.
    /// </summary>
    internal static void SetBackgroundImage(object target, object value)
    {
			((Control)target).BackgroundImage = (Image)value;
    }

    internal static void SetBackgroundImageLayout(object target, ImageLayout value)
    {
			((Control)target).BackgroundImageLayout = value;
    }

    internal static void SetControlTag(object target, object value)
    {
			((Control)target).Tag = value;
    }

    internal static Color GetRedColor()
    {
      return Color.Red;
    }

    /// <summary>
    /// Height is in pixels of the open list.
    /// </summary>
    internal static void SetDropDownHeight(object target, int value)
    {
			((ComboBox)target).DropDownHeight = value;
    }

    internal static void SetDropDownWidth(object target, int value)
    {
			((ComboBox)target).DropDownWidth = value;
    }

    /// <summary>
    /// When true, the list height is trimmed to a whole number of items of ItemHeight.
    /// </summary>
    internal static void SetIntegralHeight(object target, bool value)
    {
			((ComboBox)target).IntegralHeight = value;
    }

    internal static void SetItemHeight(object target, int value)
    {
			((ComboBox)target).ItemHeight = value;
    }

    /// <summary>
    /// The handler must already be an EventHandler delegate; each call adds another subscription,
    /// so calling twice makes the handler run twice per change.
    /// </summary>
    internal static void AddCheckedChangedHandler(object target, object handler)
    {
			((CheckBox)target).CheckedChanged += (EventHandler)handler;
    }

    internal static void SetAutoScaleDimensions(object target, SizeF value)
    {
			((ContainerControl)target).AutoScaleDimensions = value;
    }

    internal static void SetAutoScaleMode(object target, AutoScaleMode value)
    {
			((ContainerControl)target).AutoScaleMode = value;
    }

    internal static void SetClientSize(object target, Size value)
    {
			((Form)target).ClientSize = value;
    }

    /// <summary>
    /// Returns the live ControlCollection as object, so callers must cast it back before adding
    /// children.
    /// </summary>
    internal static object GetControls2(object target)
    {
      return ((Control)target).Controls;
    }

    internal static void SetFormBorderStyle(object target, FormBorderStyle value)
    {
			((Form)target).FormBorderStyle = value;
    }

    internal static void SetMaximizeBox(object target, bool value)
    {
			((Form)target).MaximizeBox = value;
    }

    /// <summary>
    /// Only a string or null passes the cast.
    /// </summary>
    internal static void SetControlName(object target, object value)
    {
			((Control)target).Name = (string)value;
    }

    internal static void SetShowIcon(object target, bool value)
    {
			((Form)target).ShowIcon = value;
    }

    internal static void SetStartPosition(object target, FormStartPosition value)
    {
			((Form)target).StartPosition = value;
    }

    internal static void AddLoadHandler(object target, object handler)
    {
			((Form)target).Load += (EventHandler)handler;
    }

    /// <summary>
    /// FormClosing needs FormClosingEventHandler; a plain EventHandler here fails the cast.
    /// </summary>
    internal static void AddFormClosingHandler(object target, object handler)
    {
			((Form)target).FormClosing += (FormClosingEventHandler)handler;
    }

    /// <summary>
    /// Target must implement ISupportInitialize, such as NumericUpDown.
    /// </summary>
    internal static void FinishInitialization(object target)
    {
			((ISupportInitialize)target).EndInit();
    }

    /// <summary>
    /// With false, queued layout is not run now; ApplyControlLayout can force it afterwards.
    /// </summary>
    internal static void ResumeControlLayout(object target, bool performLayout)
    {
			((Control)target).ResumeLayout(performLayout);
    }

    internal static void ApplyControlLayout(object target)
    {
			((Control)target).PerformLayout();
    }

    /// <summary>
    /// Makes the same ResumeLayout call as ResumeControlLayout.
    /// </summary>
    internal static void ResumeControlLayoutRefresh(object target, bool performLayout)
    {
			((Control)target).ResumeLayout(performLayout);
    }

    internal static void InvokeStartupTask()
    {
      AppStartup.EnvironmentSetup.Initialize();
    }

    internal static decimal GetNumericValue(object target)
    {
      return ((NumericUpDown)target).Value;
    }

    internal static decimal IncrementDecimal(decimal value)
    {
      // Decimal is a value type, so only the local copy is incremented and the caller's variable
      // is untouched; 4 returns 5.
      return ++value;
    }

    internal static object GetDefaultSettings()
    {
      // Settings.Default is one shared instance, so reads, writes and SaveSettings must all
      // receive this same object for edits to persist.
      return swtoolbar.Properties.Settings.Default;
    }

    internal static object GetItemCode(object settings)
    {
      // Returns the KY_DaiHaoNM setting.
      return ((swtoolbar.Properties.Settings) settings).KY_DaiHaoNM;
    }

    internal static object GetItemName(object settings)
    {
      // Returns the KY_MingChengNM setting.
      return ((swtoolbar.Properties.Settings) settings).KY_MingChengNM;
    }

    internal static bool GetPptInConfigFlag(object settings)
    {
      return ((swtoolbar.Properties.Settings) settings).KY_PPTInConfig;
    }

    internal static bool IsRadioChecked(object target)
    {
      return ((RadioButton) target).Checked;
    }

    internal static int GetAddThreshold(object settings)
    {
      // Returns the integer setting AddTH_X.
      return ((swtoolbar.Properties.Settings) settings).AddTH_X;
    }

    internal static object FindParentForm(object target)
    {
      // FindForm returns null when the control is not placed on any form.
      return ((Control)target).FindForm();
    }

    internal static void ApplyDisplayState(object target, bool value)
    {
			CoreUtilities.ControlEnabler.ApplyDisplayState(target, value);
    }

    internal static object GetControlText(object target)
    {
      return ((Control)target).Text;
    }

    internal static void SetItemCode(object settings, object value)
    {
      ((swtoolbar.Properties.Settings) settings).KY_DaiHaoNM = (string)value;
    }

    internal static void SetItemName(object settings, object value)
    {
      ((swtoolbar.Properties.Settings) settings).KY_MingChengNM = (string)value;
    }

    internal static void SetPptInConfig(object settings, bool value)
    {
      ((swtoolbar.Properties.Settings) settings).KY_PPTInConfig = value;
    }

    internal static void SetAddThreshold(object settings, int value)
    {
      ((swtoolbar.Properties.Settings) settings).AddTH_X = value;
    }

    /// <summary>
    /// Writes the current in-memory setting values through the settings provider; setter calls
    /// before this change only memory.
    /// </summary>
    internal static void SaveSettings(object settings)
    {
			((SettingsBase)settings).Save();
    }

    internal static void SendControlToBack(object target)
    {
			((Control)target).SendToBack();
    }

    internal static int GetSelectedTabIndex(object target)
    {
      // SelectedIndex is -1 when no tab is selected.
      return ((TabControl)target).SelectedIndex;
    }

    internal static object ConcatTwoStrings(object first, object second)
    {
      // String + treats null as empty, so "a" plus null gives "a".
      return (string)first + (string)second;
    }

    internal static object GetActiveDocumentInfo()
    {
      return CoreUtilities.ControlEnabler.GetActiveDocumentInfo();
    }

    internal static object GetActiveDoc(object application)
    {
      // The returned model is the object the IModelDoc2 helpers below expect.
      return ((ISldWorks) application).ActiveDoc;
    }

    internal static object GetModelPathName(object model)
    {
      return ((IModelDoc2) model).GetPathName();
    }

    internal static int GetModelDocKind(object model)
    {
      // This is IModelDoc2.GetType, not object.GetType; it returns a swDocumentTypes_e value such
      // as 1 for a part or 2 for an assembly.
      return ((IModelDoc2) model).GetType();
    }

    internal static object GetConfigurationManager(object model)
    {
      return ((IModelDoc2) model).ConfigurationManager;
    }

    internal static object GetActiveConfiguration2(object manager)
    {
      // The IConfiguration returned here is what GetConfigurationName reads.
      return ((IConfigurationManager) manager).ActiveConfiguration;
    }

    internal static object GetConfigurationName(object configuration)
    {
      return ((IConfiguration) configuration).Name;
    }

    internal static int GetStringLength(object text)
    {
      // A null string throws NullReferenceException.
      return ((string) text).Length;
    }

    internal static bool IsGreaterThan(decimal first, decimal second)
    {
      // Decimal comparison is exact; 3.5 against 3 gives true.
      return first > second;
    }

    internal static DialogResult ShowMessage(object text, object caption)
    {
      // With no button set given, the box shows only OK and returns DialogResult.OK.
      return MessageBox.Show((string) text, (string) caption);
    }

    internal static bool IsControlVisible(object target)
    {
      return ((Control)target).Visible;
    }

    internal static bool IsCheckBoxChecked(object target)
    {
      return ((CheckBox)target).Checked;
    }

    internal static object ConcatThreeStrings(object first, object second, object third)
    {
      // string.Concat treats null parts as empty.
      return string.Concat((string) first, (string) second, (string) third);
    }

    internal static void ShowControl(object target)
    {
			((Control)target).Show();
    }

    internal static void CloseForm(object target)
    {
			((Form)target).Close();
    }

    internal static object TrimString(object text)
    {
      return ((string) text).Trim();
    }

    internal static bool AreStringsEqual(object first, object second)
    {
      // Both sides are cast to string first, so the string operator runs: an ordinal,
      // case-sensitive value comparison where null equals null.
      return (string) first == (string) second;
    }

    internal static object GetNewLineString()
    {
      return Environment.NewLine;
    }

    internal static object ConcatFourStrings(object first, object second, object third, object fourth)
    {
      return string.Concat((string) first, (string) second, (string) third, (string) fourth);
    }

    internal static object GetDirectoryPath(object path)
    {
      // Returns the folder part, "C:\a\b.sldprt" giving "C:\a", and null for a root path.
      return Path.GetDirectoryName((string) path);
    }

    internal static void SetInitialDirectory(object dialog, object path)
    {
      ((FileDialog) dialog).InitialDirectory = (string) path;
    }

    internal static void SetDialogFileName(object dialog, object fileName)
    {
      ((FileDialog) dialog).FileName = (string) fileName;
    }

    internal static DialogResult ShowDialogBox(object dialog)
    {
      // Blocks until the dialog closes; FileName holds the chosen path only when OK is returned.
      return ((CommonDialog) dialog).ShowDialog();
    }

    internal static object GetDialogFileName(object dialog)
    {
      return ((FileDialog) dialog).FileName;
    }

    internal static void MoveFile(object sourcePath, object targetPath)
    {
      // Throws IOException if the target already exists.
      File.Move((string) sourcePath, (string) targetPath);
    }

    internal static DialogResult ShowMessageWithOptions(
      object text,
      object caption,
      MessageBoxButtons buttons,
      MessageBoxIcon icon)
    {
      return MessageBox.Show((string) text, (string) caption, buttons, icon);
    }

    internal static object ReplaceText(object text, object oldValue, object newValue)
    {
      // Replaces every occurrence; an empty oldValue throws ArgumentException.
      return ((string) text).Replace((string) oldValue, (string) newValue);
    }

    internal static int ConvertToInt(decimal value)
    {
      // Rounds to nearest with ties to even, so 2.5 gives 2 and 3.5 gives 4; values outside the
      // int range throw OverflowException.
      return Convert.ToInt32(value);
    }

    internal static void SetControlEnabled(object target, bool value)
    {
			((Control)target).Enabled = value;
    }

    internal static object SplitText(object text, object separators)
    {
      // Empty entries are kept: "a,,b" split on ',' yields "a", "" and "b".
      return ((string) text).Split((char[]) separators);
    }

    internal static object GetActiveConfig(object model)
    {
      // Returns the active configuration as object; GetRootComponent2 casts it to IConfiguration.
      return ((IModelDoc2) model).GetActiveConfiguration();
    }

    internal static object GetRootComponent2(object configuration)
    {
      // Returns the root component of the configuration, from which GetChildComponents can
      // descend.
      return ((IConfiguration) configuration).GetRootComponent();
    }

    internal static object GetModelExtension(object model)
    {
      return ((IModelDoc2) model).Extension;
    }

    internal static object GetCustomPropertyManager(object extension, object configurationName)
    {
      // The property manager is tied to the configuration named here.
      return ((IModelDocExtension) extension).get_CustomPropertyManager((string) configurationName);
    }

    internal static object GetAssemblyComponents(object assembly, bool topLevelOnly)
    {
      // True returns only top-level components; false returns components at every level, as an
      // object array.
      return ((IAssemblyDoc) assembly).GetComponents(topLevelOnly);
    }

    internal static object GetChildComponents(object component)
    {
      // Returns the direct children as an object array; walking deeper means calling this on each
      // child.
      return ((IComponent2) component).GetChildren();
    }

    internal static object GetFirstFeature(object model)
    {
      // Returns the first feature in the model's feature tree.
      return ((IModelDoc2) model).FirstFeature();
    }

    internal static object GetFeatureTypeName(object feature)
    {
      // The type-name string is what tells a caller which interface GetSpecificFeature's result
      // can be cast to.
      return ((IFeature) feature).GetTypeName2();
    }

    internal static object GetFeatureName(object feature)
    {
      return ((IFeature) feature).Name;
    }

    internal static object GetSpecificFeature(object feature)
    {
      return ((IFeature) feature).GetSpecificFeature2();
    }

    internal static object GetReferencedConfiguration(object component)
    {
      // Returns the name of the configuration that this component uses from its referenced
      // document.
      return ((IComponent2) component).ReferencedConfiguration;
    }

    internal static object GetComponentPath(object component)
    {
      return ((IComponent2) component).GetPathName();
    }

    internal static object ToLowerText(object text)
    {
      // ToLower uses the current culture; "ABC.SLDPRT" gives "abc.sldprt".
      return ((string)text).ToLower();
    }
  }
}
