/*
 * Builds a cut-list record from a SolidWorks body folder. The constructor resolves text resources,
 * reads the folder's cut list type on newer versions, and can refresh an automatic cut list. It
 * then walks the folder's bodies to choose the current body and the visible body, and updates
 * shared counters on CutListTools.CutListBuilder. Label/value pairs are kept in PropertyEntries:
 * AddEntry appends them and FindEntryValue reads them back. The many small static helpers each
 * cast an object argument to a concrete type and forward one call.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;
namespace CutListExport
{
internal partial class CutListBuilder
{
/// <summary>
/// Resource texts are looked up by numeric id through ResolveResource when the instance is built,
/// so each instance holds its own copies.
/// </summary>
private object resourceText01;
private object resourceText02;
private object resourceText03;
private object resourceText04;
private object resourceText05;
private object resourceText06;
private object resourceText07;
private object resourceText08;
private object resourceText09;
private object resourceText10;
private object resourceText11;
private object resourceText12;
private object resourceText13;
private object resourceText14;
private object resourceText15;
private object resourceText16;
private object resourceText17;
private object resourceText18;
private object resourceText19;
private object resourceText20;
private object resourceText21;
private object resourceText22;
private object resourceText23;
private object resourceText24;
private object resourceText25;
private object resourceText26;
private object resourceText27;
private object resourceText28;
private object resourceText29;
private object resourceText30;
private object resourceText31;
private object resourceText32;
private object resourceText33;
private object resourceText34;
private object resourceText35;
private object resourceText36;
private object resourceText37;
private object resourceText38;
private object resourceText39;
private object resourceText40;
private object resourceText41;
private object resourceText42;
private object resourceText43;
private object resourceText44;
private object resourceText45;
private object resourceText46;
private object resourceText47;
private object resourceText48;
private object resourceText49;
private object resourceText50;
private object resourceText51;
private object resourceText52;
private object resourceText53;
private object resourceText54;
private object resourceText55;
/// <summary>
/// Cut list type from IBodyFolder.GetCutListType. It defaults to 3 and keeps that value when the
/// major version is below 23.
/// </summary>
internal int CutListType;
internal bool RetryOnFailure;
internal object FeatureSource;
internal object BodyName;
internal int BodyCount;
internal object CurrentBody;
internal object BodyObject;
internal object BodyWrapperCache;
internal object BodyArray;
/// <summary>
/// Label/value entries appended by AddEntry and searched by FindEntryValue. It is created before
/// any early return, so it is never null after construction.
/// </summary>
internal List<App.Config2.ConfigHolder> PropertyEntries;
internal object BodyCollection;
internal object SectionName;
internal object SectionTitle;
internal object SectionFooter;
internal object SectionPrefix;
internal object SectionSuffix;
internal object FeatureName;
internal object FeatureType;
internal object FeatureDescription;
internal object FeatureTag;
/// <summary>
/// A null bodyFolder is replaced by the feature's specific feature, so feature must be non-null in
/// that case. Only the defaults set before the early return are guaranteed. FeatureSource, BodyName
/// from the feature, and the body fields stay unset when that return is taken.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal CutListBuilder(BodyFolder bodyFolder,Feature feature,bool enableAutoCutList,bool retryOnFailure)
{
resourceText01=ResolveResource(8608);
resourceText02=ResolveResource(158990);
resourceText03=ResolveResource(159018);
resourceText04=ResolveResource(24552);
resourceText05=ResolveResource(159046);
resourceText06=ResolveResource(159098);
resourceText07=ResolveResource(159150);
resourceText08=ResolveResource(159202);
resourceText09=ResolveResource(159254);
resourceText10=ResolveResource(159282);
resourceText11=ResolveResource(159350);
resourceText12=ResolveResource(117386);
resourceText13=ResolveResource(117438);
resourceText14=ResolveResource(159402);
resourceText15=ResolveResource(159454);
resourceText16=ResolveResource(159522);
resourceText17=ResolveResource(159590);
resourceText18=ResolveResource(159658);
resourceText19=ResolveResource(159726);
resourceText20=ResolveResource(159794);
resourceText21=ResolveResource(159846);
resourceText22=ResolveResource(159914);
resourceText23=ResolveResource(159982);
resourceText24=ResolveResource(160050);
resourceText25=ResolveResource(160118);
resourceText26=ResolveResource(160186);
resourceText27=ResolveResource(117490);
resourceText28=ResolveResource(24268);
resourceText29=ResolveResource(160254);
resourceText30=ResolveResource(160306);
resourceText31=ResolveResource(117674);
resourceText32=ResolveResource(117702);
resourceText33=ResolveResource(117730);
resourceText34=ResolveResource(117758);
resourceText35=ResolveResource(117890);
resourceText36=ResolveResource(117838);
resourceText37=ResolveResource(117810);
resourceText38=ResolveResource(118078);
resourceText39=ResolveResource(160358);
resourceText40=ResolveResource(160450);
resourceText41=ResolveResource(160502);
resourceText42=ResolveResource(160554);
resourceText43=ResolveResource(160622);
resourceText44=ResolveResource(160674);
resourceText45=ResolveResource(160702);
resourceText46=ResolveResource(160754);
resourceText47=ResolveResource(160806);
resourceText48=ResolveResource(160834);
resourceText49=ResolveResource(160862);
resourceText50=ResolveResource(160930);
resourceText51=ResolveResource(160998);
resourceText52=ResolveResource(161066);
resourceText53=ResolveResource(161118);
resourceText54=ResolveResource(161170);
resourceText55=ResolveResource(161222);
// Defaults are assigned before any branch so the object is usable even if the constructor returns
// early.
CutListType=3;
BodyName="";
PropertyEntries=new List<App.Config2.ConfigHolder>();
BodyCollection=new Caching3.PathBuilder();
SectionName="";
SectionTitle="";
SectionFooter="";
SectionPrefix="";
FeatureName="";
FeatureType="";
FeatureDescription="";
FeatureTag="";
if(bodyFolder==null)
{bodyFolder=(BodyFolder)feature.GetSpecificFeature2();}
// The cut list type is queried only when the major version is at least 23. Type 2 sets
// PendingIndex and type 3 sets CurrentIndex on the shared CutListTools.CutListBuilder.
if(GetVersionNumber()>=23)
{
CutListType=GetCutListType2(bodyFolder);
if(CutListType==2)
{CutListTools.CutListBuilder.PendingIndex=1;}
else if(CutListType==3)
{CutListTools.CutListBuilder.CurrentIndex=1;}
}
// Stops here when case sensitivity is off and the type is 1 or 3. With the default of 3, every
// older version returns here under that setting.
if(!App.Text.TextMatcher.isCaseSensitive&&(CutListType==1||CutListType==3))
{return;}
FeatureSource=feature;
BodyName=feature.Name;
RetryOnFailure=retryOnFailure;
// The automatic cut list is switched on and refreshed only when requested and the type is not 2.
if(CutListType!=2&&enableAutoCutList)
{
bodyFolder.SetAutomaticCutList(true);
UpdateCutList2(bodyFolder);
}
// The bodies array is read only if the folder reports at least one body, and only if GetBodies
// returns non-null.
BodyCount=GetBodyCount2(bodyFolder);
if(BodyCount>0)
{
object bodies=bodyFolder.GetBodies();
if(bodies!=null)
{
BodyArray=(object[])bodies;
object[] bodyList=(object[])BodyArray;
// CurrentBody and BodyWrapperCache follow the last body visited, and BodyObject the last visible
// body visited. The loop stops after the first body when the type is below 2, or at the first
// sheet-metal body. Example: type 3 with three bodies where only the second is sheet metal gives
// CurrentBody set to the second body, ProcessedCount raised once, and the third body never
// visited.
for(int index=0;index<bodyList.Length;index++)
{
Body2 body=(Body2)bodyList[index];
SolidWorks.BodyFeatures.BodyFeatureScanner scanner=new SolidWorks.BodyFeatures.BodyFeatureScanner(body);
if(scanner.IsSheetMetal2)
{CutListTools.CutListBuilder.ProcessedCount++;}
CurrentBody=body;
BodyWrapperCache=scanner;
if(IsBodyVisible(body))
{BodyObject=body;}
if(CutListType<2||scanner.IsSheetMetal2)
{break;}
}
}
}
// Property collection and section completion run only when retryOnFailure was passed as true.
if(RetryOnFailure)
{
CollectProperties();
CompleteSections();
}
}
/// <summary>
/// Linear search that returns ProtectedSecondary of the first entry whose Label equals the given
/// label. It returns an empty string for a null list or when nothing matches, so callers cannot
/// tell a missing label from an empty value.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal string FindEntryValue(string label,List<App.Config2.ConfigHolder> entries)
{
if(entries==null)
{return "";}
foreach(App.Config2.ConfigHolder entry in entries)
{
if((string)entry.Label==label)
{return (string)entry.ProtectedSecondary;}
}
return "";
}


/// <summary>
/// Values of length zero are skipped, so FindEntryValue returns an empty string for them. The
/// entry's Timeout sign is flipped before it is stored, and duplicates of a label are allowed,
/// though only the first is ever found.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal void AddEntry(string label,string value)
{
if(GetStringLength(value)<=0)
{return;}
App.Config2.ConfigHolder entry=new App.Config2.ConfigHolder(label);
entry.Timeout*=-1;
entry.ProtectedSecondary=value;
PropertyEntries.Add(entry);
}
/// <summary>
/// Runs InitializeStatics before the first use of the type, so the embedded resource loader is set
/// up before any ResolveResource call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]static CutListBuilder()
{
InitializeStatics();}
/// <summary>
/// Returns whatever the string table yields for the id, typed as object; callers cast it as needed.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object ResolveResource(int id)
{
return StringResources.StringTable.GetString(id);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetVersionNumber()
{
return SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion();}
/// <summary>
/// The helpers below cast their object argument to IBodyFolder or IBody2 and throw
/// InvalidCastException if given another type.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetCutListType2(object folder)
{return ((IBodyFolder) folder).GetCutListType();}
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool UpdateCutList2(object folder)
{
return ((IBodyFolder) folder).UpdateCutList();}
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetBodyCount2(object folder)
{return ((IBodyFolder) folder).GetBodyCount();}
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool IsBodyVisible(object body)
{return ((IBody2) body).Visible;}
/// <summary>
/// The conversion helpers differ only in the target class they forward to. mode and factor are
/// passed through unchanged.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object InvokeWithDoubleArgs(object value,int mode,double factor)
{
return Conversion.UnitConverter.ScaleOrPassThrough(value,mode,factor);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object CallWithDoubleArgs(object value,int mode,double factor)

{return Conversions.NumericFormatter.ScaleStringValue(value,mode,factor);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object CallWithObjectArgs(object first,object second)
{return DocumentPathTools.ModelPathFormatter.ResolveWithModeOne(first,second);
}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object InvokeOnObject(object value,int mode,double factor)
{
return UnitConversion.UnitConverter.TryScaleText(value,mode,factor);}
/// <summary>
/// The count helpers cast to List&lt;string&gt; and List&lt;ConfigHolder&gt;; passing the other
/// list type throws.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetStringListCount(object list)
{return ((List<string>) list).Count;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetEntryListCount(object list)
{return ((List<App.Config2.ConfigHolder>) list).Count;}
/// <summary>
/// Compares by string value; two nulls are equal, and null is unequal to any non-null string.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool AreStringsEqual(object first,object second)
{return (string) first==(string) second;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object InvokeWithFlag(double value,int mode,double factor,bool flag)
{return App.Conversion.ValueConverter.FormatScaled(value,mode,factor,flag);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object InvokeNumeric(double value,int mode,double factor,bool flag)
{
return Conversions.NumericFormatter.FormatScaled(value,mode,factor,flag);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object InvokeWithFlagAndDouble(double value,int mode,double factor,bool flag)
{return UnitConversion.UnitConverter.FormatScaled(value,mode,factor,flag);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object InvokeWithShort(object first,object second,short kind,int index)
{
return Geometry.BoundingBoxes.BoxBuilder.GetBodyBox(first,second,kind,index);
}
/// <summary>
/// The bounding-box accessors expect a DocumentAccessors.BoundingBox. ApplyModelDoc needs a
/// ModelDoc2 so the unit label can be set before the text properties are read.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void ApplyModelDoc(object box,object model)
{((DocumentAccessors.BoundingBox)box).ApplyUnitLabel((ModelDoc2)model);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetLinkedObject(object box)
{return ((DocumentAccessors.BoundingBox)box).SizeText;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetSourceObject(object box)
{
return ((DocumentAccessors.BoundingBox)box).LengthText;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetSecondaryObject(object box)
{
return
((DocumentAccessors.BoundingBox)box).WidthText;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetTertiaryObject(object box)
{return ((DocumentAccessors.BoundingBox)box).ThicknessText;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object InvokeQuery(object first,object second,bool flag,bool option)
{
return SelectionHelpers.CutListHelper.ResolveFeatureName(first,second,flag,option);
}
/// <summary>
/// File.Exists returns false rather than throwing for null, empty or invalid paths.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool FileExists(object path)
{
return System.IO.File.Exists((string) path);
}
/// <summary>
/// A null argument throws NullReferenceException, so AddEntry must be given a non-null value.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetStringLength(object text)
{return ((string) text).Length;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void InitializeStatics()
{EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();}
}}
