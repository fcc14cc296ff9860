/*
 * Provides a Windows Forms window for a SolidWorks tool that can read comma-separated coordinate
 * triples from a text file and find the largest face area across a part's solid bodies. The
 * constructor runs InitializeSettings, loads string-table entries into fields, builds the
 * controls, then disables firstControl when CheckLicense returns false. On load, the containing
 * form is passed with true to AppMonitor.SetTopMost. Nearly every framework or SolidWorks call
 * goes through a small static helper that takes object arguments and casts them, so a wrong
 * argument type surfaces as an InvalidCastException inside that helper.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace FaceAreaTool
{
    internal partial class FaceAreaForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The settingKey fields hold string-table entries fetched by numeric id in the constructor
        /// and are typed as object, so any caller must cast them to string before using them as
        /// text.
        /// </summary>
        private System.Object settingKey1;
        private System.Object settingKey2;
        private System.Object settingKey3;
        private System.Object settingKey4;
        private Object settingKey5;
        private Object settingKey6;
        private Object settingKey7;
        private Object emptyValue;
        private bool stateFlag;
        private Object settingKey8;
        private System.Object settingKey9;
        private System.Object settingKey10;
        private System.Object settingKey11;
        private System.Object settingKey12;
        private System.Object settingKey13;
        /// <summary>
        /// components is the field Dispose releases, and it does so only when the field is
        /// non-null.
        /// </summary>
        private object components;
        private object firstControl;
        private object secondControl;
        private object thirdControl;
        private object fourthControl;

        private object fifthControl;

        static FaceAreaForm()
        {
            // A static constructor runs once, before the first instance is built or any static
            // member is used, so InitializeStatics has finished before the constructor's
            // string-table lookups.
            InitializeStatics();
        }

        internal FaceAreaForm()
        {
            // Runs before the GetResourceObject calls below so that its static work is done before
            // any entry is fetched.
            InitializeSettings();
            settingKey1 = GetResourceObject(429072);
            settingKey2 = GetResourceObject(429124);
            settingKey3 = GetResourceObject(429344);
            settingKey4 = GetResourceObject(429524);
            settingKey5 = GetResourceObject(429720);
            settingKey6 = GetResourceObject(429772);
            settingKey7 = GetResourceObject(430120);
            emptyValue = "";
            settingKey8 = GetResourceObject(430404);
            settingKey9 = GetResourceObject(430496);
            settingKey10 = GetResourceObject(430692);
            settingKey11 = GetResourceObject(430936);
            settingKey12 = GetResourceObject(431180);
            settingKey13 = GetResourceObject(103354);
            InitializeComponent();
            // firstControl must already hold a Control here, because SetControlEnabled casts it
            // and sets Enabled, and a null field would throw NullReferenceException.
            bool licensed = CheckLicense();
            if (!licensed)
            {
                SetControlEnabled(firstControl, false);
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // FindForm returns this form itself when it is top level, returns the hosting form
            // when it is embedded, and gives null when no form contains it.
            var form = GetParentForm(this);
            SetFormState(form, true);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Returns a flat array in which every three values are one point, so n accepted lines give
        /// 3n doubles. For example, a line that splits into "6", "7", "8" and "9" adds only 6, 7
        /// and 8.
        /// </summary>
        private double[] ReadCoordinates(string path)
        {
            // The file is decoded as ASCII, so bytes above 127 do not come through as their
            // original characters.
            List<string> lines = TextFileTools.TextHelpers2.ReadAllLines(path, GetAsciiEncoding(), false);
            List<double> values = new List<double>();

            string line;

            for (int index = 0; index < GetListCount(lines); index++)
            {
                // An empty char array makes TrimStart and TrimEnd strip white space, so lines of
                // only spaces or tabs become empty and are skipped next.
                line = (string)TrimEndChars(TrimStartChars(lines[index], new char[0]), new char[0]);

                if (GetStringLength(line) == 0)
                {
                    continue;
                }

                // Rewrites the line through a fixed chain of string-table substitutions before
                // splitting. Each step feeds the next, so reordering them can change the result,
                // and an entry that is not in the line leaves it unchanged.
                line = (string) ReplaceText(ReplaceText(ReplaceText(ReplaceText(ReplaceText(ReplaceText(line, GetResourceObject(41424), GetResourceObject(4592)), GetResourceObject(41424), GetResourceObject(4592)), GetResourceObject(41424), GetResourceObject(4592)), GetResourceObject(147290), GetResourceObject(9686)), GetResourceObject(41424), GetResourceObject(9686)), GetResourceObject(4592), GetResourceObject(9686));

                string[] parts = (string[])SplitText(line, new char[] { ',' });
                // Lines with fewer than three comma-separated fields are dropped silently instead
                // of failing the read.
                if (parts.Length < 3)
                {
                    continue;
                }

                // ParseDouble throws on text it cannot parse, and nothing here catches it. One
                // malformed field, such as the empty middle one in "1,,3", therefore ends the
                // whole read with FormatException, and values already collected are lost.
                values.Add(ParseDouble(parts[0]));

                values.Add(ParseDouble(parts[1]));

                values.Add(ParseDouble(parts[2]));
            }

            return (double[]) ToDoubleArray(values);
        }

        /// <summary>
        /// Scans every face of every solid body in the part and keeps the largest GetArea value,
        /// starting from 0, so a part with no solid bodies or faces returns 0. For faces of area
        /// 0.02, 0.05 and 0.01, the result is 0.05.
        /// </summary>
        private double GetLargestFaceArea(ModelDoc2 model)
        {
            double largestArea = 0;

            // Any exception, such as a model that is not a part document failing the PartDoc cast,
            // is passed to LogError, and the largest area found up to that point is returned
            // instead.
            try
            {
                PartDoc part = (PartDoc)model;

                // Only solid bodies are requested, and the second argument restricts the list to
                // visible ones.
                object[] bodies = (object[])part.GetBodies2((int)swBodyType_e.swSolidBody, true);

                Body2 body;

                Face2 face;

                object[] bodyList = bodies;

                object item;

                for (int index = 0; index < bodyList.Length; index++)
                {
                    item = bodyList[index];

                    body = (Body2) item;

                    // Null entries are skipped so that one missing body does not stop the scan.
                    if (body == null)
                    {
                        continue;
                    }

                    GetFaceCount2(body);

                    face = (Face2)body.GetFirstFace();

                    // Faces form a chain ended by a null from GetNextFace. The as-cast also yields
                    // null for any result that is not a Face2, which ends the loop.
                    while (face != null)
                    {
                        largestArea = MaxOfTwo(largestArea, GetFaceArea(face));

                        face = face.GetNextFace() as Face2;
                    }
                }

            }
            catch (Exception ex)
            {
                LogError(GetExceptionMessage(ex));
            }

            return largestArea;
        }

        /// <summary>
        /// Components are released only on an explicit Dispose, when disposing is true, while the
        /// base class receives the call in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                
                DisposeObject(components);
                
            }
            base.Dispose(disposing);
        }

        internal static void InitializeSettings()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        /// <summary>
        /// Looks up a string-table entry by its numeric id and returns it as object. The ids are
        /// opaque keys, so changing one changes which entry a field or replacement uses.
        /// </summary>
        internal static object GetResourceObject(int id)
        {
            return StringResources.StringTable.GetString(
                                            id);
        }

        /// <summary>
        /// The result decides in the constructor whether firstControl stays enabled.
        /// </summary>
        internal static bool CheckLicense()
        {
            return PptAuthorTools.PresentationAddin.AreEmptyStringsEqual();
        }

        internal static void SetControlEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void SetFormState(object form, bool value)
        {
            ProcessMonitor.Utilities.AppMonitor.SetTopMost(
                                                         form,
                                                         value);
        }

        internal static void ReleaseObject(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(
                                                     value);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Forwards value to SolidWorksLauncher.IsApplicationReady and returns that result as is,
        /// performing no conversion of its own.
        /// </summary>
        internal static bool ConvertBoolean(bool value)
        {
            return SolidWorksAutomation2.SolidWorksLauncher.IsApplicationReady(
                                          value);
        }

        internal static object GetSubdirectories(object directory)
        {
            return ((DirectoryInfo)directory).GetDirectories();
        }

        internal static object GetFilesByPattern(object directory, object pattern)
        {
            return ((DirectoryInfo)directory).GetFiles((string)pattern);
        }

        internal static object GetFullName(object entry)
        {
            return ((FileSystemInfo)entry).FullName;
        }

        /// <summary>
        /// Accepts only a List&lt;string&gt;, and any other list type throws InvalidCastException.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }

        internal static object GetAsciiEncoding()
        {
            return Encoding.ASCII;
        }

        /// <summary>
        /// Passing an empty char array trims white space, which ReadCoordinates relies on.
        /// </summary>
        internal static object TrimStartChars(object text, object chars)
        {
            return ((string)text).TrimStart((char[])chars);
        }

        internal static object TrimEndChars(object text, object chars)
        {
            return ((string)text).TrimEnd((char[])chars);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue,
                                             (string)newValue);
        }

        /// <summary>
        /// Consecutive separators yield empty entries, which ParseDouble later rejects.
        /// </summary>
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Parsing uses the invariant culture, so "1.5" is read the same way on every machine.
        /// Null text gives 0, and malformed text throws FormatException.
        /// </summary>
        internal static double ParseDouble(object text)
        {
            return Convert.ToDouble((string)text, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static object ToDoubleArray(object list)
        {
            // Copies the list into a new array, so later changes to the list do not affect the
            // returned values.
            return ((System.Collections.Generic.List<double>)list).ToArray();
        }

        internal static Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Builds a Microsoft.CSharp runtime binder that converts a dynamic value to type, with
        /// context as the type whose accessibility the conversion is checked from.
        /// </summary>
        internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, Type type, Type context)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(
                                     flags,
                                     type,
                                     context);
        }

        internal static int GetFaceCount2(object body)
        {
            return ((IBody2)body).GetFaceCount();
        }

        internal static double GetFaceArea(object face)
        {
            return ((IFace2)face).GetArea();
        }

        internal static double MaxOfTwo(double first, double second)
        {
            return Math.Max(first, second);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// GetLargestFaceArea's catch block uses this to record a failure without rethrowing it.
        /// </summary>
        internal static void LogError(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportSilently(
                                                     message);
        }

        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        /// <summary>
        /// Pairs with ResumeControlLayout, and layout changes made in between are deferred until
        /// the resume.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        /// <summary>
        /// Casts to ButtonBase, so only buttons, check boxes and similar controls are accepted.
        /// </summary>
        internal static void SetFlatStyle(object control, FlatStyle value)
        {
            ((ButtonBase)control).FlatStyle = value;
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

        internal static void SetText(object control, object value)
        {
            ((Control)control).Text = (string)value;
        }

        internal static void SetUseVisualStyleBackColor(object control, bool value)
        {
            ((ButtonBase)control).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Adds a handler rather than replacing one, so calling this twice with the same delegate
        /// makes it run twice per click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (System.EventHandler)handler;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static global::System.Drawing.Color GetRedColor()
        {
            global::System.Drawing.Color result = global::System.Drawing.Color.Red;
            return result;
        }

        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        /// <summary>
        /// Casts to ContainerControl, so forms and user controls qualify while plain controls
        /// throw.
        /// </summary>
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

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object collection, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control);
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        /// <summary>
        /// Has the same effect as SetControlName.
        /// </summary>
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

        /// <summary>
        /// The handler must be a FormClosingEventHandler, and a plain EventHandler fails the cast.
        /// </summary>
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (System.Windows.Forms.FormClosingEventHandler)handler;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (System.EventHandler)handler;
        }

        /// <summary>
        /// A performLayout of true applies pending layout at once, while false leaves it for a
        /// later PerformControlLayout.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Called from the static constructor, which runs it once per application domain before the
        /// type is first used.
        /// </summary>
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
