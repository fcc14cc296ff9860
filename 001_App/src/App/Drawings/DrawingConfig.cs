/*
 * Holds drawing configuration state: three resource strings read at construction, lists of names
 * and grid records, and several index fields, along with string helpers that cast object to
 * string.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Media;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using SolidWorks.Interop.sldworks;

namespace App.Drawings
{
	internal partial class DrawingConfig
	{
		private object firstText;
		private object secondText;
		private object thirdText;
		internal bool isLoaded;
		internal bool isReady;
		internal List<string> Names;
		internal List<GridRecords.GridRecord> Items;
		internal int Index;
		internal int StartIndex;
		internal int EndIndex;
		internal int Cursor;
		public DrawingConfig()
		{
			WarmUp();
			firstText = GetResource(454694);
			secondText = GetResource(454762);
			thirdText = GetResource(454942);
			isLoaded = true;
			// Start, end and cursor positions begin at -1, which is outside any valid list index.
			StartIndex = -1;
			EndIndex = -1;
			Cursor = -1;
		}
		static DrawingConfig()
		{
			RunStaticInit();
		}
		internal static object GetResource(int c)
		{
			return StringResources.StringTable.GetString(c);
		}
		/// <summary>
		/// Concatenates three values cast to string; a non-string argument throws
		/// InvalidCastException.
		/// </summary>
		internal static object JoinThree(object c, object d, object e)
		{
			return ((string)c) + ((string)d) + ((string)e);
		}
		internal static int IndexOfText(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}
		internal static void WarmUp()
		{
			Bootstrap2.Loader2.DoNothing();
		}
		internal static void RunStaticInit()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
