/*
 * Returns a count as an int and the items as a VARIANT, which arrives as a managed array or as
 * null.
 */
namespace SolidWorks.Interop.sldworks;

using System;
using System.Runtime.InteropServices;

[ComImport]
[Guid("92441C36-C939-459F-BA6D-1F6A16BE598C")]
public interface IFlatPatternFolder
{
	[DispId(2)]
	int GetFlatPatternCount();

	[DispId(3)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object GetFlatPatterns();
}
