/*
 * Holds table layout options built from a source path and a numeric array by a single constructor.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using SolidWorks.Interop.sldworks;

namespace TableExportSettings
{
	internal partial class TableOptions
	{
		internal object SourcePath;

		internal int FirstIndex;

		internal int SecondIndex;

		internal double Height;

		internal double Width;

		internal bool IsEnabled;

		internal double Scale;

		internal double Offset;

		internal object Title;

		internal object Label;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TableOptions()
		{
			InitializeStaticFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TableOptions(string sourcePath, double[] props)
		{
			// Runs the shared startup routine before any field is set.
			InitializeLibrary();
			this.SourcePath = "";
			this.FirstIndex = -1;
			this.SecondIndex = -1;
			this.Title = "";
			this.Label = "";
			// Title and Label keep their empty defaults, while SourcePath and both indexes are
			// overwritten, so props must hold at least seven values.
			this.SourcePath = sourcePath;
			// The VB integer conversion rounds halves to even: 2.5 becomes 2 and 3.5 becomes 4.
			this.FirstIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(props[0]);
			this.SecondIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(props[1]);
			this.Height = props[2];
			this.Width = props[3];
			// Any non-zero value gives true.
			this.IsEnabled = Convert.ToBoolean(props[4]);
			this.Scale = props[5];
			this.Offset = props[6];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeLibrary()
		{
			Startup.AppStartup.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStaticFields()
		{
			Bootstrap.StaticInitializer.Initialize();
		}
	}
}
