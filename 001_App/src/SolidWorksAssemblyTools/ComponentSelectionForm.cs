/*
 * A dialog whose list box entries move up or down through two buttons or the Up and Down arrow
 * keys, reload after a confirmation, and open a fixed help topic. Event handlers do little
 * themselves and call a long run of one-line static wrappers. These wrappers take object arguments
 * and cast them to WinForms or SolidWorks interop types, so a wrong type fails at the cast.
 * Construction runs in a fixed order: the static constructor calls InitializeStaticData, then each
 * instance calls InitializeRuntime, loads twelve resource values, and only then runs
 * InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Linq;

namespace SolidWorksAssemblyTools
{
	internal partial class ComponentSelectionForm : Form
	{
		/// <summary>
		/// The twelve resourceText fields are filled once in the constructor from
		/// GetResourceObject, before InitializeComponent runs, and are held as object.
		/// </summary>
		private object resourceText1;
		private object resourceText2;
		private object resourceText3;
		private object resourceText4;
		/// <summary>
		/// True only while ComponentSelectionForm_Load runs LoadComponentList. A reload through the
		/// link leaves it false, so code reached from the list fill can tell the first load from a
		/// later one.
		/// </summary>
		private bool isLoading;
		private object control1;
		private object control2;
		private object control3;
		private object control4;
		/// <summary>
		/// Stays null until the first move, then the same instance is reused for every later move.
		/// </summary>
		private object listHelper;
		private object resourceText5;
		private object resourceText6;
		private object resourceText7;
		private object resourceText8;
		private object resourceText9;
		private object resourceText10;
		private object resourceText11;
		private object resourceText12;
		private object components;
		private object control5;
		private object control6;
		/// <summary>
		/// Passed as the owner argument of ShowConfirmation when the reload link is clicked.
		/// </summary>
		private object confirmationOwner;
		/// <summary>
		/// The list box handed to ApplySelectionToList. The helper, not this form, changes its item
		/// order.
		/// </summary>
		private object componentListBox;
		private object control7;
		private object control8;
		private object control9;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ComponentSelectionForm()
		{
			// Runs before any GetResourceObject call, so its setup comes before every resource
			// lookup in this constructor.
			ComponentSelectionForm.InitializeRuntime();
			this.resourceText1 = ComponentSelectionForm.GetResourceObject(411728);
			this.resourceText2 = ComponentSelectionForm.GetResourceObject(411820);
			this.resourceText3 = ComponentSelectionForm.GetResourceObject(411912);
			this.resourceText4 = ComponentSelectionForm.GetResourceObject(335886);
			this.resourceText5 = ComponentSelectionForm.GetResourceObject(411964);
			this.resourceText6 = ComponentSelectionForm.GetResourceObject(50008);
			this.resourceText7 = ComponentSelectionForm.GetResourceObject(48824);
			this.resourceText8 = ComponentSelectionForm.GetResourceObject(164084);
			this.resourceText9 = ComponentSelectionForm.GetResourceObject(164164);
			this.resourceText10 = ComponentSelectionForm.GetResourceObject(412032);
			this.resourceText11 = ComponentSelectionForm.GetResourceObject(412124);
			this.resourceText12 = ComponentSelectionForm.GetResourceObject(412560);
			// Called last, after all twelve resource fields hold their values.
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ComponentSelectionForm_Load(object sender, EventArgs e)
		{
			// The flag brackets the load with no finally. If LoadComponentList throws, isLoading
			// stays true.
			this.isLoading = true;
			// The form is found from this control and passed with true to
			// DocumentService.SetTopMost, before the list is filled.
			ComponentSelectionForm.SetFormState(ComponentSelectionForm.GetParentForm(this), true);
			this.LoadComponentList();
			this.isLoading = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReloadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The list reloads only on a true result. A false answer keeps the current items and
			// their order.
			bool confirmed = ComponentSelectionForm.ShowConfirmation(1128, 10, this.confirmationOwner, null);
			if (confirmed)
			{
				this.LoadComponentList();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MoveUpButton_Click(object sender, EventArgs e)
		{
			this.MoveSelectedItems(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MoveDownButton_Click(object sender, EventArgs e)
		{
			this.MoveSelectedItems(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MoveSelectedItems(bool moveUp)
		{
			// Lazy creation means a form that never moves an item never builds a helper.
			if (this.listHelper == null)
			{
				this.listHelper = new WinFormsHelpers.UiHelpers();
			}
			// Only the direction is chosen here. The helper receives the list box itself and
			// reorders its selected items.
			ComponentSelectionForm.ApplySelectionToList(this.listHelper, this.componentListBox, moveUp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ComponentListBox_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyCode carries no modifier bits, so Shift+Up or Ctrl+Down also move items. Keys
			// other than Up and Down do nothing.
			if (ComponentSelectionForm.GetKeyCode(e) == Keys.Up)
			{
				this.MoveSelectedItems(true);
			}
			else if (ComponentSelectionForm.GetKeyCode(e) == Keys.Down)
			{
				this.MoveSelectedItems(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ComponentSelectionForm.ShowHelpTopic(58);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose and only when set. The base
			// dispose runs in every case.
			if (disposing && this.components != null)
			{
				ComponentSelectionForm.DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ComponentSelectionForm()
		{
			// Runs once per type, before the first instance is built, so InitializeStaticData
			// always precedes InitializeRuntime.
			ComponentSelectionForm.InitializeStaticData();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			Startup3.StartupHelper.wyRleUtzVsyjD();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(int id)
		{
			// Returns whatever ResourceLoader.GetString gives for the id, typed as object.
			return ResourceProvider.ResourceLoader.GetString(id);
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
		internal static object GetParentForm(object control)
		{
			// FindForm starts at the control itself and stops at the first Form. Called with this
			// form, it returns the form itself. For a control not on any form, it returns null.
			return ((Control)control).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormState(object form, bool state)
		{
			AppHost.DocumentService.SetTopMost(form, state);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ShowConfirmation(int messageId, int kind, object owner, object argument)
		{
			// The bool comes straight from MessageBoxService. This form only supplies the message
			// id, the kind, the owner and the argument.
			return MessageBoxes.MessageBoxService.WZg1V2MBKBq(messageId, kind, owner, argument);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveModelDoc()
		{
			return AppHost.DocumentService.GetActiveDocument();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDocumentType(object document)
		{
			// The int is the SolidWorks document type code of IModelDoc2. An object that is not a
			// model document fails the cast with InvalidCastException.
			return ((IModelDoc2)document).GetType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseDocument(object document)
		{
			// Only hands the reference to ObjectReleaser.Release. No SolidWorks close call is made
			// here.
			Listing.ObjectReleaser.Release(document);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDocumentTitle(object document)
		{
			return ((IModelDoc2)document).GetTitle();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			// A null argument casts to a null string, which concatenation treats as empty. For
			// example, "a", null, "c" gives "ac".
			return ((string)first + (string)second) + (string)third;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object text, char value)
		{
			// Returns -1 when the character is absent. In "A-B-C", '-' gives 1 here and 3 from
			// LastIndexOfChar.
			return ((string)text).IndexOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LastIndexOfChar(object text, char value)
		{
			return ((string)text).LastIndexOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object text, int startIndex)
		{
			// A start equal to the length gives "". A start beyond it throws. Example: in
			// "Part1-2", LastIndexOfChar for '-' is 5, and SubstringFrom(text, 6) gives "2". A
			// LastIndexOf result of -1 plus 1 gives 0, which is the whole string.
			return ((string)text).Substring(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return (string)first + (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComponentByName2(object assembly, object name)
		{
			// The lookup runs on the document cast to IAssemblyDoc, so a part or drawing document
			// fails the cast.
			return ((IAssemblyDoc)assembly).GetComponentByName((string)name);
		}

		/// <summary>
		/// Sorts in place with the default string comparer, which is culture-sensitive rather than
		/// ordinal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SortStringList(object list)
		{
			((List<string>)list).Sort();
		}

		/// <summary>
		/// Returns the list box's live collection, so clearing or adding through it changes the
		/// visible list at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListItems(object listBox)
		{
			return ((ListBox)listBox).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearListItems(object items)
		{
			((ListBox.ObjectCollection)items).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToStringArray(object list)
		{
			// Copies the list, so later changes to the List<string> do not reach the array.
			return ((List<string>)list).ToArray();
		}

		/// <summary>
		/// The string[] from ToStringArray passes the object[] cast through array covariance.
		/// AddRange appends the items in array order after any existing items.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddListItems(object items, object values)
		{
			((ListBox.ObjectCollection)items).AddRange((object[])values);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		/// <summary>
		/// The components, target and moveWhere values pass to IAssemblyDoc.ReorderComponents
		/// unchanged, and its bool result is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReorderAssemblyComponents(object assembly, object components, object target, int moveWhere)
		{
			return ((IAssemblyDoc)assembly).ReorderComponents(components, target, moveWhere);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringCount(object list)
		{
			return ((List<string>)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplySelectionToList(object helper, object listBox, bool moveUp)
		{
			((WinFormsHelpers.UiHelpers)helper).ReorderSelectedItems((ListBox)listBox, moveUp);
		}

		/// <summary>
		/// Modal: returns only after the form closes, with the result it closed with.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object args)
		{
			return ((KeyEventArgs)args).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowHelpTopic(int topic)
		{
			ExitService.HelpLauncher.ShowHelpTopic(topic);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		/// <summary>
		/// Pair with ResumeControlLayout. Property changes made between the two calls are laid out
		/// together instead of one by one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object button, FlatStyle value)
		{
			((ButtonBase)button).FlatStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object button, ContentAlignment value)
		{
			((ButtonBase)button).ImageAlign = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		/// <summary>
		/// Each call adds another subscription. Calling twice on the same control runs the handler
		/// twice per click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object label, bool value)
		{
			((Label)label).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkClickedHandler(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object control, bool value)
		{
			((Control)control).AllowDrop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object listControl, bool value)
		{
			((ListControl)listControl).FormattingEnabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemHeight(object listBox, int value)
		{
			((ListBox)listBox).ItemHeight = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionMode(object listBox, SelectionMode value)
		{
			((ListBox)listBox).SelectionMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddKeyDownHandler(object control, object handler)
		{
			((Control)control).KeyDown += (KeyEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseDoubleClickHandler(object control, object handler)
		{
			((Control)control).MouseDoubleClick += (MouseEventHandler)handler;
		}

		/// <summary>
		/// These dimensions are the design-time basis. At run time, controls scale by the ratio of
		/// the current dimensions to these, so 6x13 against 7x15 scales widths by 7/6.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		/// <summary>
		/// Adding a control makes this collection's owner its parent. A control already in another
		/// collection is removed from that one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimizeBox(object form, bool value)
		{
			((Form)form).MinimizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		/// <summary>
		/// Load fires once, before the form is first shown, which is when the list first fills.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// With false, pending layout is not forced. PerformControlLayout then applies it in one
		/// pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStaticData()
		{
			// Whatever Bootstrap2.StaticInitializer sets up is in place before any instance
			// constructor runs.
			Bootstrap2.StaticInitializer.Initialize();
		}
	}
}
