/*
 * Helpers for driving Excel through COM interop. They create an Excel application object and open
 * a workbook in it, detect whether Excel is registered and which Office registry key points at an
 * installed executable, and convert between column letters and 1-based column numbers. They also
 * kill Excel processes by name and show error text, which is extended when it matches a marker.
 * ArchiveFile is the error path of OpenWorkbook when no application object can be created.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace ExcelExport
{
    internal partial class ExcelExporter
    {
        /// <summary>
        /// Passed for every optional parameter of the Workbooks.Open call, so only the file name is
        /// supplied explicitly.
        /// </summary>
        private object missingArg;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ArchiveFile(string message, string caption)
        {
            // Messages without the marker resource text are shown unchanged; messages with it get
            // three explanatory paragraphs and a label placed before the original text.
            if (IndexOfText(message, GetResourceString(7974)) == -1)
            {
                ShowMessage(message, caption);
                return;
            }

            string text = (string)GetResourceString(8008);
            // Each pair of newlines leaves a blank line between the paragraphs.
            text = (string)ConcatThree(text, GetNewLine(), GetNewLine());
            text = (string)ConcatTwo(text, GetResourceString(8082));
            text = (string)ConcatThree(text, GetNewLine(), GetNewLine());
            text = (string)ConcatTwo(text, GetResourceString(8130));
            text = (string)ConcatThree(text, GetNewLine(), GetNewLine());
            text = (string)ConcatThree(text, GetResourceString(8192), message);
            ShowMessage(text, caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KillProcessesStartedBefore(DateTime startTime, Microsoft.Office.Interop.Excel.Application application)
        {
            // Processes are found by the name held in resource 8206, the same name
            // KillExcelProcesses uses.
            Process[] processes = (Process[])GetProcessesByName(GetResourceString(8206));
            for (int i = 0; i < processes.Length; i++)
            {
                Process process = processes[i];
                try
                {
                    // A process is killed only when the comparison of its start time with
                    // startTime returns 1, so processes for which it returns 0 or -1 are kept.
                    if (CompareDateTimes(GetProcessStartTime(process), startTime) == 1)
                    {
                        KillProcess(process);
                    }
                }
                catch
                {
                }
            }

            // Collecting and then waiting for finalizers lets runtime wrappers release their
            // remaining COM references after the kills.
            CollectGarbage();
            WaitForFinalizers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KillExcelProcesses()
        {
            Process[] processes = (Process[])GetProcessesByName(GetResourceString(8206));
            for (int i = 0; i < processes.Length; i++)
            {
                Process process = processes[i];
                try
                {
                    // Every process with the matching name is killed, whatever its start time; any
                    // failure is ignored per process.
                    KillProcess(process);
                }
                catch
                {
                }
            }

            CollectGarbage();
            WaitForFinalizers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReleaseComObject(object obj)
        {
            try
            {
                ReleaseComObject2(obj);
                // Failures while releasing are swallowed, so callers can call this on objects that
                // are already released.
                CollectGarbage();
            }
            catch
            {
            }
            finally
            {
                obj = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseColumnIndex(object column)
        {
            // Input is trimmed and upper-cased first, so " ab " is parsed as "AB".
            column = ToUpperText(TrimText(column));
            if (IsEmptyObject(column))
            {
                return ToInt(column);
            }

            // One letter maps through its code minus 64: "C" is 67 - 64 = 3. Codes outside A to Z
            // fall through to the default.
            if (GetTextLength(column) == 1)
            {
                byte letter = (byte)GetCharAt(column, 0);
                int index = letter - 64;
                if (index >= 1 && index <= 26)
                {
                    return index;
                }
            }
            else if (GetTextLength(column) == 2)
            {
                // Two letters are read as base 26 with A = 1: "AB" gives 1 * 26 + 2 = 28. These
                // letters are not range-checked.
                byte firstLetter = (byte)GetCharAt(column, 0);
                byte secondLetter = (byte)GetCharAt(column, 1);
                int high = firstLetter - 64;
                int low = secondLetter - 64;
                return high * 26 + low;
            }

            // Non-blank input that could not be parsed is passed to ReleaseValue with a resource
            // prefix, and 30 is returned. Blank input returns 30 without that call.
            if (!IsBlankText(column))
            {
                ReleaseValue(ConcatTwo(GetResourceString(8220), column));
            }

            return 30;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ColumnIndexToName(int index)
        {
            byte offset = 64;
            // Indexes up to 26 become one letter, for example 3 becomes "C". The code has no
            // separate branch for 0 or negative values.
            if (index <= 26)
            {
                byte[] bytes = (byte[])ToByteArray(index);
                char letter = ToCharValue(bytes[0] + offset);
                return letter.ToString();
            }

            int low = index % 26;
            // A remainder of 0 means the low letter is Z. For 52: low = 26, high = (52 - 26) / 26
            // = 1, giving "AZ". For 28: low = 2, high = 1, giving "AB".
            if (low == 0)
            {
                low = 26;
            }

            // Only two letters are built, so this is the inverse of ParseColumnIndex within its
            // two-letter range.
            int high = ToShortValue((index - low) / 26);
            byte[] highBytes = (byte[])ToByteArray(high);
            char firstLetter = ToCharValue(highBytes[0] + offset);
            byte[] lowBytes = (byte[])ToByteArray(low);
            char secondLetter = ToCharValue(lowBytes[0] + offset);
            return (string)ConcatTwo(firstLetter.ToString(), secondLetter.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsExcelInstalled()
        {
            Type excelType = GetComTypeByProgId(GetResourceString(8268));
            // A null type means no COM class is registered under that ProgID.
            return !(excelType == null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetOfficeVersion()
        {
            Microsoft.Win32.RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
            // All three keys are opened up front. A missing key yields null and is skipped below.
            Microsoft.Win32.RegistryKey office2003Key = (Microsoft.Win32.RegistryKey)OpenRegistrySubKey(localMachine, GetResourceString(8306));
            Microsoft.Win32.RegistryKey office2007Key = (Microsoft.Win32.RegistryKey)OpenRegistrySubKey(localMachine, GetResourceString(8418));
            Microsoft.Win32.RegistryKey office2010Key = (Microsoft.Win32.RegistryKey)OpenRegistrySubKey(localMachine, GetResourceString(8530));

            // Keys are checked in this order, and the first whose path value plus the resource
            // suffix names an existing file decides the result: 3, then 7, then 10. 0 means none
            // matched.
            if (office2003Key != null)
            {
                string path2003 = GetRegistryValue(office2003Key, GetResourceString(8642)).ToString();
                if (FileExists(ConcatTwo(path2003, GetResourceString(8654))))
                {
                    return 3;
                }
            }

            if (office2007Key != null)
            {
                string path2007 = GetRegistryValue(office2007Key, GetResourceString(8642)).ToString();
                if (FileExists(ConcatTwo(path2007, GetResourceString(8654))))
                {
                    return 7;
                }
            }

            if (office2010Key != null)
            {
                string path2010 = GetRegistryValue(office2010Key, GetResourceString(8642)).ToString();
                if (FileExists(ConcatTwo(path2010, GetResourceString(8654))))
                {
                    return 10;
                }
            }

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Microsoft.Office.Interop.Excel.Application CreateExcelApplication(string fileName)
        {
            Microsoft.Office.Interop.Excel.Application application = null;
            try
            {
                application = new Microsoft.Office.Interop.Excel.ApplicationClass();
            }
            catch (System.Exception)
            {
            }

            // A second creation attempt is made if the first failed. If both fail, application
            // stays null.
            if (application == null)
            {
                try
                {
                    application = new Microsoft.Office.Interop.Excel.ApplicationClass();
                }
                catch
                {
                }
            }

            while (true)
            {
                try
                {
                    // If the open succeeds, control reaches the break and the loop ends.
                    OpenWorkbook(GetWorkbooks(GetExcelApplication(application)), fileName, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg);
                }
                catch (System.Exception)
                {
                    if (FileExists(fileName))
                    {
                        // On failure with an existing file, the extension is swapped between the
                        // two resource extensions. Any other extension is kept, so copyName equals
                        // fileName, which exists, and the loop stops.
                        string extension = (string)ToLowerText(GetSubstring(fileName, LastIndexOfChar(fileName, '.')));
                        if (TextEquals(extension, GetResourceString(8676)))
                        {
                            extension = (string)GetResourceString(8688);
                        }
                        else if (TextEquals(extension, GetResourceString(8688)))
                        {
                            extension = (string)GetResourceString(8676);
                        }

                        string copyName = (string)ConcatTwo(RemoveFromIndex(fileName, LastIndexOfChar(fileName, '.')), extension);
                        // The copy is made only if that name is free. After one copy, a second
                        // failure maps the name back to the existing original, so the loop runs at
                        // most twice.
                        if (!FileExists(copyName))
                        {
                            CopyFile(fileName, copyName);
                            fileName = copyName;
                            continue;
                        }
                    }
                }

                break;
            }

            // The application is returned even if no workbook could be opened.
            return application;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Microsoft.Office.Interop.Excel.Workbook OpenWorkbook(string fileName, bool visible)
        {
            Microsoft.Office.Interop.Excel.Application application = null;
            try
            {
                application = new Microsoft.Office.Interop.Excel.ApplicationClass();
            }
            catch (System.Exception)
            {
            }

            if (application == null)
            {
                try
                {
                    application = new Microsoft.Office.Interop.Excel.ApplicationClass();
                }
                catch
                {
                }
            }

            if (application != null)
            {
                if (visible)
                {
                    SetVisible(application, true);
                }

                try
                {
                    OpenWorkbook(GetWorkbooks(GetExcelApplication(application)), fileName, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg);
                }
                catch (System.Exception)
                {
                }

                // COM collections are 1-based, so index 1 is the first open workbook of this new
                // instance.
                return (Microsoft.Office.Interop.Excel.Workbook)GetWorkbookByIndex(GetWorkbooks(application), (object)1);
            }

            // This third attempt keeps the exception message, so the user sees why Excel could not
            // be started.
            string errorMessage = "";
            Microsoft.Office.Interop.Excel.ApplicationClass applicationClass = null;
            try
            {
                applicationClass = new Microsoft.Office.Interop.Excel.ApplicationClass();
            }
            catch (System.Exception ex)
            {
                errorMessage = (string)GetExceptionMessage(ex);
            }

            if (applicationClass == null)
            {
                ArchiveFile(errorMessage, (string)GetResourceString(8702));
                // Callers must handle null, which is returned after the message has been shown.
                return null;
            }

            if (visible)
            {
                SetApplicationVisible(applicationClass, true);
            }

            try
            {
                OpenWorkbook(GetWorkbooks(GetApplicationObject(applicationClass)), fileName, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg, missingArg);
            }
            catch (System.Exception)
            {
            }

            // Open errors are swallowed here as well, so the workbook lookup at index 1 is what
            // surfaces a failed open.
            return (Microsoft.Office.Interop.Excel.Workbook)GetWorkbookByIndex(GetWorkbooksObject(applicationClass), (object)1);
        }
    }
}
