/*
 * Shows a single-select open-file dialog and keeps the folder of the last chosen file in the
 * shared field FlagServices.ApplicationHelper.KY_LastSelPath, so later dialogs can start there. It
 * also places a control beside a reference region on the primary screen's working area, or pulls
 * it back on-screen, and finds the combo box item numerically closest to a value. Most other
 * members are thin wrappers that cast an object argument to a string or WinForms type and call one
 * property or method. PickFile goes through InvokeOpenFileDialog to ShowOpenFileDialog with an
 * empty initial directory, so the stored folder is used. Both positioning methods catch every
 * exception and send its message to a reporter.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace FileSelection
{
    internal class DialogHelper
    {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ShowOpenFileDialog(object title, object extension, object filter, object initialDirectory) {
        System.Windows.Forms.OpenFileDialog dialog = new OpenFileDialog();
        SetMultiselect(dialog, false);
        SetDialogTitle(dialog, title);
        // GetStringLength casts and reads Length, so a null directory, or a stored path that is
        // not a string, throws here. The empty catch then leaves the dialog's default directory in
        // place.
        try{
        // A non-empty initialDirectory wins over the folder stored by an earlier successful
        // selection.
        if(GetStringLength(initialDirectory)>0){
        SetInitialDirectory(dialog, initialDirectory);
        }else{
        SetInitialDirectory(dialog, GetLastSelectedPath());
        }
        }catch{
        }
        // Filter precedence is an explicit filter, then one built from the extension, then a fixed
        // resource text. These length checks sit outside any try, so filter and extension must be
        // strings.
        if(GetStringLength(filter)>0){
        SetFileFilter(dialog, filter);
        }else if(GetStringLength(extension)>0){
        // The extension appears three times, interleaved with three resource texts. With extension
        // "x" the result is x, text, x, text, x, text joined with no separators.
        SetFileFilter(dialog, ConcatStringArray(new string[]{(string)extension,(string)LookupTerm(422728),(string)extension,(string)LookupTerm(227350),(string)extension,(string)LookupTerm(227360)}));
        }else{
        SetFileFilter(dialog, LookupTerm(422736));
        }
        // Cancel or close returns an empty string and leaves the stored folder unchanged.
        if(ShowDialogAndGetResult(dialog)!=System.Windows.Forms.DialogResult.OK){
        return "";
        }
        try{
        // Keeps the text before the last backslash, so "C:\data\a.txt" (last backslash at 7)
        // stores "C:\data". With no backslash the index is -1, Remove throws, and the catch keeps
        // the previous folder.
        SetLastSelectedPath(RemoveFromIndex(GetFileName(dialog),FindLastIndexOfChar(GetFileName(dialog),'\\')));
        }catch{
        }
        return (string)GetFileName(dialog);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string PickFile(object title, object extension, object filter) {
        // Passing "" makes ShowOpenFileDialog fall back to the stored last folder.
        return (string)InvokeOpenFileDialog(title,extension,filter,"");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void PositionControlOnScreen(object control) {
        try{
        System.Drawing.Rectangle screenArea = GetWorkingArea(GetPrimaryScreen());
        int screenWidth=screenArea.Width;
        System.Drawing.Rectangle workingArea = GetWorkingArea(GetPrimaryScreen());
        int screenHeight=workingArea.Height;
        if(yrd6faFDNtuB2GFqIYc.LayoutConstants.vax3arAeFEK>=0){
        int spaceLeft=yrd6faFDNtuB2GFqIYc.LayoutConstants.vax3arAeFEK;
        int spaceRight=screenWidth-yrd6faFDNtuB2GFqIYc.LayoutConstants.vax3arAeFEK-yrd6faFDNtuB2GFqIYc.LayoutConstants.Myp3aMsy6jc;
        // The right side is tried first and wins ties, provided the control fits there. With
        // screen width 1920, left 600 and width 400, there are 920 pixels on the right and 600 on
        // the left. A 500-wide control therefore goes to Left 1003, which leaves a 3-pixel gap.
        if(spaceRight>=spaceLeft && spaceRight>=GetControlWidth(control)){
        SetControlTop(control, yrd6faFDNtuB2GFqIYc.LayoutConstants.ct33aOwR8hQ);
        SetControlLeft(control, yrd6faFDNtuB2GFqIYc.LayoutConstants.vax3arAeFEK+yrd6faFDNtuB2GFqIYc.LayoutConstants.Myp3aMsy6jc+3);
        return;
        }
        // The left placement puts the control's right edge exactly on the region's left edge, with
        // no gap. If neither side fits, control falls through to clamping.
        if(spaceLeft>=spaceRight && spaceLeft>=GetControlWidth(control)){
        SetControlTop(control, yrd6faFDNtuB2GFqIYc.LayoutConstants.ct33aOwR8hQ);
        SetControlLeft(control, yrd6faFDNtuB2GFqIYc.LayoutConstants.vax3arAeFEK-GetControlWidth(control));
        return;
        }
        }
        // Clamps the top-left corner to at least 0, then to at most width-100 and height-200. Left
        // -50 becomes 0, and Left 1900 on a 1920-wide area becomes 1820. The min runs last, so on
        // a very small screen it can push the value below 0 again.
        SetControlLeft(control, MaxOf(0,GetControlLeft(control)));
        SetControlTop(control, MaxOf(0,GetControlTop(control)));
        SetControlLeft(control, MinOf(GetControlLeft(control),screenWidth-100));
        SetControlTop(control, MinOf(GetControlTop(control),screenHeight-200));
        }catch(System.Exception ex){
        // An exception can leave the control partly moved. The message is sent, with a resource
        // prefix, to ErrorReporter.ReportSilently.
        ReportErrorMessage(ConcatStrings(LookupTerm(423328),GetExceptionMessage(ex)));
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AlignControlToAnchor(object control, object anchor) {
        try{
        System.Drawing.Rectangle screenArea = GetWorkingArea(GetPrimaryScreen());
        int screenWidth=screenArea.Width;
        System.Drawing.Rectangle workingArea = GetWorkingArea(GetPrimaryScreen());
        int screenHeight=workingArea.Height;
        if(anchor!=null){
        int spaceLeft=GetControlLeft(anchor);
        int spaceRight=screenWidth-GetControlLeft(anchor)-GetControlWidth(anchor);
        if(spaceRight>=spaceLeft && spaceRight>=GetControlWidth(control)){
        SetControlTop(control, GetControlTop(anchor));
        SetControlLeft(control, GetControlLeft(anchor)+GetControlWidth(anchor)+3);
        return;
        }
        if(spaceLeft>=spaceRight && spaceLeft>=GetControlWidth(control)){
        SetControlTop(control, GetControlTop(anchor));
        SetControlLeft(control, GetControlLeft(anchor)-GetControlWidth(control));
        return;
        }
        }
        SetControlLeft(control, MaxOf(0,GetControlLeft(control)));
        SetControlTop(control, MaxOf(0,GetControlTop(control)));
        SetControlLeft(control, MinOf(GetControlLeft(control),screenWidth-100));
        SetControlTop(control, MinOf(GetControlTop(control),screenHeight-200));
        }catch(System.Exception ex){
        // Unlike PositionControlOnScreen, this reports through ComponentValidator.TsfCllIXJxH.
        ReportFailureMessage(ConcatStrings(LookupTerm(423328),GetExceptionMessage(ex)));
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal int FindNearestValueIndex(System.Windows.Forms.ComboBox comboBox, string value) {
        int result=-1;
        double smallestDistance=1000d;
        // This parse is outside the loop's try, so an unparsable value throws to the caller.
        double target=ParseDouble(value);
        for(int index=0;index<GetComboItemCount(GetComboBoxItems(comboBox));index++){
        try{
        // Each item's ToString is trimmed first. Blank items are skipped, and items that fail to
        // parse are silently skipped by the catch.
        string itemText=(string)TrimText(GetComboItemAt(GetComboBoxItems(comboBox),index).ToString());
        if(GetStringLength(itemText)!=0){
        double itemValue=ParseDouble(itemText);
        double distance=AbsoluteValue(target-itemValue);
        if(distance<smallestDistance){
        smallestDistance=distance;
        result=index;
        }
        }
        }catch(System.Exception){
        }
        }
        return result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMultiselect(object c, bool d) {
        ((System.Windows.Forms.OpenFileDialog)c).Multiselect=d;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ResolveExternalValue(object c) {
        return SsfrFNRP9ckJ3vqqOaC.ServiceBridge.KejC20LChAD(c);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ConcatStrings(object c, object d) {
        return ((string)c)+(string)d;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetDialogTitle(object c, object d) {
        ((System.Windows.Forms.FileDialog)c).Title=(string)d;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetStringLength(object c) {
        // Throws for null or non-string input, which the callers above rely on being caught or
        // avoided.
        return ((string)c).Length;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetInitialDirectory(object c, object d) {
        ((System.Windows.Forms.FileDialog)c).InitialDirectory=(string)d;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetLastSelectedPath() {
        // This static field is shared by every dialog opened through this class, and only a
        // successful selection writes it.
        return FlagServices.ApplicationHelper.KY_LastSelPath;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object CallExternalService(object c, bool d, bool e, bool o) {
        return SsfrFNRP9ckJ3vqqOaC.ServiceBridge.knUC2e4FWrM(c,d,e,o);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFileFilter(object c, object d) {
        ((System.Windows.Forms.FileDialog)c).Filter=(string)d;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Windows.Forms.DialogResult ShowDialogAndGetResult(object c) {
        return ((System.Windows.Forms.CommonDialog)c).ShowDialog();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFileName(object c) {
        return ((System.Windows.Forms.FileDialog)c).FileName;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int FindLastIndexOfChar(object c, char d) {
        return ((string)c).LastIndexOf(d);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object RemoveFromIndex(object c, int d) {
        // Keeps the characters before index d and throws if d is negative or past the end.
        return ((string)c).Remove(d);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLastSelectedPath(object c) {
        FlagServices.ApplicationHelper.KY_LastSelPath=c;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ToLowerCase(object c) {
        return ((string)c).ToLower();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object SplitByChars(object c, object d) {
        return ((string)c).Split((char[])d);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetListBoxItems(object c) {
        return ((System.Windows.Forms.ListBox)c).Items;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetItemCount(object c) {
        return ((System.Windows.Forms.ListBox.ObjectCollection)c).Count;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetItemAt(object c, int d) {
        return ((System.Windows.Forms.ListBox.ObjectCollection)c)[d];
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object LookupTerm(int c) {
        // Maps a numeric id to text through TextResources.ResourceStrings.GetString. Every prefix
        // and filter text above comes from here.
        return TextResources.ResourceStrings.GetString(c);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool StartsWithText(object c, object d) {
        return ((string)c).StartsWith((string)d);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ClearItems(object c) {
        ((System.Windows.Forms.ListBox.ObjectCollection)c).Clear();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFileNames(object c) {
        return ((System.Windows.Forms.FileDialog)c).FileNames;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int AddItem(object c, object d) {
        return ((System.Windows.Forms.ListBox.ObjectCollection)c).Add(d);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object SubstringFrom(object c, int d) {
        return ((string)c).Substring(d);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ContainsItem(object c, object d) {
        return ((System.Windows.Forms.ListBox.ObjectCollection)c).Contains(d);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ConcatStringArray(object c) {
        // Joins the pieces in order with no separator.
        return string.Concat((string[])c);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object InvokeOpenFileDialog(object c, object d, object e, object o) {
        // Returns ShowOpenFileDialog's string as object; PickFile casts it back.
        return ShowOpenFileDialog(c,d,e,o);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetPrimaryScreen() {
        return System.Windows.Forms.Screen.PrimaryScreen;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.Rectangle GetWorkingArea(object c) {
        return ((System.Windows.Forms.Screen)c).WorkingArea;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetControlWidth(object c) {
        return ((System.Windows.Forms.Control)c).Width;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlTop(object c, int d) {
        ((System.Windows.Forms.Control)c).Top=d;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlLeft(object c, int d) {
        ((System.Windows.Forms.Control)c).Left=d;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetControlLeft(object c) {
        return ((System.Windows.Forms.Control)c).Left;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int MaxOf(int c, int d) {
        return Math.Max(c,d);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetControlTop(object c) {
        return ((System.Windows.Forms.Control)c).Top;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int MinOf(int c, int d) {
        return Math.Min(c,d);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetExceptionMessage(object c) {
        return ((System.Exception)c).Message;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ReportErrorMessage(object c) {
        Diagnostics2.ErrorReporter.ReportSilently(c);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ReportFailureMessage(object c) {
        ComponentValidation.ComponentValidator.TsfCllIXJxH(c);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double ParseDouble(object c) {
        return Convert.ToDouble((string)c);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetComboBoxItems(object c) {
        return ((System.Windows.Forms.ComboBox)c).Items;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetComboItemAt(object c, int d) {
        return ((System.Windows.Forms.ComboBox.ObjectCollection)c)[d];
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object TrimText(object c) {
        return ((string)c).Trim();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double AbsoluteValue(double c) {
        return Math.Abs(c);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetComboItemCount(object c) {
        return ((System.Windows.Forms.ComboBox.ObjectCollection)c).Count;
    }
    /// <summary>
    /// The folder-dialog wrappers below cast to FolderBrowserDialog and throw InvalidCastException
    /// for any other dialog.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSelectedFolder(object c, object d) {
        ((System.Windows.Forms.FolderBrowserDialog)c).SelectedPath=(string)d;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AreStringsEqual(object c, object d) {
        // Compares string values ordinally, and two nulls compare equal.
        return (string)c==(string)d;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFolderDescription(object c, object d) {
        ((System.Windows.Forms.FolderBrowserDialog)c).Description=(string)d;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSelectedFolder(object c) {
        return ((System.Windows.Forms.FolderBrowserDialog)c).SelectedPath;
    }
    /// <summary>
    /// Sets a control's displayed text, for example to show a path chosen through these dialogs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlText(object c, object d) {
        ((System.Windows.Forms.Control)c).Text=(string)d;
    }
}}
