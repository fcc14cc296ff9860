/*
 * Only UseSystemUnits has a setter; Mass, Volume and SurfaceArea are read-only doubles fetched
 * through their own DispIds.
 */
namespace SolidWorks.Interop.sldworks;

using System;
using System.Runtime.InteropServices;

[ComImport()]
[Guid("158BAD02-D515-4400-ADA4-F9941C974DC1")]
public interface IMassProperty
{
	bool UseSystemUnits
	{
		[DispId(1)]
		get;
		[DispId(1)]
		[param: In]
		set;
	}

	double Mass
	{
		[DispId(2)]
		get;
	}

	double Volume
	{
		[DispId(3)]
		get;
	}

	double SurfaceArea
	{
		[DispId(5)]
		get;
	}

}
