/*
 * Thin static wrappers that take every argument as object, cast it to a SolidWorks interop,
 * WinForms, file-system or string type, and forward to exactly one call. Each is marked
 * NoInlining, so it stays a separate call frame. A wrong argument type fails with
 * InvalidCastException inside the wrapper rather than at the caller. The wrappers hold no state
 * and require no order among themselves.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace App.Forms
{
    internal partial class BeltDriveForm : Form
    {
        /// <summary>
        /// A null doc casts to a null interface, so the call then throws NullReferenceException;
        /// the same holds for every IModelDoc2 wrapper here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocTitle(object doc) => ((IModelDoc2)doc).GetTitle();
        /// <summary>
        /// EditDelete acts on the document's current selection, so entities must be selected
        /// beforehand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteSelection(object doc) => ((IModelDoc2)doc).EditDelete();
        /// <summary>
        /// Unsuppresses the current selection and returns whether SolidWorks reported success.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UnsuppressSelection(object doc) => ((IModelDoc2)doc).EditUnsuppress2();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RebuildDoc(object doc, int options) => ((IModelDoc2)doc).Rebuild(options);
        /// <summary>
        /// Casts both text and caption with (string), so a non-string argument throws instead of
        /// being converted by ToString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show((string)text, (string)caption, buttons, icon);
        /// <summary>
        /// File.Exists returns false rather than throwing for a null or malformed path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path) => File.Exists((string)path);
        /// <summary>
        /// Used with ShowFolderDialog, GetSelectedFolder and DisposeComponent: set the description,
        /// show the dialog, read the path, then dispose.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFolderDescription(object dialog, object description) => ((FolderBrowserDialog)dialog).Description = (string)description;
        /// <summary>
        /// Casts to the CommonDialog base type, so this accepts any common dialog, not only folder
        /// browsers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFolderDialog(object dialog) => ((CommonDialog)dialog).ShowDialog();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedFolder(object dialog) => ((FolderBrowserDialog)dialog).SelectedPath;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component) => ((System.ComponentModel.Component)component).Dispose();
        /// <summary>
        /// When overwrite is false and the destination exists, File.Copy throws IOException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object destination, bool overwrite) => File.Copy((string)source, (string)destination, overwrite);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveDoc(object doc) => ((IModelDoc2)doc).Save();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomInView(object doc) => ((IModelDoc2)doc).ViewZoomin();
        /// <summary>
        /// Both inputs must be real double[] instances; the walker's result is returned boxed as
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeCalculation(object walker, object first, object second) => ((AssemblyTools.ConfigurationWalker)walker).Calculate((double[])first, (double[])second);
        /// <summary>
        /// Math.Acos returns NaN outside [-1, 1]; a cosine that rounding pushes to 1.0000001 gives
        /// NaN, not 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ArcCosine(double value) => Math.Acos(value);
        /// <summary>
        /// Convert.ToInt16 rounds half to even: 2.5 gives 2, 3.5 gives 4, and values outside
        /// -32768..32767 throw OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ToShort(double value) => Convert.ToInt16(value);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocPath(object doc) => ((IModelDoc2)doc).GetPathName();
        /// <summary>
        /// AddComponent5 places the component at x, y, z in metres and returns the new component as
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddComponentToAssembly(object assembly, object compName, int configOption, object configName, bool useConfigForPartReferences, object refConfigName, double x, double y, double z) => ((IAssemblyDoc)assembly).AddComponent5((string)compName, configOption, (string)configName, useConfigForPartReferences, (string)refConfigName, x, y, z);
        /// <summary>
        /// The returned string identifies the component for selection calls such as SelectByID2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComponentSelectId(object component) => ((IComponent2)component).GetSelectByIDString();
        /// <summary>
        /// UnfixComponent and FixComponent below act on the selected components, not on one passed
        /// in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseComponent(object assembly) => ((IAssemblyDoc)assembly).UnfixComponent();
        /// <summary>
        /// The casts target the concrete ModelDoc2, AssemblyDoc and Component2 types rather than
        /// their interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertComponent(object walker, object model, object assembly, object component, double x, double y, double z, double angle) => ((AssemblyTools.ConfigurationWalker)walker).InsertComponent((ModelDoc2)model, (AssemblyDoc)assembly, (Component2)component, x, y, z, angle);
        /// <summary>
        /// The flag and alignment values are passed through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ApplyMate(object walker, object model, object component, object name, bool flag, int alignment) => ((AssemblyTools.ConfigurationWalker)walker).ApplyMate((ModelDoc2)model, (Component2)component, (string)name, flag, alignment);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LockComponent(object assembly) => ((IAssemblyDoc)assembly).FixComponent();
        /// <summary>
        /// CloseDoc closes the document that matches the given name string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseDocument(object app, object name) => ((ISldWorks)app).CloseDoc((string)name);
        /// <summary>
        /// IndexOf(string) compares using the current culture and returns -1 when the text is
        /// absent; for example, "Belt-1" and "-" give 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindSubstringIndex(object text, object value) => ((string)text).IndexOf((string)value);
    }
}
