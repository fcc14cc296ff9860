/*
 * CreatePoint and CreateVector take array data as a VARIANT, so a double[] such as {0, 0, 1}
 * marshals as a SAFEARRAY of doubles. Their dispatch results fit the IDispatch parameters of
 * CreateTransformRotateAxis, which also takes a double Angle.
 */
namespace SolidWorks.Interop.sldworks;

using System;
using System.Runtime.InteropServices;

[ComImport()]
[Guid("F7D97F80-162E-11D4-AEAB-00C04FA0AC51")]
public interface IMathUtility
{
	[DispId(3)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object CreateTransformRotateAxis(
		[In]
		[MarshalAs(UnmanagedType.IDispatch)]
		object PointObjIn, 
		[In]
		[MarshalAs(UnmanagedType.IDispatch)]
		object VectorObjIn, 
		[In]
		double Angle);

	[DispId(5)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object CreatePoint(
		[In]
		[MarshalAs(UnmanagedType.Struct)]
		object ArrayDataIn);

	[DispId(7)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object CreateVector(
		[In]
		[MarshalAs(UnmanagedType.Struct)]
		object ArrayDataIn);
}
