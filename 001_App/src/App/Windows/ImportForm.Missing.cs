// ImportForm (batch print of drawings): the members its pieces call and no file holds, written from their callers.
// The short obfuscated names are the form's own helpers under the names its handlers call; each hands on to the named
// helper of ImportForm.TextWrappers, .DocumentWrappers, .FooterWrappers and .GridWrappers that does the same (their order there follows the order of the calls).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Windows
{
    internal partial class ImportForm : Form
    {
        // Controls the handlers use that ImportForm.cs does not declare: the paper-source list (also read as
        // RecordSource), the centre-header box and the progress bar (also named ReVXNlacOh).
        private ComboBox HhwI25Camc;
        private ComboBox RecordSource => HhwI25Camc;
        private TextBox CurrentItemSource;
        private ProgressBar DrawingProgressBar;
        private ProgressBar ReVXNlacOh => DrawingProgressBar;

        private static object mfog353tjRvn6ZpSlPDj(int id) { return StringTable.ResourceStrings.gO8JqODX9Q7(id); }

        // Print dialog, tags, texts (ImportForm.TextWrappers.cs)
        private static void EexkGq3glNeda58kMOg2(object c, object d) { SetPrintDocument(c, d); }
        private static void ngVChA3gvA1xOU7PXRFt(object c, bool d) { SetAllowCurrentPage(c, d); }
        private static void N5ZiJ83gWQlOyQicxaZ9(object c, bool d) { SetAllowPrintToFile(c, d); }
        private static void mBdkYQ3gBIqlgpKEko54(object c, bool d) { SetAllowSelection(c, d); }
        private static void fCFAoW3gaVcCj3DPc8Lb(object c, bool d) { SetAllowSomePages(c, d); }
        private static void Arhvkf3gsPa5KniZNbWf(object c, bool d) { SetShowNetwork(c, d); }
        private static void xGiUOy3gbhx5SiXoNTDM(object c, bool d) { SetUseExDialog(c, d); }
        private static object Ed5Swt3gJ2WLFbisyKJv(object c) { return GetControlTag(c); }
        private static void vWKKU33gfO8Fxd1b3Rt3(object c, object d) { SetControlTag2(c, d); }
        private static DialogResult mmZo2u3g2OQpfWG8QXNK(object c) { return ShowCommonDialog(c); }
        private static object E4S90m3gQEQ02vs2eTTc(object c) { return GetPrinterSettings(c); }
        private static object LdNbR23gI8svAjsGeHGl(object c) { return GetPrinterName(c); }
        private static void xBG5vi3gdNbpEyhQogAO(object c, object d) { SetControlText(c, d); }
        private static void puqNwV3gwTxg1OIqPOVy(object c) { ShowDropDownItem(c); }
        private static object fJ9ekN3tt7qIcnkERVdW(object c) { return GetControlText(c); }
        private static int TAvlLS3tgQgf9UV8GLtu(object c) { return GetStringLength(c); }
        private static void qPQiak3tZ6DUA0CKHBo7(object c, object d) { SetControlFont(c, d); }
        private static object uw3QRu3tLZLJDQyvCJbt(object c) { return GetExceptionMessage(c); }
        private static object CRLdGD3tiNcXfyNF2blY(object c, object d) { return ConcatStrings(c, d); }
        private static void KGXV6t3t9T2LfjBFFWjl(object c) { ProcessItem(c); }
        private static bool yrFUIf3tVS52JvqMMC27(object c) { return FileExists(c); }
        private static object qGb2DV3gu5ikq836qilQ() { return GetLastSelectedPath(); }
        private static void ndlirk3gqwXKIAg6jjy8(object c) { SetLastSelectedPath(c); }
        private static object gZD7IR3gGCAjBDVPKqVn(object c) { return ToLowerCase(c); }
        private static bool qeAEYC3gyGNv9wYZfCCv(object c, object d) { return EndsWithText(c, d); }
        private static object jtdwtd3grfpBVIM1dIWw(object c) { return GetListItems(c); }
        private static bool x4vk8e3g7deRK2w1t14V(object c, object d) { return ListContainsItem(c, d); }
        private static int whhxK93g0TwXI8XJb4q6(object c, object d) { return AddListItem(c, d); }
        private static Keys Sb0Fa43gtF1jQoJBn0ny(object c) { return GetKeyCode(c); }
        private static object uyZl9A3ggIJu8XHdB2Vv(object c) { return GetDragData(c); }
        private static bool cJmaIv3goVKGnPublIKO(object c, object d, bool e) { return HasDataPresent(c, d, e); }
        private static void G9mwQM3gF2TjGhfpIOPr(object c, DragDropEffects d) { SetDragEffect(c, d); }
        private static object MnjuAP3gZjCOqP6GBIyI() { return GetHandCursor(); }
        private static void FnyBAZ3ghkheSo58P0T7(object c, object d) { SetControlCursor(c, d); }
        private static object Um2HKF3gk2auZfcMHXNk(object c) { return GetCurrentItem(c); }
        private static bool HJF87i3g9OWxf5ux0q2K(object c, object d) { return HasHashKey(c, d); }
        private static bool ifyIiC3gKYDRomlNK32a(object c) { return MoveNextItem(c); }
        private static void ObA6QS3g8wXgPvuE8ImH(object c) { DisposeObject(c); }
        private static object L7Rfwf3gHpiOLkCoMqbE() { return GetHelperValue(); }
        private static void pRManh3gmWLuwIXo3IuX(object c, object d) { ShowMessageWithTitle(c, d); }
        private static void hLrysd3oYDpNQrFuLfmw(object c) { CancelBackgroundWork(c); }
        private static void BPU0Q73o3vOdgKWlc5yj(object c) { SendControlToBack(c); }
        private static void YeoeJZ3oJ5EgKPpUXCvD(object c, bool d) { SetControlVisible(c, d); }
        private static bool R9Q4173ov54lvcPXOktj(object c) { return IsChecked(c); }
        private static bool gk61TH3ofreIZSckieU9(object c) { return IsChecked(c); }
        private static bool YBEauj3ge4Ys0dAp0Ojv(object c, object d) { return StringsEqual(c, d); }

        // Rows, worker, documents, sheets, page setup and printing (ImportForm.DocumentWrappers.cs)
        private static object MwpK8i3oRqCPPCOjMibT(object c, object d, object e) { return ConcatThreeStrings(c, d, e); }
        private static object OEaBCK3o7hDbgweoainm(object c) { return CreateDataRow(c); }
        private static void s9uS5v3o09XyuDjTnSOo(object c, int d, object e) { SetRowValue(c, d, e); }
        private static object IEKTcH3ojs512dL6Ge54(object c) { return GetTableRows(c); }
        private static void yHX5bU3oUYBqaGjXy0Zf(object c, object d) { AddRowToCollection(c, d); }
        private static object IRAdJo3otGO3sdMRO9ie(object c, int d) { return GetRowValue(c, d); }
        private static bool bReQ0t3opEQYP3m3IUva(object c) { return IsAsyncCancelled(c); }
        private static object J1Kvej3oLRfRUZ1l35ex(object c) { return GetWorkResult(c); }
        private static object c7qTPc3oiUmAVyVDGQE3(object c) { return GetAsyncError(c); }
        private static object ftGM2Q3o9vk0sjU5SO7F(object c) { return ConcatStringArray(c); }
        private static void fmTlET3oEfX0KoPRer0l(object c) { RedrawControl(c); }
        private static void BjKu4A3oVPi7XoeJoE12(object c, object d, int e) { ShowNamedView(c, d, e); }
        private static bool kO36Be3oxwa3FiAoJiGS(object c) { return RebuildModelEdits(c); }
        private static void NYBqoE3oKnSHj1L5UAxh(object c) { RedrawGraphics(c); }
        private static bool dRuSIj3o8eiY4rFm38BD() { return QueryExternalStatus(); }
        private static DateTime LAxdlO3oHfSmNYDwfgll() { return GetCurrentDateTime(); }
        private static bool sjTum43omXeTg19LPBbr(object c, bool d) { return CloseAllDocuments3(c, d); }
        private static void Bp3nOw3oNdvRYObjAbHy(object c) { ExitSolidWorksApp(c); }
        private static void soTINQ3oOloQuBHksuKA() { ExitApplication(); }
        private static object xSXENO3oC9nkqjE8q0k2(object c) { return GetSheetNames2(c); }
        private static bool nvVGo43o4aQt64MFqCCS(object c, object d) { return ActivateSheet2(c, d); }
        private static object T4yvwC3ozlW1GkeyrYUu(object c) { return GetCurrentSheet2(c); }
        private static object D279ZO3FYLTwQUoyRIYR(object c) { return GetSheetProperties(c); }
        private static object kuvsro3F3vHffGE8eTRI(object c, int d, double e, double f) { return CreateViewObject(c, d, e, f); }
        private static object virLSk3FJZMSfkiaiqm0(object c) { return GetSheetName(c); }
        private static object YpvoBG3FerTpIPARRAqQ(object c) { return GetPageSetup(c); }
        private static void QSS5VB3F5AwhaRueql2m(object c, bool d) { SetHighQuality(c, d); }
        private static void UZfWeP3FlOHrhLuplCmP(object c, int d) { SetDrawingColor(c, d); }
        private static object p8tPg23FvrnTAYfxuN0a(object c) { return GetModelExtension(c); }
        private static void oK2OOf3FWPrZbjvvKciT(object c, int d) { SetUsePageSetup(c, d); }
        private static void BY3djV3FBRYsG13TQviv(object c, int d) { SetOrientation(c, d); }
        private static void dZwxWT3FaDyEXKLmLsj0(object c, bool d) { SetScaleToFit(c, d); }
        private static void vcYF2Y3FsCivIOkk6bdE(object c, double d) { SetScale(c, d); }
        private static object QGr9A03FbbZwclZNYtKs(object c, object d) { return GetHashtableItem(c, d); }
        private static object TcKjAZ3FfGfSD19J5URL(object c, object d, object e, object f) { return ConcatFourStrings(c, d, e, f); }
        private static void Musmah3F2pYAhr8psnbW(object c, int d) { SetPrinterPaperLength(c, d); }
        private static void yvCTOR3FQXaRIjy8EBvY(object c, int d) { SetPrinterPaperWidth(c, d); }
        private static object UEbJ893FIOXL1DeekGeU(object c) { return GetPrinterSettings2(c); }
        private static void z0895h3FdPudTaOYrnYD(object c, object d) { SetPrinterName(c, d); }
        private static object jO62ME3FwUwtJeeNQ2q1(object c) { return GetPaperSizes(c); }
        private static object B3XJWx3FRHY5iJWtJGAg(object c) { return GetPaperSizeEnumerator(c); }
        private static object enoluo3FcGmiBPfNWwQU(object c) { return GetPaperName(c); }
        private static bool DiTpLT3FDjORy1Qm89ZP(object c, object d) { return StringEquals(c, d); }
        private static object l22gcv3Fu6uqSxOC4ZWG(object c) { return GetDefaultPageSettings(c); }
        private static void EpSinb3FTT7ZbNHeKiQK(object c, object d) { SetPaperSize(c, d); }
        private static int qeZTBs3FSWk4QMseZAHu(object c) { return GetPaperRawKind(c); }
        private static void NgeeeB3FAdoybyLV7JLm(object c, int d) { SetPrinterPaperSize(c, d); }
        private static bool lPuVCt3FnyCHKeeV9c11(object c, object d) { return StringNotEquals(c, d); }
        private static object MoaDwH3F6Nvyy2hSc32G(object c) { return GetPaperSources(c); }
        private static object xSxwFA3FqRshJxQRVnxx(object c) { return GetPaperSourceEnumerator(c); }
        private static object TMPOKg3FX76CAoJ5OXS0(object c) { return GetPaperSourceName(c); }
        private static int LQRvpP3FGUQukH30isEx(object c) { return GetPaperSourceRawKind(c); }
        private static void vQn5tj3Fyt6U7AXsluK1(object c, int d) { SetPrinterPaperSource(c, d); }
        /// <summary>A path split into its folder plus file name without extension, and that name: [0] the path without
        /// its extension, [1] the file name without extension (callers build "[0]" or "prefix\[1]" + the PDF extension).</summary>
        private static object u8CP553FrcvSaxwuH8XX(object c)
        {
            string path = (string)c ?? "";
            string name = System.IO.Path.GetFileNameWithoutExtension(path);
            string folder = System.IO.Path.GetDirectoryName(path) ?? "";
            return new string[] { folder.Length > 0 ? System.IO.Path.Combine(folder, name) : name, name };
        }
        private static object w3Abiw3F7NPSHeElc1nC(object c, object d, object e) { return ReplaceText(c, d, e); }
        private static void U5ukn73F0JRtCsRCyAHq(object c) { ShowPrintPreview(c); }
        private static DialogResult o2MfOZ3FjMBwfxEVi7eS(object c) { return ShowFormDialog(c); }
        private static void sbKyEO3FU9v7FgwayDfW(object c) { ClosePrintPreview2(c); }
        private static void GDvuyf3FtFEnhHlwRFtL(object c, object d, int e, bool f, object g, object h, bool i) { PrintOutWithOptions(c, d, e, f, g, h, i); }
        private static int fEntkn3FgZ6oVuCZiLM2() { return GetProcessCounter(); }
        private static object p2USLR3FoFNOdnw4oAqc(object c) { return GetPrintSpecification2(c); }
        private static void WkwK4p3FFu9GFTXEXi0t(object c, int d, int e) { AddPrintRange2(c, d, e); }
        private static void u2tfe73FZkXggaTaAnqq(object c, bool d) { SetConvertToHighQuality(c, d); }
        private static void aH1nWj3FhauXMmblPMeO(object c, int d) { SetNumberOfCopies(c, d); }
        private static void i4Z19A3FMxOy6ma7uwLq(object c, bool d) { SetPrintToFile(c, d); }
        private static void TQuu3W3F1HlgBGCpEVfD(object c, int d) { SetScaleMethod(c, d); }
        private static void FDP7Gh3FPO9PFfNmO40y(object c, object d, object e, object f) { PrintOutSimple(c, d, e, f); }
        private static void rN6vS23Fkqw2VTG50eFV(object c, object d, int e, bool f, object g, object h) { PrintOutWithRange(c, d, e, f, g, h); }
        private static void R6iKkT3FpkhlEFMyKsBv(object c) { RestorePrintDefaults(c); }
        private static void P1CNMu3FLk7hTpTQMbGQ(object c) { ResetPrintRange2(c); }
        private static void sKLrrN3Fi5c1OeTfYZUY(int c) { SleepThread(c); }
        private static bool wYMvUv3F932L2sharTxk() { return IsStatusReady2(); }
        private static object EpHeRC3FEhC58EorONxV(object c) { return GetDocumentPath(c); }
        private static void jRkl7l3FVGbKTbV5DO53(object c, object d) { CloseDocumentByName(c, d); }
        private static void Byb0W83FxhsPKhRmKjV4(object c, object d) { SetLeftHeader(c, d); }
        private static void p4Rd1v3FKxpYtMj6mbnF(object c, object d) { SetRightHeader(c, d); }
        private static void CbgikP3F8ZgIQKlYYxDI(object c, object d) { SetCenterHeader(c, d); }
        private static object G0tS8r3FHUkdphxKNMdN(object c) { return GetHeaderTextFormat(c); }
        private static object NwJNdn3FmV71fYj4N4QE(object c) { return GetFontName(c); }
        private static void ERReNb3FN8g5wflN7fx7(object c, object d) { SetTypeFaceName(c, d); }
        private static float Xhs8V23FOqr7UufAZyi1(object c) { return GetFontSizeInPoints(c); }
        private static short X3UybD3FCWWQ02PcB1Vp(float c) { return FloatToShort(c); }
        private static void raVMwr3F4RqXKgm60lIV(object c, int d) { SetCharHeightInPoints(c, d); }

        // Footers, font and folder dialogs, combo items (ImportForm.FooterWrappers.cs)
        private static void kYiwQJ3FzxGqQiTtbWj8(object c, object d) { SetLeftFooter(c, d); }
        private static void qdwUSo3ZYI1pkOLHg7rw(object c, object d) { SetRightFooter(c, d); }
        private static void fGuF5S3Z3aJNl23FquG4(object c, object d) { SetCenterFooter(c, d); }
        private static object HoIXMg3ZJ6CtA7Ef6i7B(object c) { return GetFooterTextFormat(c); }
        private static object o4K0au3ZebEE12G3SE5c(object c) { return GetDialogFont(c); }
        private static float n9f2IK3Z5Hf7yqF2mY3O(object c) { return GetFontSize(c); }
        private static object DcWHrS3ZlEmp0TPfHJ9M(object c, object d, object e) { return ConcatThreeValues(c, d, e); }
        private static void Ms0BbC3Zvifq6HdFKgPG(object c, object d) { SetSelectedFolderPath(c, d); }
        private static void Mli2Q53ZWgBo4jqEjP7W(object c, object d) { SetFolderDialogDescription(c, d); }
        private static object s1tAVr3ZB93UVAGFJMpw(object c) { return GetSelectedFolderPath(c); }
        private static object EdoT2f3Za5ALL9vAVXvo(object c) { return GetComboItems(c); }
        private static void nXGK3P3Zs3fGWjcKNe4p(object c) { ClearComboItems(c); }
        private static int GqFSau3Zbpj8ZdXimEcF(object c, object d) { return AddComboItem(c, d); }
        private static void f5VQ3n3gUaOwV0cIogxg(object c) { ShowControl(c); }

        // The checks ImportFiles runs before a batch (ImportForm.Import.cs).
        private static object GetApplication() { return GetHelperValue(); }
        /// <summary>True when the product is activated; unlicensed, the batch is limited (10 files, no page setup).</summary>
        private static bool CheckLicense() { return IsStatusReady(); }
        /// <summary>True while the tool may run: activated (no licence is stored, so false).</summary>
        private static bool CheckEnvironment() { return HostStatus.CheckProvider.IsFlagSet(); }
        /// <summary>Connects to SolidWorks; with showMessage a failure is told to the user.</summary>
        private static bool CheckDocuments(bool showMessage) { return DebugChecker.AppHolder.ConvertFlag(showMessage); }
        /// <summary>Counts one more use under the key: adds step to the stored count, stores it and returns it.</summary>
        private static double ReadCounter(string key, int step)
        {
            string stored = SettingsPersistence.SettingsManager.GetSettingValue(key);
            double count = Microsoft.VisualBasic.Conversion.Val(stored ?? "") + step;
            SettingsPersistence.SettingsManager.TrySaveSetting(key, count.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            return count;
        }

        // The form's own handlers its layout names.
        /// <summary>Load: restores the saved states of the option controls.</summary>
        private void dbnUGOmfoA() { CompareObjects(BuildValueArray(), mfog353tjRvn6ZpSlPDj(71250)); }
        private void OnFormClosing(object c, FormClosingEventArgs d) { CheckSameValue(BuildValueArray(), mfog353tjRvn6ZpSlPDj(71250)); }
        /// <summary>The help button: opens the help topic of the given number (the shared help-topic call).</summary>
        private void Bhja4V3g5ZrSHKfCQQ7v(int topic) { ApplicationLocator.AppHost.igGgTESfdl(topic); }
        /// <summary>Removes the selected files from the list.</summary>
        private void OvBUQrEkli(object c, EventArgs d)
        {
            for (int i = Queue.SelectedIndices.Count - 1; i >= 0; i--)
            {
                RemoveListItemAt(GetListItems(Queue), Queue.SelectedIndices[i]);
            }
        }
        /// <summary>Asks for drawings (several at once); adds all but the last to the list and returns the last, or "".</summary>
        private object HWfxBA3gXsJNXv3xK4Xa()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            SetMultiselect(dialog, true);
            SetFileDialogTitle(dialog, mfog353tjRvn6ZpSlPDj(71146));
            SetFileDialogFilter(dialog, mfog353tjRvn6ZpSlPDj(16724));
            object last = GetLastSelectedPath();
            if (last != null && TAvlLS3tgQgf9UV8GLtu(last) > 0) SetInitialDirectory(dialog, last);
            if (ShowCommonDialog(dialog) != DialogResult.OK) return "";
            string[] names = (string[])GetFileNames(dialog);
            for (int i = 0; i < names.Length - 1; i++)
            {
                if (!ListContainsItem(GetListItems(Queue), names[i])) AddListItem(GetListItems(Queue), names[i]);
            }
            string name = (string)GetFileName(dialog);
            int slash = LastIndexOfChar(name, '\\');
            if (slash > 0) SetLastSelectedPath(RemoveFrom(name, slash));
            return name;
        }
        /// <summary>Drop: adds each dropped drawing that is not yet listed.</summary>
        private void OnFilesDropped(object c, DragEventArgs d)
        {
            SetControlCursor(this, GetDefaultCursor());
            object files = GetDataByFormat(GetDragData(d), DataFormats.FileDrop);
            if (files == null) return;
            System.Collections.IEnumerator items = (System.Collections.IEnumerator)GetItemEnumerator(files);
            while (MoveNextItem(items))
            {
                string file = (string)GetCurrentItem(items);
                if (EndsWithText(ToLowerCase(file), mfog353tjRvn6ZpSlPDj(16724)) && !ListContainsItem(GetListItems(Queue), file))
                {
                    AddListItem(GetListItems(Queue), file);
                }
            }
        }
    }
}
