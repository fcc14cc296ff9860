/*
 * Builds SolidWorks material property arrays from two colors, caches an install directory read
 * from a settings store, and wraps small file, path and resource helpers. ApplyMaterialAppearance
 * copies a model's MaterialPropertyValues into three arrays and overwrites the first three entries
 * of each: with the RGB values of PrimaryColor, with those of SecondaryColor, or with -1.
 * getRowColumnValue then returns one of the first two arrays. ValidationStatus reads the install
 * directory setting while its cache still holds the resource string it was seeded with. Each
 * class's static constructor runs StaticInitializer.Initialize before setting its own fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;



namespace Appearance
{
    partial class MaterialAppearance2
	{
		internal int Mode;
		internal int Level;
		internal bool bIsSketchRow;
		internal bool IsLocked;
		internal bool IsEnabled;
		internal bool ShowPreview;
		/// <summary>
		/// PrimaryColor supplies the first three entries of TargetValues, and SecondaryColor those
		/// of AlternateValues. Both start as red from GetDefaultColor, so they must be set before
		/// ApplyMaterialAppearance runs if other colors are wanted.
		/// </summary>
		internal System.Drawing.Color PrimaryColor;
		internal System.Drawing.Color SecondaryColor;
		/// <summary>
		/// These three fields stay null until ApplyMaterialAppearance stores double arrays in them.
		/// </summary>
		internal object TargetValues;
		internal object AlternateValues;
		internal object DefaultValues;
		internal int iErrorNo;
		internal bool IsDirty;
		internal bool IsVisible;
		internal bool IsInitialized;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyMaterialAppearance(SolidWorks.Interop.sldworks.ModelDoc2 swModeld)
        {
			object propVal;
			double[] tRowCol;
			double[] tRowCol1;
			double[] tCol1;

			// The cast to double[] throws if the model returns another type. A null result passes
			// the cast but then fails in CloneArray, and arrays shorter than three elements fail
			// at the index writes below.
			propVal = swModeld.MaterialPropertyValues;
			tRowCol = (double[])propVal;

			// Each array is a separate clone, so writing the first three entries of one leaves the
			// other two and tRowCol unchanged, while all entries from index 3 on stay the model's
			// values.
			TargetValues = (double[])CloneArray(tRowCol);
			AlternateValues = (double[])CloneArray(tRowCol);
			DefaultValues = (double[])CloneArray(tRowCol);
			((double[])DefaultValues)[0] = -1d;
			((double[])DefaultValues)[1] = -1d;
			((double[])DefaultValues)[2] = -1d;

			// Only elements 0 to 2 of the converted color are used, which makes the conversion
			// result the source of the red, green and blue slots.
			tRowCol1 = (double[])ToColorValues(PrimaryColor);
			((double[])TargetValues)[0] = tRowCol1[0];
			((double[])TargetValues)[1] = tRowCol1[1];
			((double[])TargetValues)[2] = tRowCol1[2];

			tCol1 = (double[])ToColorValues(SecondaryColor);
			((double[])AlternateValues)[0] = tCol1[0];
			((double[])AlternateValues)[1] = tCol1[1];
			((double[])AlternateValues)[2] = tCol1[2];
		}
		

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal double[] getRowColumnValue(bool bRowRec)
        {
			// True returns TargetValues and false returns AlternateValues. The stored array itself
			// is returned, not a copy, so a caller's edits change the field.
			if (bRowRec)
			{ 
				return (double[])TargetValues;
			}
			return (double[])AlternateValues;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MaterialAppearance2()
		{
			// The environment call comes first; the defaults follow, with iErrorNo starting at 1
			// and IsInitialized set last.
			InitializeEnvironment();
			Mode = 2;
			Level = 1;
			IsEnabled = true;
			PrimaryColor = GetDefaultColor();
			SecondaryColor = GetDefaultColor();
			iErrorNo = 1;
			IsInitialized = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static MaterialAppearance2()
		{
			RunStaticSetup();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CloneArray(object values)
        {
			// Non-cloneable input throws InvalidCastException. For a double[], Clone gives a new
			// array holding the same numbers.
			return ((ICloneable)values).Clone();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ToColorValues(Color color)
        {
			return App.ColorConversion.ColorNormalizer.ToNormalizedRgb(color);

		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeEnvironment()
        {
            Bootstrap4.EntryStub.DoNothing();
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetDefaultColor()
        {
			return System.Drawing.Color.Red;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunStaticSetup()
		{
			Startup5.StaticInitializer.Initialize();
		}
	}

}
namespace BiVynccGWXvtW0PT1Ku
{
	internal partial class ValidationStatus
	{
		/// <summary>
		/// All these statics get their starting values in the static constructor, for example
		/// Timeout 120 and RetryLimit 90.
		/// </summary>
		internal static List<string> Entries;
		internal static bool IsLoaded;
		internal static int Version;
		internal static int Timeout;
		internal static int RetryLimit;
		internal static bool ERR_REC_NOT_YET_INSTALLED;
		internal static bool ShowHidden;
		internal static bool IsStrict;
		internal static bool IsVerbose;
		/// <summary>
		/// Holds the cached install path. It starts as the string from resource 2652, and
		/// GetInstallPath treats that value as "not read yet".
		/// </summary>
		private static object s_retIPaddress;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal static string GetInstallPath()
		{
			string str = default;
			// Only while the cache equals the seed string is the setting read. After one read, the
			// result replaces the seed and later calls return it directly.
			if (AreStringsEqual(s_retIPaddress, GetResourceString(2652)))
			{
				str = (string)ResolveValue(GetResourceString(291886));
				// The stored value is kept only when it is non-empty and names an existing
				// directory. A null setting would throw in GetLength before the directory test
				// runs.
				if (GetLength(str) > 0 && DirectoryExists(str))
				{
					str = (string)ExpandPath(str);
				}
				else
				{
					// A missing or invalid directory is cached as an empty string, so callers get
					// "" rather than the seed string.
					str = "";
				}
				s_retIPaddress = str;
			}

			return (string)s_retIPaddress;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal static void SetInstallPath(object path)
		{
			// Writes under the same key that GetInstallPath reads, with the save flag true, and
			// then puts the value straight into the cache. Unlike a read, no directory check or
			// trailing-backslash step is applied.
			SetKeyValue(GetResourceString(291886), path, true);
			s_retIPaddress = path;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsValidPath(object path)
		{
			// Both the prefix and the suffix test must pass. These string overloads compare
			// culture-sensitively, and a null path throws.
			return StartsWithText(path, GetResourceString(4282)) && EndsWithText(path, GetResourceString(291906));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ValidationStatus()
        {
			RunSetupStep();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ValidationStatus()
		{
			// The shared initializer and setup step run before any field is assigned. The cache
			// seed is assigned last.
			RunStartupCheck();
			RunSetupStep();
			Entries = null;
			IsLoaded = false;
			Version = 1;
			Timeout = 120;
			RetryLimit = 90;
			ERR_REC_NOT_YET_INSTALLED = false;
			ShowHidden = false;
			IsStrict = false;
			IsVerbose = false;
			s_retIPaddress = GetResourceString(2652);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			// Compares by string value, so two nulls are equal. A non-string argument throws
			// InvalidCastException.
			return (string)first == (string)second;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ResolveValue(object key)
		{
			return SettingsStore.SettingsManager.ReadStringSetting(key);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetLength(object text)
		{
			return ((string)text).Length;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ExpandPath(object path)
		{
			// Leaves the path change to FileTools.EnsureTrailingBackslash; GetInstallPath applies
			// it only to paths that passed the directory check.
			return FileUtilities.FileTools.EnsureTrailingBackslash(path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool SetKeyValue(object key, object value, bool save)
		{
			return SettingsStore.SettingsManager.SaveSetting(key, value, save);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object text, object prefix)
		{
			return ((String)text).StartsWith((string)prefix);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object text, object suffix)
		{
			return (((string)text).EndsWith((string)suffix));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunSetupStep()
		{
			Bootstrap4.EntryStub.DoNothing();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunStartupCheck()
		{
			Startup5.StaticInitializer.Initialize();
		}
	}
}
namespace Workspace
{
	internal partial class StartupHelper
	{
		private static object s_Message;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StartupHelper()
		{
			RunInitStep();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static StartupHelper()
		{
			// Runs the shared StaticInitializer before the entry stub call, the same order
			// ValidationStatus uses, and only then loads s_Message from resource 67082.
			RunCleanupStep();
			RunInitStep();
			s_Message = GetResourceObject(67082);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(int id)
        {
			return Resources.ResourceLookup.GetString(id);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object first, object second)
        {
			// Despite the method's name, the two values are joined by FileTools.ComposeFilePath,
			// not by plain string concatenation.
			return FileUtilities.FileTools.ComposeFilePath(first, second);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
        {
			// Casts to string first, so a non-string argument throws InvalidCastException.
			return File.Exists((string)path);
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AreValuesEqual(object first, object second)
        {
			return ((string)first == (string)second);
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSessionObject()
		{
			return BinderServices.SolidWorksSessionManager.s5ck040Qxm2();
		}
		/// <summary>
		/// processor must be an ImageProcessing.ImageProcessor or the cast throws. The paths,
		/// width, height and quality go unchanged to GenerateThumbnailFile.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunConfiguredCall(object processor, object sourcePath, object targetPath, int width, int height, int quality)
		{
			((ImageProcessing.ImageProcessor)processor).GenerateThumbnailFile((string)sourcePath, (string)targetPath, width, height, quality);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunInitStep()
        {
			Bootstrap4.EntryStub.DoNothing();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunCleanupStep()
        {
			Startup5.StaticInitializer.Initialize();
		}
	}
}
