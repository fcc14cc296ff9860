/*
 * Inverse returns an untyped dispatch object, and callers cast it to the interface they need.
 */
namespace SolidWorks.Interop.sldworks;

using System;
using System.Runtime.InteropServices;

[ComImport()]
[Guid("F7D97F82-162E-11D4-AEAB-00C04FA0AC51")]
public interface IMathTransform
{

	[DispId(9)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Inverse();
}
