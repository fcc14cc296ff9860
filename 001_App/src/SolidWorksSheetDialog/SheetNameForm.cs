/*
 * A dialog for editing a sheet-name pattern, whose curly-braced tokens are extracted into a list,
 * along with four checkbox options. The constructor reads resource strings and builds the
 * controls, then LoadOptions hands the five setting controls and a per-instance key to
 * SettingsManager and copies their states into fields. The OK button passes the same controls and
 * key to SettingsManager again, reloads the fields and closes; Cancel only closes. Most of the
 * class is static helpers that cast object arguments to WinForms, SolidWorks or library types and
 * make one call, so a wrong argument type surfaces as InvalidCastException.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
namespace SolidWorksSheetDialog
{
	internal partial class SheetNameForm : Form
	{
		/// <summary>
		/// Order matters here: instanceKey is first set from a resource string but overwritten with
		/// instanceId after InitializeComponent, so every settings key uses the numeric id. For
		/// example, instance 3 gives the resource prefix followed by "3". sheetCache and SheetName
		/// are set before the controls exist, and the option fields are replaced by LoadOptions at
		/// the end.
		/// </summary>
		internal SheetNameForm(int instanceId)
		{
			InitializeHost();
			resourceText1 = StringResources.StringTable.GetString(129762);
			resourceText2 = StringResources.StringTable.GetString(156028);
			resourceText3 = StringResources.StringTable.GetString(118106);
			resourceText4 = StringResources.StringTable.GetString(156080);
			resourceText5 = StringResources.StringTable.GetString(156108);
			resourceText6 = StringResources.StringTable.GetString(125516);
			resourceText7 = StringResources.StringTable.GetString(27864);
			instanceKey = StringResources.StringTable.GetString(488);
			sheetCache = new System.Collections.Hashtable();
			SheetName = "";
			firstOption = true;
			resourceText8 = StringResources.StringTable.GetString(156160);
			resourceText9 = StringResources.StringTable.GetString(156228);
			resourceText10 = StringResources.StringTable.GetString(131390);
			resourceText11 = StringResources.StringTable.GetString(131482);
			resourceText12 = StringResources.StringTable.GetString(131550);
			resourceText13 = StringResources.StringTable.GetString(156280);
			resourceText14 = StringResources.StringTable.GetString(156396);
			resourceText15 = StringResources.StringTable.GetString(14110);
			resourceText16 = StringResources.StringTable.GetString(14138);
			// InitializeComponent must run before LoadOptions, because LoadOptions
			// reads the checkbox and text box controls that it creates.
			InitializeComponent();
			instanceKey = instanceId.ToString();
			LoadOptions();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// Builds the same control array and the same prefix-plus-instanceKey key that
			// LoadOptions uses, so both calls address one settings entry; LoadOptions then
			// refreshes SheetName, the tokens and the option fields before the form closes.
			ObjectsEqual(GetSettingControls(), ConcatStrings(StringResources.StringTable.GetString(156832), instanceKey));
			LoadOptions();
			CloseForm(this);
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			CloseForm(this);
		}

		/// <summary>
		/// Both the OK handler and LoadOptions take the controls in this order (three checkboxes,
		/// the name box, the fourth checkbox), so reordering or adding an entry changes what both
		/// calls receive.
		/// </summary>
		private Control[] GetSettingControls()
		{
			Control[] result = new Control[]
			{
				(Control)firstCheckBox,
				(Control)secondCheckBox,
				(Control)thirdCheckBox,
				(Control)SheetNameBox,
				(Control)fourthCheckBox
			};
			return result;
		}

		private void SheetNameForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// After the SettingsManager call, the fields mirror the controls: each option flag is read
		/// from its checkbox, and sheetNameTokens is rebuilt from the text box so the tokens never
		/// lag behind SheetName.
		/// </summary>
		internal void LoadOptions()
		{
			CompareStrings(GetSettingControls(), ConcatStrings(StringResources.StringTable.GetString(156832), instanceKey));
			firstOption = IsChecked(firstCheckBox);
			secondOption = IsChecked(secondCheckBox);
			thirdOption = IsChecked(thirdCheckBox);
			SheetName = GetText(SheetNameBox);
			sheetNameTokens = TextFileTools.TextHelpers2.ExtractCurlyBraced(SheetName);
			fourthOption = IsChecked(fourthCheckBox);
		}

		/// <summary>
		/// Keeps the field, the visible text box and the token list in step; setting only one of
		/// them would let GetSheetName or LoadOptions overwrite it from the box later.
		/// </summary>
		internal void SetSheetName(string name)
		{
			SheetName = name;
			SetText(SheetNameBox, name);
			sheetNameTokens = TextFileTools.TextHelpers2.ExtractCurlyBraced(SheetName);
		}

		/// <summary>
		/// Reads the live text box, not the last loaded value, so edits the user has not confirmed
		/// with OK are returned and also replace SheetName and the token list.
		/// </summary>
		internal string GetSheetName()
		{
			SheetName = GetText(SheetNameBox);
			sheetNameTokens = TextFileTools.TextHelpers2.ExtractCurlyBraced(SheetName);
			return (string)SheetName;
		}

		/// <summary>
		/// Passes an empty string as the third argument, so callers only supply the document and
		/// the sheet.
		/// </summary>
		internal string BuildSheetName(ModelDoc2 document, Sheet sheet)
		{
			return ComposeSheetName(document, sheet, "");
		}

		/// <summary>
		/// Removes every occurrence of the token text from the box, then appends it once, so a
		/// token always ends up at the end and is never duplicated. For example, with "A{x}B" and
		/// token "{x}", the result is "AB{x}". An empty token text would make string.Replace throw
		/// ArgumentException.
		/// </summary>
		private void TokenLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SetText(SheetNameBox, ReplaceText(GetText(SheetNameBox), GetText(tokenControl), ""));
			object sheetNameBox = SheetNameBox;
			SetText(sheetNameBox, ConcatStrings(GetText(sheetNameBox), GetText(tokenControl)));
		}

		/// <summary>
		/// components is disposed only on an explicit dispose, not from a finalizer, and the base
		/// Form then releases its own controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs once per AppDomain before the first instance or static member is used, so
		/// InitializeResources is done before any resource string is read.
		/// </summary>
		static SheetNameForm()
		{
			InitializeResources();
		}

		internal static void InitializeHost()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		internal static object GetResourceString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Casts both arguments to string, so a non-string throws InvalidCastException, while
		/// string.Concat treats null as empty.
		/// </summary>
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// Forwards the control array and key unchanged; the bool comes entirely from
		/// MatchesControlText.
		/// </summary>
		internal static bool ObjectsEqual(object first, object second)
		{
			return SettingsPersistence.SettingsManager.MatchesControlText(first, second);
		}

		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		/// <summary>
		/// Returns the int from SettingsManager.IndexOfKey for the given controls and key;
		/// LoadOptions does not use that value.
		/// </summary>
		internal static int CompareStrings(object first, object second)
		{
			return SettingsPersistence.SettingsManager.IndexOfKey(first, second);
		}

		internal static bool IsChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		internal static object GetText(object control)
		{
			return ((Control)control).Text;
		}

		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static object ResolveValue(object value)
		{
			return FileTools.FileHelper.ParseDirectorySpec(value);
		}

		/// <summary>
		/// Uses string ==, an ordinal comparison by value, so case differs and two nulls count as
		/// equal.
		/// </summary>
		internal static bool StringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		/// <summary>
		/// Calls IModelDoc2.GetType, which returns the SolidWorks document-type code as an int, not
		/// the .NET runtime type.
		/// </summary>
		internal static int GetDocumentType(object document)
		{
			return ((IModelDoc2)document).GetType();
		}

		/// <summary>
		/// Returns the success flag of EditRebuild3 on the cast document.
		/// </summary>
		internal static bool RebuildDocument(object document)
		{
			return ((IModelDoc2)document).EditRebuild3();
		}

		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		/// <summary>
		/// Hashtable.ContainsKey throws ArgumentNullException for a null key.
		/// </summary>
		internal static bool HasCachedSheet(object cache, object key)
		{
			return ((System.Collections.Hashtable)cache).ContainsKey(key);
		}

		/// <summary>
		/// The Hashtable indexer returns null for a missing key instead of throwing, so check with
		/// HasCachedSheet first when null is a valid stored value.
		/// </summary>
		internal static object GetCachedSheet(object cache, object key)
		{
			return ((System.Collections.Hashtable)cache)[key];
		}

		/// <summary>
		/// Returns what DrawingViewHelper.GetPaperSizeName gives for the sheet, with the helper and
		/// sheet cast from object.
		/// </summary>
		internal static object ResolveSheetName(object helper, object sheet)
		{
			return ((SolidWorksDrawingTools2.DrawingViewHelper)helper).GetPaperSizeName((Sheet)sheet);
		}

		/// <summary>
		/// Passes the value and target length to PadLeftToLength; nothing is indexed.
		/// </summary>
		internal static object GetItemAt(object value, int length)
		{
			return TextFileTools.TextHelpers2.PadLeftToLength(value, length);
		}

		/// <summary>
		/// A null argument throws NullReferenceException, not zero.
		/// </summary>
		internal static int GetLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Forwards all five arguments, in order, to CustomPropertyReader.ResolvePropertyValue.
		/// </summary>
		internal static object FormatSheetName(object first, object second, object third, object fourth, object fifth)
		{
			return App.CustomProperties.CustomPropertyReader.ResolvePropertyValue(first, second, third, fourth, fifth);
		}

		/// <summary>
		/// Replaces every occurrence; a null newValue removes the matches, and an empty or null
		/// oldValue throws.
		/// </summary>
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		/// <summary>
		/// Returns the result of FileHelper.ReplaceInvalidFileNameChars for the value.
		/// </summary>
		internal static object NormalizeValue(object value)
		{
			return FileTools.FileHelper.ReplaceInvalidFileNameChars(value);
		}

		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		/// <summary>
		/// This and the following setters are one-line wrappers used to build the layout; each
		/// casts to the narrowest type that owns the property, for example ButtonBase for
		/// FlatStyle, so it also accepts checkboxes.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}

		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		internal static void SetDialogResult(object button, DialogResult value)
		{
			((Button)button).DialogResult = value;
		}

		internal static void SetFlatStyle(object button, FlatStyle value)
		{
			((ButtonBase)button).FlatStyle = value;
		}

		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		/// <summary>
		/// Same effect as SetName below; both assign Control.Name.
		/// </summary>
		internal static void SetControlName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		internal static void SetSize(object control, System.Drawing.Size value)
		{
			((Control)control).Size = value;
		}

		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetBorderStyle(object textBox, BorderStyle value)
		{
			((TextBoxBase)textBox).BorderStyle = value;
		}

		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		internal static void SetForeColor(object control, Color value)
		{
			((Control)control).ForeColor = value;
		}

		internal static void SetMultiline(object textBox, bool value)
		{
			((TextBoxBase)textBox).Multiline = value;
		}

		internal static void SetFont(object control, object value)
		{
			((Control)control).Font = (System.Drawing.Font)value;
		}

		internal static void SetScrollBars(object textBox, ScrollBars value)
		{
			((TextBox)textBox).ScrollBars = value;
		}

		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		internal static void SetChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		internal static void SetCheckState(object checkBox, CheckState value)
		{
			((CheckBox)checkBox).CheckState = value;
		}

		internal static void SetTabStop(object linkLabel, bool value)
		{
			((LinkLabel)linkLabel).TabStop = value;
		}

		internal static void AddLinkClickedHandler(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		internal static void SetAutoScaleDimensions(object container, SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}

		internal static void SetAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}

		internal static void SetClientSize(object form, System.Drawing.Size value)
		{
			((Form)form).ClientSize = value;
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		/// <summary>
		/// Expects the collection returned by GetControls; any other object throws
		/// InvalidCastException.
		/// </summary>
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}

		internal static void SetName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		internal static void SetShowInTaskbar(object form, bool value)
		{
			((Form)form).ShowInTaskbar = value;
		}

		internal static void SetStartPosition(object form, FormStartPosition value)
		{
			((Form)form).StartPosition = value;
		}

		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// Pairs with SuspendControlLayout; passing true applies any layout changes that were
		/// queued while suspended.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		internal static void InitializeResources()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

		private object resourceText1;

		private object resourceText2;

		private object resourceText3;

		private object resourceText4;

		private object resourceText5;

		private object resourceText6;

		private object resourceText7;

		/// <summary>
		/// Holds the decimal instance id after construction and is appended to the settings key
		/// prefix.
		/// </summary>
		private object instanceKey;

		/// <summary>
		/// A Hashtable created empty in the constructor and read through HasCachedSheet and
		/// GetCachedSheet.
		/// </summary>
		private object sheetCache;

		/// <summary>
		/// Holds a string typed as object; GetSheetName casts it back on return.
		/// </summary>
		internal object SheetName;

		/// <summary>
		/// Curly-braced tokens found in SheetName, rebuilt by every method that changes SheetName.
		/// </summary>
		private List<string> sheetNameTokens;

		/// <summary>
		/// Starts true in the constructor, then LoadOptions sets it from firstCheckBox.
		/// </summary>
		private bool firstOption;

		private bool secondOption;

		private bool thirdOption;

		private bool fourthOption;

		internal int SheetIndex;

		private object resourceText8;

		private object resourceText9;

		private object resourceText10;

		private object resourceText11;

		private object resourceText12;

		private object resourceText13;

		private object resourceText14;

		private object resourceText15;

		private object resourceText16;

		/// <summary>
		/// Disposed in Dispose when not null.
		/// </summary>
		private object components;

		private object dialogControl1;

		private object dialogControl2;

		private object dialogControl3;

		private object thirdCheckBox;

		private object firstCheckBox;

		private object secondCheckBox;

		private object fourthCheckBox;

		/// <summary>
		/// Internal so callers can reach the box directly; text changed here reaches SheetName only
		/// through GetSheetName or LoadOptions.
		/// </summary>
		internal object SheetNameBox;

		/// <summary>
		/// Its Text is the token that the link click appends to the sheet-name box.
		/// </summary>
		private object tokenControl;
	}
}
