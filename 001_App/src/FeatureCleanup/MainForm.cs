/*
 * A WinForms window that restores and saves the state of its option controls, hosts a settings
 * panel, reacts to the Delete key and to file drags, and walks a model's feature list with the
 * sldworks interop. The constructor first runs the binder initializer, then fills its text fields
 * from ResolveToken, applies the form style and builds the child controls. OnFormLoad and
 * MainForm_FormClosing both use settingsKey, so the state saved on closing is the state read on
 * the next load. Most of the class is static one-line wrappers that take object arguments, cast
 * them to the WinForms or interop type and set one property or make one call, so a wrong argument
 * type throws InvalidCastException. Two nested static classes hold dynamic call sites; FindFeature
 * creates and caches its sites on first use.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace FeatureCleanup
{
    internal partial class MainForm:Form
    {
		/// <summary>
		/// The textResource fields are each filled once in the constructor by ResolveToken with a
		/// fixed integer; the text itself comes from TextResources.ResourceStrings and is not held
		/// in this class.
		/// </summary>
		private object textResource1;
		private object textResource2;
		private object textResource3;
		private object textResource4;
		private object textResource5;
		private object textResource6;
		private object textResource7;
		private object textResource8;
		private object textResource9;
		private object textResource10;
		private object textResource11;
		private object textResource12;
		private object textResource13;
		private object textResource14;
		private object textResource15;
		/// <summary>
		/// Set to true at the start of OnFormLoad and back to false at its end, so it marks the
		/// span in which saved state is restored and the settings panel is built.
		/// </summary>
		private bool isLoading;
		/// <summary>
		/// Cast to string and passed as the first argument of the ControlSettings constructor in
		/// OnFormLoad.
		/// </summary>
		private object settingsName;
		/// <summary>
		/// The same key is passed to the load calls in OnFormLoad and to the save calls in
		/// MainForm_FormClosing, which ties the two together.
		/// </summary>
		private object settingsKey;
		/// <summary>
		/// Passed as the size argument to ControlSettings; the constructor sets it to 13f.
		/// </summary>
		private float settingsSize;
		/// <summary>
		/// Created in OnFormLoad; its Panel is moved into hostPanel.
		/// </summary>
		private object controlSettings;
		private object textResource16;
		/// <summary>
		/// Starts as an empty string in the constructor.
		/// </summary>
		private object currentText;
		private object stateValue1;
		private object stateValue2;
		private object textResource17;
		private object textResource18;
		private object textResource19;
		private object textResource20;
		private object textResource21;
		private object textResource22;
		private object textResource23;
		private object textResource24;
		/// <summary>
		/// Disposed in Dispose only when disposing is true and the field is not null.
		/// </summary>
		private object components;
		private object control1;
		private object control2;
		/// <summary>
		/// Loaded and saved on its own, apart from the three option controls gathered by
		/// GetOptionControls.
		/// </summary>
		private object optionsControl;
		private object control3;
		private object control4;
		private object control5;
		private object optionControl3;
		private object optionControl2;
		/// <summary>
		/// optionControl1, optionControl2 and optionControl3 are gathered in that order by
		/// GetOptionControls.
		/// </summary>
		private object optionControl1;
		internal object sharedState;
		/// <summary>
		/// Becomes the parent of the settings panel built in OnFormLoad.
		/// </summary>
		private object hostPanel;

        /// <summary>
        /// Runs once, before the type is first used, and hands off to InitializeStatics, which
        /// calls BootstrapLoader.Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainForm()
        {
            InitializeStatics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
            // Runs before any field is filled, so the binder initializer has already run when
            // ResolveToken is first called.
            InitializeApp();
            // Each integer is a lookup key passed unchanged to ResourceStrings.GetString; the
            // result is stored as object and cast to string where it is used.
            textResource1 = ResolveToken(12304);
            textResource2 = ResolveToken(78426);
            textResource3 = ResolveToken(78478);
            textResource4 = ResolveToken(78530);
            textResource5 = ResolveToken(78646);
            textResource6 = ResolveToken(78714);
            textResource7 = ResolveToken(5010);
            textResource8 = ResolveToken(13144);
            textResource9 = ResolveToken(78806);
            textResource10 = ResolveToken(78858);
            textResource11 = ResolveToken(78950);
            textResource12 = ResolveToken(79234);
            textResource13 = ResolveToken(79478);
            textResource14 = ResolveToken(15812);
            textResource15 = ResolveToken(15864);
            settingsName = ResolveToken(6646);
            settingsKey = ResolveToken(79930);
            // Stays a plain number instead of a resolved value and is later passed as the third
            // ControlSettings argument.
            settingsSize = 13f;
            textResource16 = ResolveToken(79960);
            currentText = "";
            textResource17 = ResolveToken(79978);
            textResource18 = ResolveToken(80094);
            textResource19 = ResolveToken(80162);
            textResource20 = ResolveToken(80254);
            textResource21 = ResolveToken(9920);
            textResource22 = ResolveToken(9948);
            textResource23 = ResolveToken(9976);
            textResource24 = ResolveToken(13328);
            // The style is applied to the form before InitializeComponent creates and adds the
            // child controls.
            ApplyFormStyle(this);
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnFormLoad(object sender, System.EventArgs e)
        {
            isLoading = true;
            // CompareObjects forwards to ApplicationHelper.LoadStates with the array built by
            // GetOptionControls; its int result is discarded.
            CompareObjects(GetOptionControls(), settingsKey);
            // optionsControl is loaded through LoadState with the extra flag true, unlike the
            // grouped call above.
            LoadControlState(optionsControl, settingsKey, true);
            // settingsName must hold a string at this point, or the cast throws
            // InvalidCastException.
            controlSettings = new SettingsPanels.ControlSettings((string)settingsName, false, settingsSize);
            // Setting Parent takes the panel out of any earlier parent's control collection and
            // adds it to hostPanel's.
            SetParentControl(((SettingsPanels.ControlSettings)controlSettings).Panel, hostPanel);
            // FindForm called on the form itself returns this same form, so the enable call acts
            // on this window.
            SetControlEnabled(GetParentForm(this), true);
            isLoading = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ShouldRemoveItem(GetOptionControls(), settingsKey);
            ShouldKeepItem(optionsControl, settingsKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Control[] GetOptionControls()
        {
            Control[] controls = default(Control[]);
            controls = new Control[3];
            controls[0] = (Control)optionControl1;
            controls[1] = (Control)optionControl2;
            controls[2] = (Control)optionControl3;
            return controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ListBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (GetKeyCode(e) == Keys.Delete)
            {
                // The delete handler is called with a null sender and null event args, so it must
                // not rely on either.
                OnDeleteClick(null, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFileDragEnter(object sender, DragEventArgs e)
        {
            if (HasDataFormat(GetDragData(e), DataFormats.FileDrop, false))
            {
                SetDragEffect(e, DragDropEffects.All);
                SetCursor(this, GetHandCursor());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SolidWorks.Interop.sldworks.Feature FindFeature(SolidWorks.Interop.sldworks.ModelDoc2 model)
        {
            SolidWorks.Interop.sldworks.Feature feature = default(SolidWorks.Interop.sldworks.Feature);
            string typeName = default(string);
            if (MainForm.FeatureCallSites.FirstFeatureSite == null)
            {
                // The interop calls return object, so each result goes through an explicit-convert
                // call site to Feature. The site is created on first use and kept in a static
                // field, so later calls reuse it.
                MainForm.FeatureCallSites.FirstFeatureSite = CallSite<Func<CallSite, object, SolidWorks.Interop.sldworks.Feature>>.Create(Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(SolidWorks.Interop.sldworks.Feature), typeof(MainForm)));
            }
            feature = MainForm.FeatureCallSites.FirstFeatureSite.Target(MainForm.FeatureCallSites.FirstFeatureSite, model.FirstFeature());
            while (feature != null)
            {
                typeName = feature.GetTypeName2();
                // Both names are checked on each feature and either match returns at once, so the
                // first match in feature order wins. For example, if the third feature matches the
                // second name and the fifth matches the first name, the third is returned.
                if (AreStringsEqual(typeName, ResolveToken(80508)))
                {
                    return feature;
                }
                else
                {
                    if (AreStringsEqual(typeName, ResolveToken(80474)))
                    {
                        return feature;
                    }
                }
                if (MainForm.FeatureCallSites.NextFeatureSite == null)
                {
                    MainForm.FeatureCallSites.NextFeatureSite = CallSite<Func<CallSite, object, SolidWorks.Interop.sldworks.Feature>>.Create(Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(SolidWorks.Interop.sldworks.Feature), typeof(MainForm)));
                }
                // A null from GetNextFeature ends the loop and leads to the null return.
                feature = MainForm.FeatureCallSites.NextFeatureSite.Target(MainForm.FeatureCallSites.NextFeatureSite, feature.GetNextFeature());
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeApp()
        {
            BinderInitializer.Initializer.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveToken(int token)
        {
            return TextResources.ResourceStrings.GetString(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareObjects(object controls, object key)
        {
            return FlagServices.ApplicationHelper.LoadStates(controls, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LoadControlState(object control, object key, bool value)
        {
            return FlagServices.ApplicationHelper.LoadState(control, key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParentControl(object control, object parent)
        {
            ((Control) control).Parent = (Control) parent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object control)
        {
            return ((Control) control).FindForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool value)
        {
            AppHost.ControlStateOperations.SetEnabled(control, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShouldRemoveItem(object controls, object key)
        {
            return FlagServices.ApplicationHelper.SaveStates(controls, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShouldKeepItem(object control, object key)
        {
            return FlagServices.ApplicationHelper.SaveState(control, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs) args).KeyCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string) text, (string) caption, buttons, icon);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListItems(object listBox)
        {
            return ((ListBox) listBox).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearListItems(object items)
        {
            ((ListBox.ObjectCollection) items).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDragData(object args)
        {
            return ((DragEventArgs) args).Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasDataFormat(object data, object format, bool autoConvert)
        {
            return ((IDataObject) data).GetDataPresent((string) format, autoConvert);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDragEffect(object args, DragDropEffects value)
        {
            ((DragEventArgs) args).Effect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object cursor)
        {
            ((Control) control).Cursor = (Cursor) cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataValue(object data, object format)
        {
            return ((IDataObject) data).GetData((string) format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return (string.Concat((string)first, (string)second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string) text).Replace((string) oldValue, (string) newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object items)
        {
            return ((ListBox.ObjectCollection) items).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveDocument()
        {
            return AppHost.ControlStateOperations.GetActiveDocument();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetCurrentTime()
        {
            return System.DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemAt(object items, int index)
        {
            return ((ListBox.ObjectCollection) items)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool value)
        {
            ((Control) control).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object control)
        {
            ((Control) control).Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetRuntimeType(System.RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, System.Type type, System.Type context)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox) checkBox).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteModelEdit(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditDelete();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string) first, (string) second, (string) third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string) path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object source, object destination)
        {
            System.IO.File.Move((string) source, (string) destination);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception) exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string.Equals((string) first, (string) second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable) target).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control) control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendOwnerLayout(object control)
        {
            ((Control) control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control) control).Anchor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, System.Drawing.Color value)
        {
            ((Control) control).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase) button).FlatStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font)
        {
            ((Control) control).Font = (Font) font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object button, System.Drawing.ContentAlignment value)
        {
            ((ButtonBase) button).ImageAlign = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point value)
        {
            ((Control) control).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control) control).Name = (string) name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, System.Drawing.Size value)
        {
            ((Control) control).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((Control) control).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((Control) control).Text = (string) text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase) button).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control) control).Click += (EventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlackColor()
        {
            return System.Drawing.Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, System.Drawing.Color value)
        {
            ((Control) control).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object control, bool value)
        {
            ((Control) control).AllowDrop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl) listControl).FormattingEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object listBox, int value)
        {
            ((ListBox) listBox).ItemHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDragDropHandler(object control, object handler)
        {
            ((Control) control).DragDrop += (DragEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDragEnterHandler(object control, object handler)
        {
            ((Control) control).DragEnter += (DragEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddKeyDownHandler(object control, object handler)
        {
            ((Control) control).KeyDown += (KeyEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control) control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox) checkBox).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object checkBox, System.Windows.Forms.CheckState value)
        {
            ((CheckBox) checkBox).CheckState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control) control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection) controls).Add((Control) control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle value)
        {
            ((Control) control).Dock = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF value)
        {
            ((ContainerControl) container).AutoScaleDimensions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl) container).AutoScaleMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size value)
        {
            ((Form) form).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control)
        {
            return (((Control) control).Controls);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyPreview(object form, bool value)
        {
            ((Form) form).KeyPreview = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name)
        {
            (((Control)control).Name) = ((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value)
        {
            ((Form) form).ShowIcon = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((Form) form).StartPosition = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object control, object value)
        {
            ((Control) control).Tag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form) form).FormClosing += (FormClosingEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form) form).Load += (EventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control) control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeOwnerLayout(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            Bootstrap3.BootstrapLoader.Initialize();
        }

		/// <summary>
		/// Holds one call-site field; its static constructor runs BootstrapLoader.Initialize before
		/// the field is first read.
		/// </summary>
		private static class StringSplitSites
		{
			public static CallSite<Func<CallSite, object, string[]>> StringSplitSite;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static StringSplitSites()
            {
                InitializeStringSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeStringSites()
            {
                Bootstrap3.BootstrapLoader.Initialize();
            }
		}

		private static class FeatureCallSites
		{
			public static CallSite<Func<CallSite, object, SolidWorks.Interop.sldworks.Feature>> FirstFeatureSite;
			public static CallSite<Func<CallSite, object, SolidWorks.Interop.sldworks.Feature>> NextFeatureSite;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static FeatureCallSites()
            {
                // Runs BootstrapLoader.Initialize before either call-site field is first used.
                InitializeFeatureSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeFeatureSites()
            {
                Bootstrap3.BootstrapLoader.Initialize();
            }
		}
    }

}
