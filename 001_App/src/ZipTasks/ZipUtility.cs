/*
 * Packs a directory tree into a zip archive with SharpZipLib's FastZip, and unpacks a zip archive
 * that may be password-protected into a target directory, one entry at a time. Extraction first
 * settles the target path. It then splits each entry name into a directory part and a file name,
 * skips any entry that resolves outside the target, creates the directories and copies file data
 * in 2048-byte chunks. It can delete the archive at the end. Every library and I/O call goes
 * through a small static wrapper that takes object arguments and casts them back. The static
 * constructor runs InitializeStatics before any member is used.
 */
using System;
namespace ZipTasks
{
	internal class ZipUtility
	{
		/// <summary>
		/// Turns on CreateEmptyDirectories before creating the zip so empty folders are stored too.
		/// The archive is built recursively from sourceDirectory with an empty file filter.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
		//create zip archive
		internal void CreateZipArchive(string zipFileName, string sourceDirectory)
		{
			//create Zip Tool
			var fastZip = new global::ICSharpCode.SharpZipLib.Zip.FastZip();
			SetCreateEmptyDirectories(fastZip, true);
			CallFastZipCreate(fastZip, zipFileName, sourceDirectory, true, "");
		}
		
		
		/// <summary>
		/// Settles targetDirectory first, then streams the entries, and deletes the archive only
		/// after the input stream has been disposed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
		//decrypt and unzip
		internal void ExtractArchive(string zipFileName, string targetDirectory, string password, bool overwrite, bool deleteArchive)
		{
			// A missing non-empty target is created here. An empty target is replaced by the
			// current directory on the next step, which already exists.
			if (!AreStringsEqual(targetDirectory, "") && !DirectoryExists(targetDirectory))
			{
				EnsureDirectory(targetDirectory);
			}
			if (AreStringsEqual(targetDirectory, ""))
			{
				targetDirectory = (string)GetCurrentDirectoryPath();
			}
			// Appends the string resolved from id 20140 only when targetDirectory does not already
			// end with it. Later paths are built by plain concatenation, so directoryPart is
			// joined directly after this suffix.
			if (!EndsWithText(targetDirectory, ResolveStringId(20140)))
			{
				targetDirectory = (string)ConcatStrings(targetDirectory, ResolveStringId(20140));
			}
			// Starts as null so the finally block can tell whether the stream was ever opened. If
			// OpenRead or the constructor throws, disposal is skipped.
			var zipStream = (global::ICSharpCode.SharpZipLib.Zip.ZipInputStream)null;
			try
			{
				zipStream = new global::ICSharpCode.SharpZipLib.Zip.ZipInputStream((global::System.IO.Stream)OpenReadStream(zipFileName));
				// The password must be set before the first entry is read.
				SetZipPassword(zipStream, password);
				for (
var entry = (global::ICSharpCode.SharpZipLib.Zip.ZipEntry)ReadNextEntry(zipStream);
entry != null; entry = (global::ICSharpCode.SharpZipLib.Zip.ZipEntry)ReadNextEntry(zipStream))
				{
					
					// For the entry "docs/a.txt", directoryPart becomes GetDirectoryName's result
					// plus the suffix, and fileName becomes "a.txt". For a root entry "a.txt",
					// GetDirectoryName returns "", so directoryPart is just the suffix.
					string directoryPart = "";
					string entryName = "";
					entryName = (string)GetEntryName(entry);
					if (StringsDiffer(entryName, ""))
					{
						directoryPart = (string)ConcatStrings(GetDirectoryNamePart(entryName), ResolveStringId(20140));
					}
					// A directory entry such as "docs/" yields an empty fileName, so only its
					// folder is created.
					string fileName = (string)GetFileNamePart(entryName);
					// Both the entry's directory and, when present, its full file path must
					// resolve under the target. An entry like "../x.txt" resolves above it and is
					// skipped silently.
					if (!IsWithinDirectory(targetDirectory, (string)ConcatStrings(targetDirectory, directoryPart)) || (StringsDiffer(fileName, "") && !IsWithinDirectory(targetDirectory, (string)CombinePathParts(targetDirectory, directoryPart, fileName))))
					{
						continue;
					}
					// Runs for every accepted entry. CreateDirectory does not fail on a directory
					// that already exists.
					EnsureDirectory(ConcatStrings(targetDirectory, directoryPart));
					if (StringsDiffer(fileName, ""))
					{
						// Writes when the file is absent, or when it exists and overwrite is true.
						// Otherwise the existing file is left as it is.
						if (FileExists(CombinePathParts(targetDirectory, directoryPart, fileName)) && overwrite || !FileExists(CombinePathParts(targetDirectory, directoryPart, fileName)))
						{
							var fileStream = (global::System.IO.FileStream)CreateFileStream(CombinePathParts(targetDirectory, directoryPart, fileName));
							try
							{
								int size = 2048;
								var buffer = new byte[2048];
								while (true)
								{
									// Read returns the decompressed bytes of the current entry
									// only, and 0 at its end. A 5000-byte entry reads 2048, 2048,
									// 904 and then 0.
									size = ReadStreamChunk(zipStream, buffer, 0, buffer.Length);
									if (size <= 0)
									{
										break;
									}
									// Writes only size bytes, because the last chunk is usually
									// partial.
									WriteStreamChunk(fileStream, buffer, 0, size);
								}
								// The finally block still releases the file handle if a read or
								// write throws before this close.
								CloseStream(fileStream);
							}
							finally
							{
								if (fileStream != null)
								{
									DisposeObject(fileStream);
								}
							}
						}
					}
				}
				CloseStream(zipStream);
			}
			finally
			{
				if ((object)zipStream != null)
				{
					DisposeObject(zipStream);
				}
			}
			// Runs only when extraction finishes without an exception, even if some entries were
			// skipped.
			if (deleteArchive)
			{
				DeleteFile(zipFileName);
			}
		}
		
		
		
		/// <summary>
		/// Runs once, before the first use of the class, so the embedded resources are initialized
		/// before ResolveStringId is called.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ZipUtility()
		{
			InitializeStatics();
		}
		
		/// <summary>
		/// GetFullPath resolves ".." segments and relative paths against the current directory.
		/// Adding a trailing separator to both paths stops "C:\out" from matching
		/// "C:\outside\file", while a path equal to the base still matches. The comparison is
		/// ordinal and ignores case.
		/// </summary>
		private static bool IsWithinDirectory(string baseDirectory, string path)
		{
			string separator = System.IO.Path.DirectorySeparatorChar.ToString();
			string basePath = System.IO.Path.GetFullPath(baseDirectory);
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
		
		
		
		/// <summary>
		/// Casts the object argument back to FastZip. The wrappers below all follow the same
		/// pattern.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCreateEmptyDirectories(object fastZip, bool value)
		{
			((global::ICSharpCode.SharpZipLib.Zip.FastZip)fastZip).CreateEmptyDirectories = value;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CallFastZipCreate(object fastZip, object zipFileName, object sourceDirectory, bool recurse, object fileFilter)
		{
			((global::ICSharpCode.SharpZipLib.Zip.FastZip)fastZip).CreateZip((string)zipFileName, (string)sourceDirectory, recurse, (string)fileFilter);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			return System.IO.Directory.Exists((string)path);
		}
		
		/// <summary>
		/// Returns the DirectoryInfo as object. The result is ignored by the callers.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object EnsureDirectory(object path)
		{
			return System.IO.Directory.CreateDirectory((string)path);
		}
		
		/// <summary>
		/// Uses string equality by value, so null equals only null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCurrentDirectoryPath()
		{
			return System.IO.Directory.GetCurrentDirectory();
		}
		
		/// <summary>
		/// Looks up a string by numeric id in StringResources.StringTable.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ResolveStringId(int id)
		{
			return StringResources.StringTable.GetString(id);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object text, object suffix)
		{
			return ((string)text).EndsWith((string)suffix);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object OpenReadStream(object path)
		{
			return System.IO.File.OpenRead((string)path);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetZipPassword(object zipStream, object password)
		{
			((global::ICSharpCode.SharpZipLib.Zip.ZipInputStream)zipStream).Password = (string)password;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetEntryName(object entry)
		{
			return ((global::ICSharpCode.SharpZipLib.Zip.ZipEntry)entry).Name;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringsDiffer(object first, object second)
		{
			return (string)first != (string)second;
		}
		
		/// <summary>
		/// Returns "" for a name with no directory component.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDirectoryNamePart(object path)
		{
			return System.IO.Path.GetDirectoryName((string)path);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFileNamePart(object path)
		{
			return System.IO.Path.GetFileName((string)path);
		}
		
		/// <summary>
		/// Joins the three strings as they are without inserting separators, unlike Path.Combine.
		/// Correct paths depend on each part ending with the suffix.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CombinePathParts(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CreateFileStream(object path)
		{
			return System.IO.File.Create((string)path);
		}
		
		/// <summary>
		/// May return fewer bytes than count, so callers loop until it returns 0.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadStreamChunk(object stream, object buffer, int offset, int count)
		{
			return ((global::System.IO.Stream)stream).Read((byte[])buffer, offset, count);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteStreamChunk(object stream, object buffer, int offset, int count)
		{
			((global::System.IO.Stream)stream).Write((byte[])buffer, offset, count);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CloseStream(object stream)
		{
			((global::System.IO.Stream)stream).Close();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((global::System.IDisposable)disposable).Dispose();
		}
		
		/// <summary>
		/// Returns null when there are no more entries, which ends the extraction loop.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReadNextEntry(object zipStream)
		{
			return ((global::ICSharpCode.SharpZipLib.Zip.ZipInputStream)zipStream).GetNextEntry();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object path)
		{
			System.IO.File.Delete((string)path);
		}
		
		/// <summary>
		/// Called only from the static constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
