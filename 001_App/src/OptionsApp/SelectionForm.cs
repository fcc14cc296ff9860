/*
 * Shows a form with eight checkboxes and collects the text of the ticked ones into SelectedItems.
 * Labels come from a numbered string table through LookupResource. The many static helpers wrap
 * Windows Forms property setters and event hookups behind object-typed parameters, casting each
 * argument to the type they need. CheckControls gathers the eight checkbox fields into an array
 * that CheckedToFunc walks, and both the load handler and CheckedToFunc also call into the host
 * application through CompareObjects and MatchesName. The checkbox fields must hold controls
 * before CheckControls is read, otherwise its array holds nulls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace OptionsApp
{
    partial class SelectionForm : Form
    {
        /// <summary>
        /// Replaced with a fresh list each time CheckedToFunc runs, so earlier selections are
        /// dropped rather than accumulated.
        /// </summary>
        internal List<string> SelectedItems;
        #region Элементы Формы
        /// <summary>
        /// Field initializers run before the constructor body, so every label text is fetched from
        /// the string table before InitializeComponent is called.
        /// </summary>
        private object headerText = LookupResource(187196);
        private object extraText1 = LookupResource(17220);
        private object extraText2 = LookupResource(17248);
        private object optionText1 = LookupResource(5528);
        private object optionText2 = LookupResource(5448);
        private object optionText3 = LookupResource(5368);
        private object optionText4 = LookupResource(5608);
        private object optionText5 = LookupResource(5688);
        private object optionText6 = LookupResource(5768);
        private object optionText7 = LookupResource(5872);
        private object optionText8 = LookupResource(5924);
        private object components;
        /// <summary>
        /// Held as object; CheckControls and the helpers cast them back to Control or CheckBox when
        /// used.
        /// </summary>
        private object checked1;
        private object checked2;
        private object checked3;
        private object checked4;
        private object checked5;
        /// <summary>
        /// Declaration order here does not matter, because CheckControls lists the boxes by their
        /// number, one through eight.
        /// </summary>
        private object checked8;
        private object checked7;
        private object checked6;
        private object button1;
        private object button2;
        #endregion 

        /// <summary>
        /// InitializeComponent lives in the other part of this partial class and sets up the form's
        /// controls.
        /// </summary>
        internal SelectionForm()
        { 
            InitializeComponent();
        }
        #region общие методы для контроллов Формы и ее свойств
        /// <summary>
        /// Has the EventHandler shape so it can be attached with AddLoadHandler; it hands the
        /// current checkbox array and a looked-up string to the host's Compare.
        /// </summary>
        void checkFormLoad(object sender, System.EventArgs e)
        {
            CompareObjects(CheckControls, LookupResource(187248));
        }
        //перебор чекнутых чекбоксов формы
        //добавляем массив на лету
        private void CheckedToFunc(object x, System.EventArgs r)
        {
            MatchesName(CheckControls, LookupResource(187248));
            // For example, if only boxes 2 and 5 are ticked, the list ends up holding their two
            // texts in that order.
            SelectedItems = new List<string>();
            foreach(Control e in CheckControls)
            {
                // Throws InvalidCastException if an entry is not a CheckBox, and
                // NullReferenceException if a checkbox field is still null.
                if(((CheckBox)e).Checked)
                {
                    SelectedItems.Add(e.Text);
                }
            }
        }
        /// <summary>
        /// Closing a form that was not shown modally also disposes it.
        /// </summary>
        void ClickControlm(object sender, System.EventArgs e)
        {
            //кликаем скрывать Форму
            this.Close();
        }
        //список контроллеров формы
        Control[] CheckControls
        { 
            get
            {
                // Builds a new array on every read, so it always reflects whatever the fields hold
                // at that moment.
                Control[] controls = new Control[8] { (Control)checked1, (Control)checked2, (Control)checked3, (Control)checked4, (Control)checked5, (Control)checked6, (Control)checked7, (Control)checked8 };
                return controls;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose; finalizer calls
            // pass false and skip it.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Returns whatever the string table yields for the index, typed as object.
        /// </summary>
        internal static object LookupResource(int index)
        {
            return ResourceProvider.StringTable.GetString(index);
        }

        /// <summary>
        /// Forwards to the host application instance and returns its result unchanged.
        /// </summary>
        internal static int CompareObjects(object first, object second)
        {
            return AddInHost.AppInstance.Compare(first, second);
        }

        internal static bool MatchesName(object first, object second)
        {
            return AddInHost.AppInstance.Matches(first, second);
        }

        internal static bool IsChecked(object control)
        {
            // Throws InvalidCastException when the argument is not a CheckBox; the other setters
            // behave the same way for their target types.
            return ((CheckBox)control).Checked;
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetChecked(object control, bool value)
        {
            ((CheckBox)control).Checked = value;
        }

        internal static void SetCheckState(object control, CheckState value)
        {
            ((CheckBox)control).CheckState = value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        /// <summary>
        /// The value is cast to string, so a non-string throws, while null passes through and is
        /// assigned.
        /// </summary>
        internal static void SetText(object control, object value)
        {
            ((Control)control).Text = (string)value;
        }

        internal static void SetUseVisualStyleBackColor(object control, bool value)
        {
            ((ButtonBase)control).UseVisualStyleBackColor = value;
        }

        internal static Color MakeColor(int red, int green, int blue)
        {
            // Alpha is fixed at 255, so MakeColor(255, 0, 0) gives opaque red; any component
            // outside 0–255 throws ArgumentException.
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        internal static void SetDialogResult(object button, DialogResult value)
        {
            ((Button)button).DialogResult = value;
        }

        internal static void SetFlatStyle(object control, FlatStyle value)
        {
            ((ButtonBase)control).FlatStyle = value;
        }

        /// <summary>
        /// Uses +=, so attaching the same handler twice makes it run twice per click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        /// <summary>
        /// Returns the ControlCollection as object; AddControl casts it back before adding.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static void SetMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        internal static void SetName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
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
        /// Passing true performs any pending layout immediately once the suspension started by
        /// SuspendControlLayout is lifted.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool value)
        {
            ((Control)control).ResumeLayout(value);
        }

        /// <summary>
        /// Forces a layout pass now, regardless of whether layout is pending.
        /// </summary>
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
    }
}
