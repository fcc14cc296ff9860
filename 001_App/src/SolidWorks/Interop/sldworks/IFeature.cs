/*
 * Declares a COM-imported dual interface whose members are reached through vtable slots in
 * declaration order for early-bound calls, or by each member's DispId for late-bound calls.
 * Strings cross as BSTRs, object members marked Struct cross as VARIANTs so arrays travel as
 * SAFEARRAYs, and IDispatch results arrive as plain object references that callers cast. Both
 * accessors of a property share one DispId, as COM property get and put do.
 */
namespace SolidWorks.Interop.sldworks;

using System;
using System.Runtime.InteropServices;

[ComImport()]
[Guid("83A33D38-27C5-11CE-BFD4-00400513BB57")]
public interface IFeature
{
	string Name
	{
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(1)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	/// <summary>
	/// Returns an untyped dispatch object, while IGetNextFeature below returns the typed Feature
	/// interface; casting the object performs a QueryInterface and throws InvalidCastException if
	/// the target interface is not supported.
	/// </summary>
	[DispId(3)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object GetNextFeature();

	[DispId(5)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature IGetNextFeature();

	[DispId(6)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetTypeName();

	[DispId(7)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object GetSpecificFeature();

	[DispId(13)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetMaterialIdName();

	[DispId(20)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object GetFirstSubFeature();

	[DispId(22)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object GetNextSubFeature();

	[DispId(26)]
	bool IsSuppressed();

	[DispId(32)]
	[return: MarshalAs(UnmanagedType.Interface)]
	EnumDisplayDimensions EnumDisplayDimensions();

	[DispId(33)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object GetDefinition();

	[DispId(35)]
	bool ModifyDefinition(
		[In]
		[MarshalAs(UnmanagedType.IDispatch)]
		object Data, 
		[In]
		[MarshalAs(UnmanagedType.IDispatch)]
		object TopDoc, 
		[In]
		[MarshalAs(UnmanagedType.IDispatch)]
		object Component);

	[DispId(38)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object GetFaces();

	[DispId(40)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object GetFirstDisplayDimension();

	[DispId(43)]
	int IGetChildCount();

	[DispId(44)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object GetChildren();

	[DispId(54)]
	bool RemoveMaterialProperty();

	[DispId(67)]
	bool Select2(
		[In]
		bool Append, 
		[In]
		int Mark);

	[DispId(76)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object GetSpecificFeature2();

	[DispId(77)]
	void SetMaterialPropertyValues2(
		[In]
		[MarshalAs(UnmanagedType.Struct)]
		object Material_values, 
		[In]
		int Config_opt, 
		[In]
		[MarshalAs(UnmanagedType.Struct)]
		object Config_names);

	/// <summary>
	/// Config_opt and the VARIANT Config_names recur across the material and suppression members; a
	/// string[] passed as Config_names marshals as a SAFEARRAY of BSTRs, and null as an empty
	/// VARIANT.
	/// </summary>
	[DispId(79)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object GetMaterialPropertyValues2(
		[In]
		int Config_opt, 
		[In]
		[MarshalAs(UnmanagedType.Struct)]
		object Config_names);

	[DispId(81)]
	bool SetSuppression2(
		[In]
		int SuppressionState, 
		[In]
		int Config_opt, 
		[In]
		[MarshalAs(UnmanagedType.Struct)]
		object Config_names);

	CustomPropertyManager CustomPropertyManager
	{
		[DispId(85)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	[DispId(86)]
	bool RemoveMaterialProperty2(
		[In]
		int Config_opt, 
		[In]
		[MarshalAs(UnmanagedType.Struct)]
		object Config_names);

	[DispId(103)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetTypeName2();

	/// <summary>
	/// One call yields two BSTRs, the return value and the out parameter Type, so both strings are
	/// available without a second round trip.
	/// </summary>
	[DispId(108)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetNameForSelection(
		[MarshalAs(UnmanagedType.BStr)]
		out string Type);

	bool ExcludeFromCutList
	{
		[DispId(111)]
		get;
		[DispId(111)]
		[param: In]
		set;
	}

	[DispId(116)]
	int GetID();

}
