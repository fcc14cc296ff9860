/*
 * Shows a Windows Forms dialog for choosing a drafting standard from a list, a standard file to
 * load and one of five unit options, and applies the checked choices to a SolidWorks document. The
 * constructor fills resource strings, builds the controls and restores their earlier state through
 * SharedState.AppState, and the Save button stores the same ten controls under the same key.
 * ApplyDraftingStandard reads the controls and, for each checked option, writes an integer user
 * preference or loads the file on the document's extension, reporting exceptions through
 * DiagnosticLogger. Almost all of the static members cast an object argument to a Forms, file or
 * SolidWorks type and make one call.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using swtoolbar;

namespace DrawingStandards
{
    internal partial class DraftingStandardForm : Form
    {

      /// <summary>
      /// Seventeen resource strings, text1 to text17, all assigned by the constructor before
      /// InitializeComponent runs.
      /// </summary>
      private object     text1;

      private object     text2;
      /// <summary>
      /// True only while the constructor restores saved control state, and false at every other
      /// time.
      /// </summary>
      private bool isLoadingState;

      private object     text3;
      private object     text4;
      
      private object     text5;
      private object     text6;

      private object     text7;
      private object     text8;

      private object     text9;
      private object     text10;

      private object     text11;
      private object     text12;
      private object     text13;

      private object     text14;
      
      private object     text15;
      
      private object     text16;
      
      private object     text17;
      /// <summary>
      /// Disposed in Dispose(bool) only when it is not null and disposing is true.
      /// </summary>
      private object     components;
      private object     standardComboBox;
      
      private object     control1;
      private object     setStandardCheckBox;
      private object     saveButton;
      private object     closeButton;
      private object     control4;
      private object     setUnitsCheckBox;
      private object     unitOption2RadioButton;
      private object     unitOption1RadioButton;
      private object     unitOption5RadioButton;
      private object     unitOption3RadioButton;
      private object     unitOption4RadioButton;
      private object     control5;
      private object     loadStandardFileCheckBox;
      private object     standardFileTextBox;
      private object     browseButton;

      internal  DraftingStandardForm ()
        {
            // Runs on every construction, after the static constructor has already run
            // InitializeToolLibraries once for the type.
            InitializeLibraries ();
				this.text1  =  LookupText (90482);
				this.text2  =  LookupText (90662);
				this.text3  =  LookupText (211280);
				this.text4  =  LookupText (211396);
				this.text5  =  LookupText (17192);
				this.text6  =  LookupText (211488);
				this.text7  =  LookupText (191024);
				this.text8  =  LookupText (208854);
				this.text9  =  LookupText (208946);
				this.text10  =  LookupText (209038);
				this.text11  =  LookupText (209130);
				this.text12  =  LookupText (209494);
				this.text13  =  LookupText (110766);
				this.text14  =  LookupText (17220);
				this.text15  =  LookupText (82060);
				this.text16  =  LookupText (211620);
				this.text17  =  LookupText (57924);
				// Builds the controls, so the state restore below must come after it, because
				// GetStateControls reads these control fields.
				this.InitializeComponent ();
				this.isLoadingState = true;
              // Restores saved control state by passing the ten controls and a looked-up key to
              // SharedState.AppState.LoadControlStates, even though the wrapper is named
              // CompareObjects.
              CompareObjects(this.GetStateControls (), LookupText (211776));
              this.isLoadingState = false;

        }

      private void SaveButton_Click(object sender, EventArgs e)
        {
				// Passes the same controls and the same key that the constructor restores from to
				// SharedState.AppState.SaveControlStates, so values saved here are the ones the
				// next form restores.
				IsSameObject(this.GetStateControls (), LookupText (211776));

			}

      private void CloseButton_Click(object sender, EventArgs e)
        {
				CloseForm(this);
			}

        /// <summary>
        /// Both the restore and the save use this array, so each control always sits in the same
        /// slot: 0 to 2 are the three option checkboxes, 3 is the combo box, 4 to 8 are the unit
        /// radio buttons in a mixed order, and 9 is the file text box.
        /// </summary>
        private Control[] GetStateControls ()
        {
				Control[] c  = new  Control[10];
				c[4]  = ((Control) (this.unitOption1RadioButton));
				c[5]  = ((Control) (this.unitOption4RadioButton));
				c[1]  = ((Control) (this.loadStandardFileCheckBox));
				c[8]  = ((Control) (this.unitOption5RadioButton));
				c[2]  = ((Control) (this.setUnitsCheckBox));
				c[0]  = ((Control) (this.setStandardCheckBox));
				c[7]  = ((Control) (this.unitOption2RadioButton));
				c[6]  = ((Control) (this.unitOption3RadioButton));
				c[3]  = ((Control) (this.standardComboBox));
				c[9]  = ((Control) (this.standardFileTextBox));
				return  c;
			}

      private void Ignore_Click(object sender, EventArgs e)
        {
        }

      /// <summary>
      /// Runs three independent steps in a fixed order, each gated by its own checkbox, and each
      /// catches its own exception so a failure in one step does not stop the next. Only exceptions
      /// are reported, and the boolean results of the SolidWorks calls are discarded.
      /// </summary>
      internal void ApplyDraftingStandard(ModelDoc2 c)
        {
				string  d;
				int e;
				int bc;
				if (IsChecked (this.setStandardCheckBox))
            {
              // The combo text is compared with seven looked-up strings in turn, and the first
              // exact match picks a value from 1 to 7. For example, text equal to the second
              // string gives 2.
              d = ((string) GetControlText (this.standardComboBox));
              // Starts at -1 so that text matching none of the strings leaves the preference
              // unchanged.
              e = -1;
              if(StringEquals(d, LookupText (211804)))
                {
                  e = 7;
                }
              else if(StringEquals(d, LookupText (211812)))
                {
                  e = 2;
                }
              else if(StringEquals(d, LookupText (211822)))
                {
                  e = 1;
                }
              else if(StringEquals(d, LookupText (211834)))
                {
                  e = 3;
                }
              else if(StringEquals(d, LookupText (211844)))
                {
                  e = 4;
                }
              else if(StringEquals(d, LookupText (211854)))
                {
                  e = 5;
                }
              else if(StringEquals(d, LookupText (211864)))
                {
                  e = 6;
                }

              if (e != -1)
                {
                  // Writes the chosen value as integer user preference 13 with option 0 on the
                  // document's extension.
                  try { SetUserPreference(GetModelExtension(c), 13, 0, e);
                  }
                  catch (System.Exception ex) { ShowError(ConcatStrings(LookupText (211876), GetExceptionMessage((ex)))); }
                }

                }

			// Runs after the standard preference is set, so anything the file sets is written
			// later and is the value left in place.
			if (IsChecked (this.loadStandardFileCheckBox))
            {
              try
                {

                // If the path in the text box names no existing file, the load is skipped without
                // any message.
                if (FileExists(GetControlText (this.standardFileTextBox)))
                    {
                        LoadDraftingStandard2(GetModelExtension(c), GetControlText (this.standardFileTextBox));
                    }
				}
                catch (System.Exception ex) { ShowError(ConcatStrings(LookupText (211900), GetExceptionMessage((ex)))); }
            }

            // Runs last, so if the loaded file also sets this preference, the unit choice made
            // here is the one kept.
            if(IsChecked(this.setUnitsCheckBox))
            {
                bc = -1;
                // Radio buttons are tested in the order 2, 1, 5, 3, 4, and the first checked one
                // wins. With none checked the value stays -1 and nothing is written.
                if(IsRadioChecked(this.unitOption2RadioButton))
                {
                    bc = 2;
                }
                else if(IsRadioChecked(this.unitOption1RadioButton)) 
                {
                    bc = 1;
                }
                else if(IsRadioChecked(this.unitOption5RadioButton) )
                {
                    bc = 5;
                }
                else if(IsRadioChecked(this.unitOption3RadioButton))
                {
                    bc = 3;
                }
                else if (IsRadioChecked(this.unitOption4RadioButton))
                {
                    bc = 4;
                }

                if (bc != -1)
                {
                    // Writes the unit choice as integer user preference 263 with option 0.
                    try { SetUserPreference(GetModelExtension(c), 263, 0, bc);
                    }
                    catch (System.Exception exception) { ShowError(ConcatStrings(LookupText (211924), GetExceptionMessage((exception)))); }
                }
            }
        }

        /// <summary>
        /// Follows the standard Forms dispose pattern: owned components are released only on an
        /// explicit dispose, and the base form is always disposed.
        /// </summary>
        protected override void Dispose (bool c)
        {
            if (c && this.components != null)
            {
                DisposeObject (this.components);
            }

            base.Dispose (c);
        }

        /// <summary>
        /// The language runs this once, before the first instance is built or any static member is
        /// used.
        /// </summary>
        static DraftingStandardForm ()
        {
            InitializeToolLibraries ();
        }

        internal static void InitializeLibraries ()
        {
			ToolInitializer.ToolStartup.Initialize ();
        }

        /// <summary>
        /// Maps an integer id to a string through ResourceLookup.GetString. Every id in this form
        /// goes through here.
        /// </summary>
        internal static object LookupText (int c)
        {
            return Resources.ResourceLookup.GetString (c);
        }

        /// <summary>
        /// Despite its name, this wrapper loads state into the controls and returns the integer
        /// result of that call.
        /// </summary>
        internal static int CompareObjects (object c, object d)
        {
            return SharedState.AppState.LoadControlStates (c, d);
        }

        /// <summary>
        /// Despite its name, this wrapper saves control state and returns the boolean result of
        /// that call.
        /// </summary>
        internal static bool IsSameObject (object c, object d)
        {
            return SharedState.AppState.SaveControlStates (c, d);
        }

        internal static void CloseForm (object c)
        {
            ((Form) c).Close ();
        }

        internal static void SetMultiselect (object c, bool d)
        {
            ((OpenFileDialog) c).Multiselect = d;
        }

        internal static void SetDialogTitle (object c, object d)
        {
            ((FileDialog) c).Title = (string) d;
        }

        internal static void SetDialogFilter (object c, object d)
        {
            ((FileDialog) c).Filter = (string) d;
        }

        internal static object GetSettings ()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        /// <summary>
        /// Reads the path from the settings object passed in, whereas SetLastSelPath writes to
        /// SharedState.AppState instead.
        /// </summary>
        internal static object GetLastSelPath (object c)
        {
            return ((swtoolbar.Properties.Settings) c).KY_LastSelPath;
        }

        internal static void SetInitialDirectory (object c, object d)
        {
            ((FileDialog) c).InitialDirectory = (string) d;
        }

        internal static DialogResult ShowDialog2 (object c)
        {
            return ((CommonDialog) c).ShowDialog ();
        }

        internal static object GetFileName (object c)
        {
            return ((FileDialog) c).FileName;
        }

        internal static void SetControlText (object c, object d)
        {
            ((Control) c).Text = (string) d;
        }

        /// <summary>
        /// Returns -1 when the character does not occur in the string.
        /// </summary>
        internal static int FindLastIndexOf (object c, char d)
        {
            return ((string) c).LastIndexOf (d);
        }

        /// <summary>
        /// Keeps the characters before the given index. For "C:\dir\file.txt", FindLastIndexOf with
        /// '\' gives 6, and TrimFrom at 6 gives "C:\dir". A negative index, such as -1 from a
        /// failed search, throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object TrimFrom (object c, int d)
        {
            return ((string) c).Remove (d);
        }

        internal static void SetLastSelPath (object c)
        {
            SharedState.AppState.KY_LastSelPath = c;
        }

        internal static bool IsChecked (object c)
        {
            return ((CheckBox) c).Checked;
        }

        internal static object GetControlText (object c)
        {
            return ((Control) c).Text;
        }

        /// <summary>
        /// Uses the string equality operator, which compares characters exactly and
        /// case-sensitively, treats two nulls as equal, and returns false when only one side is
        /// null.
        /// </summary>
        internal static bool StringEquals (object c, object d)
        {
            return (string) c == (string) d;
        }

        internal static object GetModelExtension (object c)
        {
            return ((IModelDoc2) c).Extension;
        }

        /// <summary>
        /// Passes the preference id, option and value straight to SetUserPreferenceInteger and
        /// returns its success flag.
        /// </summary>
        internal static bool SetUserPreference (object c, int d, int e, int o)
        {
            return ((IModelDocExtension) c).SetUserPreferenceInteger (d, e, o);
        }

        internal static object GetExceptionMessage (object c)
        {
            return ((Exception) c).Message;
        }

        internal static object ConcatStrings (object c, object d)
        {
            return string.Concat ((string) c, (string) d);
        }

        /// <summary>
        /// Sends every error message from ApplyDraftingStandard to DiagnosticLogger.Report.
        /// </summary>
        internal static void ShowError (object c)
        {
            DiagnosticsLogging.DiagnosticLogger.Report (c);
        }

        /// <summary>
        /// File.Exists returns false for a null or empty path rather than throwing.
        /// </summary>
        internal static bool FileExists (object c)
        {
            return File.Exists ((string) c);
        }

        internal static bool LoadDraftingStandard2 (object c, object d)
        {
            return ((IModelDocExtension) c).LoadDraftingStandard ((string) d);
        }

        internal static bool IsRadioChecked (object c)
        {
            return ((RadioButton) c).Checked;
        }

        internal static void DisposeObject (object c)
        {
            ((IDisposable) c).Dispose ();
        }

        internal static void SuspendControlLayout (object c)
        {
            ((Control) c).SuspendLayout ();
        }

        /// <summary>
        /// Does the same as SuspendControlLayout.
        /// </summary>
        internal static void SuspendChildLayout (object c)
        {
            ((Control) c).SuspendLayout ();
        }

        internal static void SetFormattingEnabled (object c, bool d)
        {
            ((ListControl) c).FormattingEnabled = d;
        }

        internal static object GetComboItems (object c)
        {
            return ((ComboBox) c).Items;
        }

        /// <summary>
        /// The second argument must be an object array, or the cast throws InvalidCastException.
        /// </summary>
        internal static void AddComboItems (object c, object d)
        {
            ((ComboBox.ObjectCollection) c).AddRange ((object[]) d);
        }

        internal static void SetLocation (object c, Point d)
        {
            ((Control) c).Location = d;
        }

        internal static void SetControlName (object c, object d)
        {
            ((Control) c).Name = (string) d;
        }

        internal static void SetSize (object c, Size d)
        {
            ((Control) c).Size = d;
        }

        internal static void SetTabIndex (object c, int d)
        {
            ((Control) c).TabIndex = d;
        }

        internal static object GetControls (object c)
        {
            return ((Control) c).Controls;
        }

        /// <summary>
        /// Adds to whatever collection GetControls or GetChildControls returned, and the two behave
        /// the same way.
        /// </summary>
        internal static void AddControl (object c, object d)
        {
            ((Control.ControlCollection) c).Add ((Control) d);
        }

        internal static void SetGroupBoxTabStop (object c, bool d)
        {
            ((GroupBox) c).TabStop = d;
        }

        internal static void SetAutoSize (object c, bool d)
        {
            ((Control) c).AutoSize = d;
        }

        internal static void SetUseVisualStyle (object c, bool d)
        {
            ((ButtonBase) c).UseVisualStyleBackColor = d;
        }

        internal static void SetAnchor (object c, AnchorStyles d)
        {
            ((Control) c).Anchor = d;
        }

        /// <summary>
        /// Builds an opaque colour from red, green and blue. Each value must be between 0 and 255,
        /// or Color.FromArgb throws ArgumentException.
        /// </summary>
        internal static Color MakeColor (int c, int d, int e)
        {
            return Color.FromArgb (c, d, e);
        }

        internal static void SetBackColor (object c, Color d)
        {
            ((Control) c).BackColor = d;
        }

        internal static void SetFlatStyle (object c, FlatStyle d)
        {
            ((ButtonBase) c).FlatStyle = d;
        }

        /// <summary>
        /// The second argument must be an EventHandler, or the cast throws before anything is
        /// subscribed.
        /// </summary>
        internal static void AddClickHandler (object c, object d)
        {
            ((Control) c).Click += (EventHandler) d;
        }

        internal static void SetChecked (object c, bool d)
        {
            ((RadioButton) c).Checked = d;
        }

        internal static void SetRadioTabStop (object c, bool d)
        {
            ((RadioButton) c).TabStop = d;
        }

        internal static void SetAllowDrop (object c, bool d)
        {
            ((Control) c).AllowDrop = d;
        }

        internal static void SetBorderStyle (object c, BorderStyle d)
        {
            ((TextBoxBase) c).BorderStyle = d;
        }

        internal static void SetTag (object c, object d)
        {
            ((Control) c).Tag = d;
        }

        internal static void SetFont (object c, object d)
        {
            ((Control) c).Font = (Font) d;
        }

        internal static void SetLabelTabStop (object c, bool d)
        {
            ((Label) c).TabStop = d;
        }

        internal static void AddLinkClickedHandler (object c, object d)
        {
            ((LinkLabel) c).LinkClicked += (LinkLabelLinkClickedEventHandler) d;
        }

        internal static void SetAutoScaleDimensions (object c, SizeF d)
        {
            ((ContainerControl) c).AutoScaleDimensions = d;
        }

        internal static void SetAutoScaleMode (object c, AutoScaleMode d)
        {
            ((ContainerControl) c).AutoScaleMode = d;
        }

        internal static void SetClientSize (object c, Size d)
        {
            ((Form) c).ClientSize = d;
        }

        internal static object GetChildControls (object c)
        {
            return ((Control) c).Controls;
        }

        internal static void SetMaximizeBox (object c, bool d)
        {
            ((Form) c).MaximizeBox = d;
        }

        /// <summary>
        /// Sets the same Name property as SetControlName.
        /// </summary>
        internal static void SetFormName (object c, object d)
        {
            ((Control) c).Name = (string) d;
        }

        internal static void SetShowIcon (object c, bool d)
        {
            ((Form) c).ShowIcon = d;
        }

        internal static void SetStartPosition (object c, FormStartPosition d)
        {
            ((Form) c).StartPosition = d;
        }

        internal static void AddLoadHandler (object c, object d)
        {
            ((Form) c).Load += (EventHandler) d;
        }

        /// <summary>
        /// Passing true also carries out any layout queued while layout was suspended.
        /// </summary>
        internal static void ResumeControlLayout (object c, bool d)
        {
            ((Control) c).ResumeLayout (d);
        }

        internal static void PerformControlLayout (object c)
        {
            ((Control) c).PerformLayout ();
        }

        internal static void ResumeChildLayout (object c, bool d)
        {
            ((Control) c).ResumeLayout (d);
        }

        /// <summary>
        /// Called only from the static constructor, so it runs once for the type.
        /// </summary>
        internal static void InitializeToolLibraries ()
        {
            LibraryBootstrap.Bootstrapper.Initialize ();
        }
    }
}
