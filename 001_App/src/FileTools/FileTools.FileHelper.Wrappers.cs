/*
 * Gives the rest of FileHelper untyped entry points: most methods cast object arguments to string,
 * char[], a DataTable collection, a dialog, a Control, a TextWriter, a Stream or a FileSystemInfo
 * and make one framework call, while others forward to a differently named helper in this class or
 * another namespace. Callers hold values as object and pass them through here, so the runtime type
 * must match each cast: a wrong type throws InvalidCastException, and a null string followed by a
 * member call throws NullReferenceException. No state is kept here; the static fields and the
 * constructor that calls InitializeSettings and InitializeLibrary sit with the path logic.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FileTools
{
    internal partial class FileHelper
    {
        // 字符串函数定义
        internal static int GetLength(object text)
        {
            // Callers treat 0 as empty; null text throws instead of giving 0.
            return ((string)text).Length;
        }

        internal static int IndexOfChar(object text, char value)
        {
            // Returns -1 when the character is absent, which is the presence test used throughout
            // the path code.
            return ((string)text).IndexOf(value);
        }

        internal static object GetResourceString(int id)
        {
            // Looks up a numeric id in the string table and hands the text back as object; callers
            // cast it or pass it on as it is.
            return StringResources.StringTable.GetString(id);
        }

        internal static bool StartsWithText(object text, object value)
        {
            // String.StartsWith(string) compares using the current culture, not ordinally.
            return ((string)text).StartsWith((string)value);
        }

        internal static object SubstringRange(object text, int start, int length)
        {
            // start plus length must stay within the text or ArgumentOutOfRangeException is
            // thrown; IsPathValid reads the second character this way.
            return ((string)text).Substring(start, length);
        }

        internal static bool IsEqualText(object text, object value)
        {
            // Compares the two strings by value, ordinally; two nulls count as equal.
            return (string)text == (string)value;
        }

        internal static bool DirectoryExists(object path)
        {
            // Directory.Exists returns false for null, empty or invalid paths and for files,
            // without throwing.
            return Directory.Exists((string)path);
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static bool EndsWithText(object text, object value)
        {
            // Culture-sensitive like StartsWithText; the path code uses it to test for a trailing
            // separator.
            return ((string)text).EndsWith((string)value);
        }

        internal static object ConcatTwo(object first, object second)
        {
            // string.Concat treats a null part as empty text.
            return string.Concat((string)first, (string)second);
        }

        internal static object TrimEndChars(object text, object chars)
        {
            // An empty char array makes TrimEnd remove trailing white space instead, which
            // ParseTypeName relies on.
            return ((string)text).TrimEnd((char[])chars);
        }

        internal static object TrimTrailingSeparator(object path)
        {
            // Forwards to TrimBackslashEnd, so only paths ending in the separator text lose their
            // trailing backslashes.
            return TrimBackslashEnd(path);
        }

        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static int LastIndexOfText(object text, object value)
        {
            // Returns -1 when absent; GetExistingAncestor only calls it after IndexOfText has
            // found a match.
            return ((string)text).LastIndexOf((string)value);
        }

        internal static object RemoveFrom(object text, int start)
        {
            // Keeps only the characters before start; start must lie within the text.
            return ((string)text).Remove(start);
        }

        internal static bool HasMinimumLength(object text, int length)
        {
            return CheckMinimumLength(text, length);
        }

        internal static int ParseEntryIndex(object path)
        {
            // Forwards to ValidateEntry and returns its code of -1, 0 or 1.
            return ValidateEntry(path);
        }

        internal static object GetParentDirectory(object path)
        {
            // Path.GetDirectoryName returns null for a root path such as C:\.
            return Path.GetDirectoryName((string)path);
        }

        internal static object CreateDirectory(object path)
        {
            // Creates every missing level and returns the DirectoryInfo boxed; a folder that
            // already exists is not an error.
            return Directory.CreateDirectory((string)path);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static void ReportError(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.ClearReport(message);
        }

        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static object SubstringFrom(object text, int start)
        {
            // A start equal to the length yields an empty string rather than an exception.
            return ((string)text).Substring(start);
        }

        internal static bool IsValidFileName(object text)
        {
            // Forwards to TextHelpers2.IsAllLatin1Text; ValidateEntry and ParseDirectorySpec
            // reject a candidate extension when this returns true.
            return TextFileTools.TextHelpers2.IsAllLatin1Text(text);
        }

        internal static object ReplaceChar(object text, char oldChar, char newChar)
        {
            // Replaces every occurrence, not just the first.
            return ((string)text).Replace(oldChar, newChar);
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replaces every occurrence; an empty oldValue throws ArgumentException.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Forwards to the path normaliser ParseTypeName.
        /// </summary>
        internal static object FormatTypeName(object path)
        {
            return ParseTypeName(path);
        }

        internal static object TrimStartChars(object text, object chars)
        {
            return ((string)text).TrimStart((char[])chars);
        }

        internal static object ToLowerText(object text)
        {
            // Lowercases with the current culture.
            return ((string)text).ToLower();
        }

        internal static int GetListCount(object list)
        {
            // The cast fails unless a List<string> is passed.
            return ((System.Collections.Generic.List<string>)list).Count;
        }

        internal static object SplitDirectorySpec(object path)
        {
            // Returns the three-part array from ParseDirectorySpec as object; callers cast it back
            // to string[].
            return ParseDirectorySpec(path);
        }

        internal static object SplitText(object text, object separators)
        {
            // Empty pieces between adjacent separators are kept in the result.
            return ((string)text).Split((char[])separators);
        }

        internal static bool IsNullOrBlank(object text)
        {
            // Forwards to TextHelpers2.IsValidNumber; ParseDirectorySpec rejects an extension when
            // it returns true.
            return TextFileTools.TextHelpers2.IsValidNumber(text);
        }

        internal static bool ValidatePath(object path)
        {
            return IsPathValid(path);
        }

        internal static object GetDirectoryPart(object path)
        {
            // Forwards to GetDirectoryPrefix, which keeps the trailing backslash.
            return GetDirectoryPrefix(path);
        }

        internal static object GetColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }

        internal static int GetCount(object collection)
        {
            // Casting to InternalDataCollectionBase lets one method count both a
            // DataColumnCollection and a DataRowCollection.
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        internal static object GetRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        /// <summary>
        /// Works for either DataTable collection; pair it with MoveNext11 and GetCurrent, calling
        /// MoveNext11 before the first GetCurrent.
        /// </summary>
        internal static object GetEnumerator7(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
        }

        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static object GetItem(object row, int index)
        {
            // Indexes by column position; an index outside the columns throws.
            return ((System.Data.DataRow)row)[index];
        }

        internal static bool MoveNext11(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object value)
        {
            ((System.IDisposable)value).Dispose();
        }

        internal static object ToStringArray(object list)
        {
            // Returns a new array, so later changes to the list do not reach it.
            return ((System.Collections.Generic.List<string>)list).ToArray();
        }

        internal static object JoinPathSegments(object paths)
        {
            // Returns the common folder of the paths, or an empty string when there is none.
            return JoinSegments(paths);
        }

        internal static object PadText(object text, object first, object second, int limit)
        {
            // Forwards to TextHelpers2.RemoveAfterDelimiterLimited with two delimiters and a
            // limit; JoinSegments calls it with a limit of 6.
            return TextFileTools.TextHelpers2.RemoveAfterDelimiterLimited(text, first, second, limit);
        }

        internal static void LogException(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.LogError(message);
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static object ConcatArray(object values)
        {
            // Null elements count as empty text; a null array throws ArgumentNullException.
            return string.Concat((string[])values);
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Forwards to ReplaceInvalidFileNameChars.
        /// </summary>
        internal static object SanitizeName(object name)
        {
            return ReplaceInvalidFileNameChars(name);
        }

        internal static object StartProcess(object fileName, object arguments)
        {
            // Starts the program with the argument text; the returned Process is boxed and may be
            // null.
            return System.Diagnostics.Process.Start((string)fileName, (string)arguments);
        }

        internal static void SetMultiselect(object dialog, bool value)
        {
            ((OpenFileDialog)dialog).Multiselect = value;
        }

        internal static void SetDialogTitle(object dialog, object value)
        {
            ((FileDialog)dialog).Title = (string)value;
        }

        internal static void SetInitialDirectory(object dialog, object value)
        {
            ((FileDialog)dialog).InitialDirectory = (string)value;
        }

        internal static void SetFilter(object dialog, object value)
        {
            ((FileDialog)dialog).Filter = (string)value;
        }

        internal static void SetDefaultExtension(object dialog, object value)
        {
            ((FileDialog)dialog).DefaultExt = (string)value;
        }

        /// <summary>
        /// Blocks until the user closes the dialog.
        /// </summary>
        internal static DialogResult ShowDialog3(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static object GetFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        internal static object PickFileWithFilter(object title, object extension, object filter, object initialDirectory)
        {
            // Forwards to ShowOpenFileDialog, which returns an empty string on cancel.
            return ShowOpenFileDialog(title, extension, filter, initialDirectory);
        }

        internal static object FormatFilterString(object title, object initialDirectory, object fileName, object filter, object hiddenPath, int index, int filterIndex)
        {
            // Passes all seven arguments, in the same order, to ShowFileDialogCore.
            return ShowFileDialogCore(title, initialDirectory, fileName, filter, hiddenPath, index, filterIndex);
        }

        internal static object GetDefaultPath()
        {
            return CodeProvider.IntervalGate.TimestampText();
        }

        internal static void SetAddExtension(object dialog, bool value)
        {
            ((FileDialog)dialog).AddExtension = value;
        }

        internal static void SetFileName(object dialog, object value)
        {
            ((FileDialog)dialog).FileName = (string)value;
        }

        internal static void SetCheckFileExists(object dialog, bool value)
        {
            ((FileDialog)dialog).CheckFileExists = value;
        }

        internal static void SetCheckPathExists(object dialog, bool value)
        {
            ((FileDialog)dialog).CheckPathExists = value;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static void SetSelectedPath(object dialog, object value)
        {
            ((FolderBrowserDialog)dialog).SelectedPath = (string)value;
        }

        internal static void SetDescription(object dialog, object value)
        {
            ((FolderBrowserDialog)dialog).Description = (string)value;
        }

        internal static object GetSelectedPath(object dialog)
        {
            return ((FolderBrowserDialog)dialog).SelectedPath;
        }

        internal static void SetControlText(object control, object value)
        {
            ((Control)control).Text = (string)value;
        }

        internal static object GetDirectoryPath(object description, object selectedPath, bool useSelectedPath)
        {
            // Forwards to BrowseForFolder; ResolveDirectory passes true for useSelectedPath.
            return BrowseForFolder(description, selectedPath, useSelectedPath);
        }

        internal static void SetShowNewFolderButton(object dialog, bool value)
        {
            ((FolderBrowserDialog)dialog).ShowNewFolderButton = value;
        }

        internal static void SetHidden(object path, FileAttributes attributes)
        {
            // File.SetAttributes replaces all attributes with the given set; CreateHiddenDirectory
            // passes Hidden alone.
            File.SetAttributes((string)path, attributes);
        }

        internal static DateTime GetNow()
        {
            // Local time, not UTC.
            return DateTime.Now;
        }

        internal static object OpenFile(object path, FileMode mode, FileAccess access, FileShare share)
        {
            // The caller owns the returned stream and must close it.
            return File.Open((string)path, mode, access, share);
        }

        internal static void WriteLine6(object writer, object value)
        {
            ((TextWriter)writer).WriteLine((string)value);
        }

        internal static void CloseWriter(object writer)
        {
            ((TextWriter)writer).Close();
        }

        internal static void DisposeWriter(object writer)
        {
            ((TextWriter)writer).Dispose();
        }

        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }

        internal static void DisposeStream(object stream)
        {
            ((Stream)stream).Dispose();
        }

        internal static void DeleteFile(object path)
        {
            // File.Delete does not throw when the file is absent.
            File.Delete((string)path);
        }

        internal static object GetTempPath()
        {
            // Path.GetTempPath returns the folder with a trailing separator.
            return Path.GetTempPath();
        }

        internal static bool HideFile(object path)
        {
            // Forwards to CreateHiddenDirectory, so the result reports whether a probe file could
            // be written and deleted in that folder.
            return CreateHiddenDirectory(path);
        }

        internal static object GetAppPath()
        {
            return AppStorage.UserDataStore.GetDataFilePath();
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static object GetTypeName(object path)
        {
            // Forwards to JoinLastTwoParts, giving name and extension without the folder;
            // CopyToFolder uses it for the target name.
            return JoinLastTwoParts(path);
        }

        internal static object ResolveFullPath(object path)
        {
            // Forwards to ResolveRelativePath, which only ensures a trailing separator.
            return ResolveRelativePath(path);
        }

        internal static object ReadFile(object source, object target, bool optionA, bool optionB)
        {
            // Goes through ReadFileText and ReadFileWithOptions to TransferFile with the third
            // option false; callers treat an empty returned text as success.
            return ReadFileText(source, target, optionA, optionB);
        }

        internal static void LogMessage(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.LogInfo(message);
        }

        internal static object ReadFileWithOptions(object source, object target, bool optionA, bool optionB, bool optionC)
        {
            return TransferFile(source, target, optionA, optionB, optionC);
        }

        internal static int ComparePaths(object source, object target)
        {
            // Forwards to CompareFileTimes and its codes -1, 0, 1, 2 and 3.
            return CompareFileTimes(source, target);
        }

        internal static object GetFileLines(object path, bool option)
        {
            // Forwards to LoadFileLines; CopyMatchingFiles calls it on a target before an
            // overwriting copy.
            return LoadFileLines(path, option);
        }

        internal static void MoveFile(object source, object target)
        {
            // File.Move throws if the target already exists.
            File.Move((string)source, (string)target);
        }

        internal static void CopyFile(object source, object target, bool overwrite)
        {
            // With overwrite false, an existing target makes File.Copy throw IOException.
            File.Copy((string)source, (string)target, overwrite);
        }

        internal static object GetFiles5(object directory, object searchPattern, SearchOption option)
        {
            // With AllDirectories, the whole tree is read before this returns.
            return ((DirectoryInfo)directory).GetFiles((string)searchPattern, option);
        }

        internal static object GetFullName(object info)
        {
            return ((FileSystemInfo)info).FullName;
        }

        /// <summary>
        /// Creates the folder the path needs (the parent folder for a file path). The result tells
        /// whether that folder exists now.
        /// </summary>
        internal static bool IsLongPath(object path)
        {
            // Goes through IsLongerThanTwoChars to HasMinimumLength with a minimum of 2.
            return IsLongerThanTwoChars(path);
        }

        internal static DateTime GetLastWriteTime(object path)
        {
            return File.GetLastWriteTime((string)path);
        }

        internal static bool IsAfter(DateTime first, DateTime second)
        {
            // DateTime comparisons use Ticks only and ignore Kind, so both values should come from
            // the same clock; GetLastWriteTime gives local times.
            return first > second;
        }

        internal static bool IsBefore(DateTime first, DateTime second)
        {
            return first < second;
        }

        internal static bool IsSameTime(DateTime first, DateTime second)
        {
            return first == second;
        }

        internal static void DeleteFileToRecycleBin(object path, Microsoft.VisualBasic.FileIO.UIOption showUI, Microsoft.VisualBasic.FileIO.RecycleOption recycle)
        {
            // Uses Microsoft.VisualBasic FileSystem.DeleteFile; RecycleOption.SendToRecycleBin
            // moves the file to the recycle bin instead of erasing it.
            Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile((string)path, showUI, recycle);
        }

        internal static void DeleteDirectoryToRecycleBin(object path, Microsoft.VisualBasic.FileIO.UIOption showUI, Microsoft.VisualBasic.FileIO.RecycleOption recycle)
        {
            Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory((string)path, showUI, recycle);
        }

        internal static void DeleteDirectory(object path, bool recursive)
        {
            // With recursive false, a non-empty folder throws IOException.
            Directory.Delete((string)path, recursive);
        }

        internal static bool IsExisting(object info)
        {
            // FileSystemInfo.Exists is cached when first read, so it can be stale if the file
            // changes afterwards.
            return ((FileSystemInfo)info).Exists;
        }

        internal static bool IsReadOnly(object file)
        {
            return ((FileInfo)file).IsReadOnly;
        }

        internal static void InitializeLibrary()
        {
            // Runs second in the static constructor, after InitializeSettings.
            Bootstrap2.Loader2.DoNothing();
        }

        internal static void InitializeSettings()
        {
            // The static constructor calls this first, before anything is read from the string
            // table.
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
