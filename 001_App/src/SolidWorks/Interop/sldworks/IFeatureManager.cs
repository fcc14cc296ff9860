/*
 * Declares a COM-imported dual interface with long positional parameter lists; most members return
 * the typed Feature interface, and a few return untyped dispatch objects, VARIANTs, bools or
 * nothing. Member order sets the vtable slots used by early-bound calls, while DispIds govern only
 * late-bound calls, so adding or reordering members changes which native entry each early-bound
 * call reaches. Several members form numbered families whose later entries repeat an earlier
 * parameter list and append to it.
 */
namespace SolidWorks.Interop.sldworks;

using System;
using System.Runtime.InteropServices;

[ComImport()]
[Guid("6B39655E-381B-4BD0-89F5-640D48593F15")]
public interface IFeatureManager
{
	/// <summary>
	/// Twenty positional parameters, most paired by the suffixes 1 and 2; bools cross as
	/// VARIANT_BOOL, the default for COM interfaces, and a swapped argument of the same type still
	/// compiles, so named arguments help keep the order exact.
	/// </summary>
	[DispId(4)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature FeatureExtrusion(
		[In]
		bool Sd, 
		[In]
		bool Flip, 
		[In]
		bool Dir, 
		[In]
		int T1, 
		[In]
		int T2, 
		[In]
		double D1, 
		[In]
		double D2, 
		[In]
		bool Dchk1, 
		[In]
		bool Dchk2, 
		[In]
		bool Ddir1, 
		[In]
		bool Ddir2, 
		[In]
		double Dang1, 
		[In]
		double Dang2, 
		[In]
		bool OffsetReverse1, 
		[In]
		bool OffsetReverse2, 
		[In]
		bool TranslateSurface1, 
		[In]
		bool TranslateSurface2, 
		[In]
		bool Merge, 
		[In]
		bool UseFeatScope, 
		[In]
		bool UseAutoSelect);

	[DispId(8)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature FeatureRevolve(
		[In]
		double Angle, 
		[In]
		bool ReverseDir, 
		[In]
		double Angle2, 
		[In]
		int RevType, 
		[In]
		int Options, 
		[In]
		bool Merge, 
		[In]
		bool UseFeatScope, 
		[In]
		bool UseAutoSel);

	[DispId(22)]
	void UpdateFeatureTree();

	[DispId(31)]
	void HideBodies();

	[DispId(32)]
	void ShowBodies();

	[DispId(33)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature InsertMirrorFeature(
		[In]
		bool BMirrorBody, 
		[In]
		bool BGeometryPattern, 
		[In]
		bool BMerge, 
		[In]
		bool BKnit);

	/// <summary>
	/// MainBody crosses as a typed Body2 interface pointer, while ToolVar is a VARIANT, so an array
	/// passed there marshals as a SAFEARRAY.
	/// </summary>
	[DispId(36)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature InsertCombineFeature(
		[In]
		int OperationType, 
		[In]
		[MarshalAs(UnmanagedType.Interface)]
		Body2 MainBody, 
		[In]
		[MarshalAs(UnmanagedType.Struct)]
		object ToolVar);

	/// <summary>
	/// Ten doubles in a row precede BCopy and NumCopies, so a shuffled argument compiles silently;
	/// named arguments guard the order.
	/// </summary>
	[DispId(46)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature InsertMoveCopyBody2(
		[In]
		double TransX, 
		[In]
		double TransY, 
		[In]
		double TransZ, 
		[In]
		double TransDist, 
		[In]
		double RotPointX, 
		[In]
		double RotPointY, 
		[In]
		double RotPointZ, 
		[In]
		double RotAngleX, 
		[In]
		double RotAngleY, 
		[In]
		double RotAngleZ, 
		[In]
		bool BCopy, 
		[In]
		int NumCopies);

	[DispId(53)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature InsertWeldmentFeature();

	/// <summary>
	/// The short parameters are 16-bit: constant literals in range convert implicitly, but int
	/// variables need an explicit cast.
	/// </summary>
	[DispId(88)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature InsertProtrusionSwept3(
		[In]
		bool Propagate, 
		[In]
		bool Alignment, 
		[In]
		short TwistCtrlOption, 
		[In]
		bool KeepTangency, 
		[In]
		bool BAdvancedSmoothing, 
		[In]
		short StartMatchingType, 
		[In]
		short EndMatchingType, 
		[In]
		bool IsThinBody, 
		[In]
		double Thickness1, 
		[In]
		double Thickness2, 
		[In]
		short ThinType, 
		[In]
		short PathAlign, 
		[In]
		bool Merge, 
		[In]
		bool UseFeatScope, 
		[In]
		bool UseAutoSelect, 
		[In]
		double TwistAngle, 
		[In]
		bool BMergeSmoothFaces);

	/// <summary>
	/// DName1 and DName2 cross as BSTRs, and a null string marshals as a null BSTR.
	/// </summary>
	[DispId(97)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature FeatureLinearPattern2(
		[In]
		int Num1, 
		[In]
		double Spacing1, 
		[In]
		int Num2, 
		[In]
		double Spacing2, 
		[In]
		bool FlipDir1, 
		[In]
		bool FlipDir2, 
		[In]
		[MarshalAs(UnmanagedType.BStr)]
		string DName1, 
		[In]
		[MarshalAs(UnmanagedType.BStr)]
		string DName2, 
		[In]
		bool GeometryPattern);

	/// <summary>
	/// This family grows by appending: FeatureCircularPattern3 adds EqualSpacing and
	/// FeatureCircularPattern4 adds VaryInstance after the same five leading parameters.
	/// </summary>
	[DispId(98)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature FeatureCircularPattern2(
		[In]
		int Num, 
		[In]
		double Spacing, 
		[In]
		bool FlipDir, 
		[In]
		[MarshalAs(UnmanagedType.BStr)]
		string DName, 
		[In]
		bool GeometryPattern);

	[DispId(100)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature InsertFlexFeature(
		[In]
		double RotX, 
		[In]
		double RotY, 
		[In]
		double RotZ, 
		[In]
		double TanX, 
		[In]
		double TanY, 
		[In]
		double TanZ, 
		[In]
		double RadX, 
		[In]
		double RadY, 
		[In]
		double RadZ, 
		[In]
		double Angle, 
		[In]
		double PivotX, 
		[In]
		double PivotY, 
		[In]
		double PivotZ, 
		[In]
		int Type, 
		[In]
		double LeftTrim, 
		[In]
		double RightTrim, 
		[In]
		bool HardEdges);

	/// <summary>
	/// Repeats the twenty parameters of FeatureExtrusion in the same order and appends T0,
	/// StartOffset and FlipStartOffset, so an existing argument list extends by three.
	/// </summary>
	[DispId(101)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature FeatureExtrusion2(
		[In]
		bool Sd, 
		[In]
		bool Flip, 
		[In]
		bool Dir, 
		[In]
		int T1, 
		[In]
		int T2, 
		[In]
		double D1, 
		[In]
		double D2, 
		[In]
		bool Dchk1, 
		[In]
		bool Dchk2,
		[In]
		bool Ddir1, 
		[In]
		bool Ddir2, 
		[In]
		double Dang1, 
		[In]
		double Dang2, 
		[In]
		bool OffsetReverse1, 
		[In]
		bool OffsetReverse2, 
		[In]
		bool TranslateSurface1, 
		[In]
		bool TranslateSurface2, 
		[In]
		bool Merge, 
		[In]
		bool UseFeatScope, 
		[In]
		bool UseAutoSelect, 
		[In]
		int T0, 
		[In]
		double StartOffset, 
		[In]
		bool FlipStartOffset);

	/// <summary>
	/// Returns an untyped dispatch object chosen by the int Type; its IDispatch type matches the
	/// FeatureData parameter of CreateFeature and the Data parameter of IFeature.ModifyDefinition.
	/// </summary>
	[DispId(107)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object CreateDefinition(
		[In]
		int Type);

	[DispId(108)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature CreateFeature(
		[In]
		[MarshalAs(UnmanagedType.IDispatch)]
		object FeatureData);

	/// <summary>
	/// This method and AddVariablePitchHelixSegment return bool, while of the three helix members
	/// only EndVariablePitchHelix returns a Feature; none takes a handle, so any link between these
	/// calls rests on state in the native object.
	/// </summary>
	[DispId(110)]
	bool InsertVariablePitchHelix(
		[In]
		bool Reversed,
		[In]
		bool Clockwise,
		[In]
		int Helixdef,
		[In]
		double Startangle);

	[DispId(111)]
	bool AddVariablePitchHelixSegment(
		[In]
		double Height, 
		[In]
		double Diameter, 
		[In]
		double Pitch);

	[DispId(112)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature EndVariablePitchHelix();

	/// <summary>
	/// The VARIANT result arrives as a managed array when it holds a SAFEARRAY and as null when
	/// empty, so test for null before casting to object[].
	/// </summary>
	[DispId(114)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object GetFeatures(
		[In]
		bool ToplevelOnly);

	/// <summary>
	/// Like SetNetBlendCurveData and SetNetBlendDirectionData after it, this member returns Feature
	/// and takes no handle to another call's result.
	/// </summary>
	[DispId(122)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature InsertNetBlend(
		[In]
		short Type, 
		[In]
		short NCurvesDir1, 
		[In]
		short NCurvesDir2, 
		[In]
		bool HasCenterline, 
		[In]
		double TessTolFactor, 
		[In]
		bool WantsSolid, 
		[In]
		bool MergeBody, 
		[In]
		bool FeatureScope, 
		[In]
		bool AutoSelect, 
		[In]
		bool Thin, 
		[In]
		double Thickness1, 
		[In]
		double Thickness2, 
		[In]
		bool ReverseThickness, 
		[In]
		short ThinSolidType, 
		[In]
		bool UseSharedThickness, 
		[In]
		bool CapEnds, 
		[In]
		double EndThickness, 
		[In]
		bool AutoFillet, 
		[In]
		double FilletRadius, 
		[In]
		bool ForceNonRational);

	[DispId(123)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature SetNetBlendCurveData(
		[In]
		short Direction, 
		[In]
		short CurveIndex, 
		[In]
		short TangentType, 
		[In]
		double SignedDraftAngle, 
		[In]
		double SignedTangentLength, 
		[In]
		bool TangentLengthApplyAll);

	[DispId(124)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature SetNetBlendDirectionData(
		[In]
		short Direction, 
		[In]
		short InfluenceType, 
		[In]
		short TrimCurves, 
		[In]
		bool BlendClosed, 
		[In]
		bool SplitSurfaces);

	/// <summary>
	/// Shares its first seventeen parameters with FeatureExtrusion2, puts NormalCut where that
	/// method has Merge, and adds three assembly flags before the same trailing T0, StartOffset and
	/// FlipStartOffset, for twenty-six in all.
	/// </summary>
	[DispId(168)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature FeatureCut3(
		[In]
		bool Sd, 
		[In]
		bool Flip, 
		[In]
		bool Dir, 
		[In]
		int T1, 
		[In]
		int T2, 
		[In]
		double D1, 
		[In]
		double D2, 
		[In]
		bool Dchk1, 
		[In]
		bool Dchk2,
		[In]
		bool Ddir1, 
		[In]
		bool Ddir2, 
		[In]
		double Dang1, 
		[In]
		double Dang2, 
		[In]
		bool OffsetReverse1, 
		[In]
		bool OffsetReverse2, 
		[In]
		bool TranslateSurface1, 
		[In]
		bool TranslateSurface2, 
		[In]
		bool NormalCut, 
		[In]
		bool UseFeatScope, 
		[In]
		bool UseAutoSelect, 
		[In]
		bool AssemblyFeatureScope, 
		[In]
		bool AutoSelectComponents, 
		[In]
		bool PropagateFeatureToParts, 
		[In]
		int T0, 
		[In]
		double StartOffset, 
		[In]
		bool FlipStartOffset);

	/// <summary>
	/// Returns an untyped dispatch object rather than Feature, and its six parameters alternate an
	/// int with a double.
	/// </summary>
	[DispId(182)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object InsertRefPlane(
		[In]
		int FirstConstraint, 
		[In]
		double FirstConstraintAngleOrDistance, 
		[In]
		int SecondConstraint, 
		[In]
		double SecondConstraintAngleOrDistance, 
		[In]
		int ThirdConstraint, 
		[In]
		double ThirdConstraintAngleOrDistance);

	/// <summary>
	/// Matches the first twelve parameters of InsertProtrusionSwept3, has no Merge, and ends with
	/// three assembly flags, for nineteen in all.
	/// </summary>
	[DispId(192)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature InsertCutSwept4(
		[In]
		bool Propagate, 
		[In]
		bool Alignment, 
		[In]
		short TwistCtrlOption, 
		[In]
		bool KeepTangency, 
		[In]
		bool BAdvancedSmoothing, 
		[In]
		short StartMatchingType, 
		[In]
		short EndMatchingType, 
		[In]
		bool IsThinBody, 
		[In]
		double Thickness1, 
		[In]
		double Thickness2, 
		[In]
		short ThinType, 
		[In]
		short PathAlign, 
		[In]
		bool UseFeatScope, 
		[In]
		bool UseAutoSelect, 
		[In]
		double TwistAngle, 
		[In]
		bool BMergeSmoothFaces, 
		[In]
		bool AssemblyFeatureScope, 
		[In]
		bool AutoSelectComponents, 
		[In]
		bool PropagateFeatureToParts);

	[DispId(200)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature FeatureCircularPattern3(
		[In]
		int Number, 
		[In]
		double Spacing, 
		[In]
		bool FlipDirection, 
		[In]
		[MarshalAs(UnmanagedType.BStr)]
		string DName, 
		[In]
		bool GeometryPattern, 
		[In]
		bool EqualSpacing);

	[DispId(207)]
	[return: MarshalAs(UnmanagedType.Interface)]
	TreeControlItem GetFeatureTreeRootItem2(
		[In]
		int WhichPane);

	[DispId(211)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Feature FeatureCircularPattern4(
		[In]
		int Number, 
		[In]
		double Spacing, 
		[In]
		bool FlipDirection, 
		[In]
		[MarshalAs(UnmanagedType.BStr)]
		string DName,
		[In]
		bool GeometryPattern,
		[In]
		bool EqualSpacing,
		[In]
		bool VaryInstance);

	/// <summary>
	/// Returns an untyped dispatch object, and callers cast it to the interface they need, such as
	/// IFlatPatternFolder.
	/// </summary>
	[DispId(218)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object GetFlatPatternFolder();
}
