/*
 * Zips a directory tree into an archive and extracts an archive into a target directory, with thin
 * typed wrappers around SharpZipLib and System.IO calls taking object arguments that are cast
 * inside. Extraction normalizes the target directory, reads entries one by one from a
 * ZipInputStream, and skips any entry whose directory resolves outside the target. It then copies
 * each file entry's bytes into a new file. The archive may be deleted afterwards.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZipArchiving
{
	internal class ZipArchiveHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CreateZipArchive(object zipFileName, object sourceDirectory)
		{
			// Empty directories in the source tree are kept as entries, and subdirectories are
			// included because the recurse argument is true.
			ICSharpCode.SharpZipLib.Zip.FastZip fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip();
			ZipArchiveHelper.SetCreateEmptyDirectories(fastZip, true);
			ZipArchiveHelper.RunFastZipCreate(fastZip, zipFileName, sourceDirectory, true, "");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExtractZipArchive(object zipFileName, object targetDirectory, object password, bool overwrite, bool deleteArchive)
		{
			// An empty target means the process's current directory, which already exists, so
			// creation is only tried for a non-empty path that is missing.
			if (!ZipArchiveHelper.AreStringsEqual(targetDirectory, "") && !ZipArchiveHelper.DirectoryExists(targetDirectory))
			{
				ZipArchiveHelper.CreateDirectory(targetDirectory);
			}
			if (ZipArchiveHelper.AreStringsEqual(targetDirectory, ""))
			{
				targetDirectory = ZipArchiveHelper.GetCurrentDirectory();
			}
			// Every later path is built by plain concatenation of the target and the entry
			// directory, so the target must end with this resource string first.
			if (!ZipArchiveHelper.HasSuffix(targetDirectory, ZipArchiveHelper.GetDirectorySeparator(2712)))
			{
				targetDirectory = ZipArchiveHelper.ConcatStrings(targetDirectory, ZipArchiveHelper.GetDirectorySeparator(2712));
			}
			ICSharpCode.SharpZipLib.Zip.ZipInputStream zipStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream((System.IO.Stream)ZipArchiveHelper.OpenFileForRead(zipFileName));
			try
			{
				// The password is set before the first GetNextEntry call so that it applies to
				// every entry read.
				ZipArchiveHelper.SetZipPassword(zipStream, password);
				ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
				while ((entry = (ICSharpCode.SharpZipLib.Zip.ZipEntry)ZipArchiveHelper.GetNextEntry2(zipStream)) != null)
				{
					string entryDirectory = "";
					string entryName = (string)ZipArchiveHelper.GetEntryName(entry);
					// An empty entry name leaves entryDirectory empty, so that iteration only
					// recreates the target directory and writes nothing.
					if (ZipArchiveHelper.AreStringsNotEqual(entryName, ""))
					{
						entryDirectory = (string)ZipArchiveHelper.ConcatStrings(ZipArchiveHelper.GetDirectoryName(entryName), ZipArchiveHelper.GetDirectorySeparator(2712));
					}
					string fileName = (string)ZipArchiveHelper.GetFileName(entryName);
					// Both paths go through GetFullPath, so an entry directory containing ".."
					// segments that climb above the target fails this test and the entry is
					// skipped.
					if (!ZipArchiveHelper.IsInsideDirectory((string)targetDirectory, (string)ZipArchiveHelper.ConcatStrings(targetDirectory, entryDirectory)))
					{
						continue;
					}
					// Directory entries have an empty file name, so this call is all that happens
					// for them.
					ZipArchiveHelper.CreateDirectory(ZipArchiveHelper.ConcatStrings(targetDirectory, entryDirectory));
					if (ZipArchiveHelper.AreStringsNotEqual(fileName, ""))
					{
						object filePath = ZipArchiveHelper.ConcatPathParts(targetDirectory, entryDirectory, fileName);
						// A file is written when it does not exist yet, or when it exists and
						// overwrite is true; with overwrite false, existing files are left
						// untouched.
						if ((ZipArchiveHelper.FileExists(filePath) && overwrite) || !ZipArchiveHelper.FileExists(filePath))
						{
							System.IO.FileStream fileStream = (System.IO.FileStream)ZipArchiveHelper.CreateFile(filePath);
							try
							{
								byte[] buffer = new byte[2048];
								int count;
								// ZipInputStream.Read returns 0 at the end of the current entry,
								// so this loop copies only that entry's data, in chunks of up to
								// 2048 bytes.
								while ((count = ZipArchiveHelper.ReadStream(zipStream, buffer, 0, buffer.Length)) > 0)
								{
									ZipArchiveHelper.WriteStream(fileStream, buffer, 0, count);
								}
								ZipArchiveHelper.CloseStream(fileStream);
							}
							finally
							{
								if (fileStream != null)
								{
									ZipArchiveHelper.DisposeObject(fileStream);
								}
							}
						}
					}
				}
				ZipArchiveHelper.CloseStream(zipStream);
			}
			finally
			{
				if (zipStream != null)
				{
					ZipArchiveHelper.DisposeObject(zipStream);
				}
			}
			// Deletion runs only after the finally block has released the archive's file handle,
			// and it is skipped if extraction threw.
			if (deleteArchive)
			{
				ZipArchiveHelper.DeleteFile(zipFileName);
			}
		}

		/// <summary>
		/// Returns true when path, after normalization, is baseDirectory or lies beneath it,
		/// comparing ordinally and ignoring case.
		/// </summary>
		private static bool IsInsideDirectory(string baseDirectory, string path)
		{
			string separator = System.IO.Path.DirectorySeparatorChar.ToString();
			string basePath = System.IO.Path.GetFullPath(baseDirectory);
			// A trailing separator on both paths keeps sibling prefixes from matching: for base
			// C:\out and path C:\outer, the strings compared are C:\outer\ and C:\out\, and the
			// prefix test fails.
			if (!basePath.EndsWith(separator))
			{
				basePath += separator;
			}
			string fullPath = System.IO.Path.GetFullPath(path);
			if (!fullPath.EndsWith(separator))
			{
				fullPath += separator;
			}
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCreateEmptyDirectories(object fastZip, bool value)
		{
			((ICSharpCode.SharpZipLib.Zip.FastZip)fastZip).CreateEmptyDirectories = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunFastZipCreate(object fastZip, object zipFileName, object sourceDirectory, bool recurse, object fileFilter)
		{
			((ICSharpCode.SharpZipLib.Zip.FastZip)fastZip).CreateZip((string)zipFileName, (string)sourceDirectory, recurse, (string)fileFilter);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			return System.IO.Directory.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDirectory(object path)
		{
			return System.IO.Directory.CreateDirectory((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object left, object right)
		{
			// String equality compares contents, so two distinct string instances holding the same
			// characters are equal.
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentDirectory()
		{
			return System.IO.Directory.GetCurrentDirectory();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectorySeparator(int index)
		{
			// The index selects a string from Resources.ResourceLookup, and every caller here
			// passes 2712.
			return Resources.ResourceLookup.GetString(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasSuffix(object value, object suffix)
		{
			return ((string)value).EndsWith((string)suffix);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenFileForRead(object path)
		{
			return System.IO.File.OpenRead((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetZipPassword(object zipStream, object password)
		{
			((ICSharpCode.SharpZipLib.Zip.ZipInputStream)zipStream).Password = (string)password;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryName(object entry)
		{
			return ((ICSharpCode.SharpZipLib.Zip.ZipEntry)entry).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsNotEqual(object left, object right)
		{
			return (string)left != (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryName(object path)
		{
			// For a name with no directory part, such as "a.txt", this returns an empty string.
			return System.IO.Path.GetDirectoryName((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileName(object path)
		{
			return System.IO.Path.GetFileName((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatPathParts(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateFile(object path)
		{
			// File.Create truncates an existing file, which is how overwriting replaces the old
			// contents.
			return System.IO.File.Create((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadStream(object stream, object buffer, int offset, int count)
		{
			return ((System.IO.Stream)stream).Read((byte[])buffer, offset, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStream(object stream, object buffer, int offset, int count)
		{
			((System.IO.Stream)stream).Write((byte[])buffer, offset, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseStream(object stream)
		{
			((System.IO.Stream)stream).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNextEntry2(object zipStream)
		{
			// Returns null once no entries remain, which ends the extraction loop.
			return ((ICSharpCode.SharpZipLib.Zip.ZipInputStream)zipStream).GetNextEntry();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object path)
		{
			System.IO.File.Delete((string)path);
		}
	}
}
