/*
 * Edges and vertices come back as VARIANTs, arriving as managed arrays or null, while GetEdgeCount
 * and IsOuter return plain values.
 */
namespace SolidWorks.Interop.sldworks;

using System;
using System.Runtime.InteropServices;

[ComImport()]
[Guid("9350CA6E-0ADB-485A-8941-9407DD7B3B8E")]
public interface ILoop2
{
	[DispId(2)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object GetEdges();

	[DispId(3)]
	int GetEdgeCount();

	[DispId(4)]
	bool IsOuter();

	[DispId(21)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object GetVertices();
}
