/*
 * Maps a name to one of a set of toolbar images that are loaded from the application's resources
 * when an instance is built. The constructor stores each image in a field, so GetIcon only
 * compares strings and returns a stored reference. GetIcon passes the name through
 * FileHelper.GetTypeOrMemberName, lowercases the result and compares it against string-table
 * entries in a fixed order, and some images answer to several keys. Any name that matches none of
 * them gets the fallback image. The static constructor ensures embedded resources are initialized
 * before the first instance is created.
 */
using Microsoft.CSharp.RuntimeBinder;
using swtoolbar.Properties;
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;

namespace ToolbarIcons
{
	internal class ToolbarIconCache
	{
		/// <summary>
		/// Returned by GetIcon whenever the normalized name matches no string-table key.
		/// </summary>
		internal object FallbackIcon;

		internal object CachedIcon01;

		internal object CachedIcon02;

		internal object CachedIcon03;

		internal object CachedIcon04;

		internal object CachedIcon05;

		internal object CachedIcon06;

		internal object CachedIcon07;

		internal object CachedIcon08;

		internal object CachedIcon09;

		internal object CachedIcon10;

		/// <summary>
		/// Each image is read once here and reused by every later GetIcon call. GetIcon casts these
		/// fields to Image, so a loader that returned another type would make that cast throw
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ToolbarIconCache()
		{
			ToolbarIconCache.PrepareEnvironment();
			this.FallbackIcon = ToolbarIconCache.LoadFallbackIconResource();
			this.CachedIcon01 = ToolbarIconCache.LoadCachedIconResource01();
			this.CachedIcon02 = ToolbarIconCache.LoadCachedIconResource02();
			this.CachedIcon03 = ToolbarIconCache.LoadCachedIconResource03();
			this.CachedIcon04 = ToolbarIconCache.LoadCachedIconResource04();
			this.CachedIcon05 = ToolbarIconCache.LoadCachedIconResource05();
			this.CachedIcon06 = ToolbarIconCache.LoadCachedIconResource06();
			this.CachedIcon07 = ToolbarIconCache.LoadCachedIconResource07();
			this.CachedIcon09 = ToolbarIconCache.LoadCachedIconResource08();
			this.CachedIcon08 = ToolbarIconCache.LoadCachedIconResource09();
			this.CachedIcon10 = ToolbarIconCache.LoadCachedIconResource10();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ToolbarIconCache()
		{
			// The runtime runs this before the first instance is created or any static member is
			// used, so resource setup happens ahead of the loads in the instance constructor.
			ToolbarIconCache.InitializeStaticState();
		}

		/// <summary>
		/// Checks run from top to bottom and the first match wins. The input is lowercased and ==
		/// compares ordinally, so a string-table entry that contains uppercase letters can never
		/// match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal System.Drawing.Image GetIcon(string text)
		{
			text = (string)ToolbarIconCache.ToLowerKey(ToolbarIconCache.NormalizeKey(text));
			if (ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(23738)))
			{
				return (System.Drawing.Image)this.CachedIcon01;
			}
			if (ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(9458)))
			{
				return (System.Drawing.Image)this.CachedIcon02;
			}
			if (ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(20510)))
			{
				return (System.Drawing.Image)this.CachedIcon03;
			}
			// Five different keys share CachedIcon08, so adding another alias means adding one
			// more comparison to this condition.
			if (ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(26856))
				|| ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(26832))
				|| ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(26806))
				|| ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(26818))
				|| ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(26794)))
			{
				return (System.Drawing.Image)this.CachedIcon08;
			}
			// Two keys lead to CachedIcon09.
			if (ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(147264))
				|| ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(147276)))
			{
				return (System.Drawing.Image)this.CachedIcon09;
			}
			if (ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(23634)))
			{
				return (System.Drawing.Image)this.CachedIcon06;
			}
			// Two keys lead to CachedIcon07.
			if (ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(20146))
				|| ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(457550)))
			{
				return (System.Drawing.Image)this.CachedIcon07;
			}
			// Two keys lead to CachedIcon10.
			if (ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(234096))
				|| ToolbarIconCache.IsSameKey(text, ToolbarIconCache.GetResourceString(409174)))
			{
				return (System.Drawing.Image)this.CachedIcon10;
			}
			// Reached only after every comparison above has failed.
			return (System.Drawing.Image)this.FallbackIcon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadFallbackIconResource()
		{
			return global::swtoolbar.Properties.Resources.aGtbU8JfBCV();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCachedIconResource01()
		{
			return global::swtoolbar.Properties.Resources.q2ebpV8bmh4();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCachedIconResource02()
		{
			return global::swtoolbar.Properties.Resources.DCdbpn6dxqE();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCachedIconResource03()
		{
			return global::swtoolbar.Properties.Resources.slddrw;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCachedIconResource04()
		{
			return global::swtoolbar.Properties.Resources.ufIbpyJdQlW();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCachedIconResource05()
		{
			return global::swtoolbar.Properties.Resources.UU5bpfcnZxc();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCachedIconResource06()
		{
			return global::swtoolbar.Properties.Resources.mGUbp8DlBgC();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCachedIconResource07()
		{
			return global::swtoolbar.Properties.Resources.sBnbqm7cgLv();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCachedIconResource08()
		{
			return global::swtoolbar.Properties.Resources.nyDbqARlgvW();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCachedIconResource09()
		{
			return global::swtoolbar.Properties.Resources.rM7bp9E7m4Z();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCachedIconResource10()
		{
			return global::swtoolbar.Properties.Resources.JH4bp186QSx();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrepareEnvironment()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerKey(object text)
		{
			return ((string)text).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object NormalizeKey(object c)
		{
			// The result goes straight into ToLowerKey, which casts it to string, so it must be a
			// string or the cast fails.
			return FileTools.FileHelper.GetTypeOrMemberName(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSameKey(object c, object d)
		{
			// The == operator on strings compares them ordinally and case-sensitively, and two
			// null strings count as equal.
			return (string)c == (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStaticState()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
