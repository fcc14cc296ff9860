/*
 * Builds the state for exporting one cut-list folder of a SolidWorks part and provides small
 * forwarding helpers for the rest of the partial class. The constructor runs in a fixed order. It
 * loads 55 resource texts and sets defaults, resolves the body folder and reads its cut-list type
 * on newer API levels, and may stop early. Otherwise it records the feature, can refresh the cut
 * list, and scans the folder's bodies. Name/value pairs live in Entries: SetValue appends to it
 * and FindValue reads it back. The remaining static methods cast an object argument to a
 * SolidWorks or helper type and forward a single call.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;
using App.Units;
using CutListSettings;
using BinderServices;
using BodyInspection;
using Calculator;
using CollectionHost;
using ComboNamespace;
using CultureProvider;
using DynamicHost;
using Geometry;
using Helpers;
using NumericFormatting;
using Resolvers;
using Resources;

namespace CutListExport
{
    internal partial class CutListBuilder
    {
        /// <summary>
        /// Text01 through Text55 are each filled in the constructor from ResourceLookup through
        /// ResolveValue, using a fixed numeric id per field.
        /// </summary>
        private object Text01;
        private object Text02;
        private object Text03;
        private object Text04;
        private object Text05;
        private object Text06;
        private object Text07;
        private object Text08;
        private object Text09;
        private object Text10;
        private object Text11;
        private object Text12;
        private object Text13;
        private object Text14;
        private object Text15;
        private object Text16;
        private object Text17;
        private object Text18;
        private object Text19;
        private object Text20;
        private object Text21;
        private object Text22;
        private object Text23;
        private object Text24;
        private object Text25;
        private object Text26;
        private object Text27;
        private object Text28;
        private object Text29;
        private object Text30;
        private object Text31;
        private object Text32;
        private object Text33;
        private object Text34;
        private object Text35;
        private object Text36;
        private object Text37;
        private object Text38;
        private object Text39;
        private object Text40;
        private object Text41;
        private object Text42;
        private object Text43;
        private object Text44;
        private object Text45;
        private object Text46;
        private object Text47;
        private object Text48;
        private object Text49;
        private object Text50;
        private object Text51;
        private object Text52;
        private object Text53;
        private object Text54;
        private object Text55;

        /// <summary>
        /// Starts at 3 and changes only when the API level is at least 23. The value decides
        /// whether the constructor returns early, refreshes the cut list, and how many bodies it
        /// scans.
        /// </summary>
        internal int CutListType;
        internal bool ReplaceExisting;
        internal object SourceFeature;
        internal object FeatureName;
        internal int BodyCount;
        internal object CurrentBody;
        internal object BodyReference;
        /// <summary>
        /// Holds the BodyFeatureScanner built for the body in CurrentBody, so the two always belong
        /// to the last body examined.
        /// </summary>
        internal object BodyScanner;
        internal object BodyArray;
        /// <summary>
        /// Filled only by SetValue and searched by FindValue in insertion order.
        /// </summary>
        internal List<CacheEntry> Entries;
        /// <summary>
        /// Created once per builder; the GetFirst/Second/ThirdDynamicValue helpers take a handle
        /// like this one as an object and cast it back to DynamicHandle.
        /// </summary>
        internal object DynamicHostInstance;
        /// <summary>
        /// The eight PendingText fields are set to empty strings in the constructor, so they are
        /// never null after construction.
        /// </summary>
        internal object PendingText01;
        internal object PendingText02;
        internal object PendingText03;
        internal object PendingText04;
        internal object CurrentItem;
        internal object PendingText05;
        internal object PendingText06;
        internal object PendingText07;
        internal object PendingText08;

        /// <summary>
        /// The folder argument may be null, in which case it is taken from the feature. The builder
        /// still finishes construction when it returns early, but SourceFeature stays null,
        /// FeatureName stays empty and BodyCount stays 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CutListBuilder(BodyFolder folder, Feature feature, bool refreshCutList, bool replaceExisting)
        {
            Text01 = ResolveValue(217328);
            Text02 = ResolveValue(217356);
            Text03 = ResolveValue(217384);
            Text04 = ResolveValue(217412);
            Text05 = ResolveValue(208188);
            Text06 = ResolveValue(56542);
            Text07 = ResolveValue(208136);
            Text08 = ResolveValue(208084);
            Text09 = ResolveValue(56646);
            Text10 = ResolveValue(208812);
            Text11 = ResolveValue(208032);
            Text12 = ResolveValue(207980);
            Text13 = ResolveValue(207928);
            Text14 = ResolveValue(207876);
            Text15 = ResolveValue(208744);
            Text16 = ResolveValue(207808);
            Text17 = ResolveValue(207740);
            Text18 = ResolveValue(207672);
            Text19 = ResolveValue(207604);
            Text20 = ResolveValue(208376);
            Text21 = ResolveValue(208308);
            Text22 = ResolveValue(208240);
            Text23 = ResolveValue(207536);
            Text24 = ResolveValue(207468);
            Text25 = ResolveValue(207400);
            Text26 = ResolveValue(207332);
            Text27 = ResolveValue(207280);
            Text28 = ResolveValue(206024);
            Text29 = ResolveValue(206532);
            Text30 = ResolveValue(206688);
            Text31 = ResolveValue(48044);
            Text32 = ResolveValue(48072);
            Text33 = ResolveValue(48100);
            Text34 = ResolveValue(48128);
            Text35 = ResolveValue(28318);
            Text36 = ResolveValue(48208);
            Text37 = ResolveValue(48180);
            Text38 = ResolveValue(48260);
            Text39 = ResolveValue(206952);
            Text40 = ResolveValue(27670);
            Text41 = ResolveValue(206584);
            Text42 = ResolveValue(208932);
            Text43 = ResolveValue(208880);
            Text44 = ResolveValue(81666);
            Text45 = ResolveValue(217440);
            Text46 = ResolveValue(56594);
            Text47 = ResolveValue(217492);
            Text48 = ResolveValue(217520);
            Text49 = ResolveValue(217548);
            Text50 = ResolveValue(217616);
            Text51 = ResolveValue(217684);
            Text52 = ResolveValue(217752);
            Text53 = ResolveValue(56674);
            Text54 = ResolveValue(217804);
            Text55 = ResolveValue(217856);

            CutListType = 3;
            FeatureName = "";
            Entries = new List<CacheEntry>();
            DynamicHostInstance = new DynamicHandle();
            PendingText01 = "";
            PendingText02 = "";
            PendingText03 = "";
            PendingText04 = "";
            PendingText05 = "";
            PendingText06 = "";
            PendingText07 = "";
            PendingText08 = "";
            // Runs after every field has its default value and before the folder is resolved or
            // any body is read.
            QDy9ZBSoUCxcBsPIYxI7(this);

            // If both folder and feature are null, the call on feature throws a
            // NullReferenceException.
            if (folder == null)
                folder = (BodyFolder)feature.GetSpecificFeature2();

            // Below API level 23 the folder's type is never queried, so CutListType keeps its
            // default of 3. The static counters in CutListTools.CutListBuilder are only touched on
            // this path.
            if (GetApiLevel() >= 23)
            {
                CutListType = GetCutListType2(folder);
                if (CutListType == 2)
                    global::CutListTools.CutListBuilder.CurrentIndex = 1;
                if (CutListType == 3)
                    global::CutListTools.CutListBuilder.LastIndex = 1;
            }

            // The early return happens only when the option flag is false. For example, with the
            // flag false a type of 3, including the default from an older API, stops here. A type
            // of 2 continues.
            if (!CutListOptions.HRALsEebIIL && (CutListType == 1 || CutListType == 3))
                return;

            SourceFeature = feature;
            FeatureName = feature.Name;
            ReplaceExisting = replaceExisting;

            // Type 2 folders are never refreshed. For other types, automatic cut list is switched
            // on before UpdateCutList is called. The boolean result of the update is ignored.
            if (CutListType != 2 && refreshCutList)
            {
                folder.SetAutomaticCutList(true);
                UpdateCutList2(folder);
            }

            BodyCount = GetBodyCount3(folder);
            if (BodyCount > 0)
            {
                // GetBodies can return null even when the count is positive. In that case
                // BodyArray stays null and no body is scanned.
                object bodies = folder.GetBodies();
                if (bodies != null)
                {
                    BodyArray = (object[])bodies;
                    // With a type below 2 only the first body is examined. With type 2 or 3 the
                    // loop continues until a scanner reports hxUQus8ajoo or the array ends.
                    // SelectionIndex is incremented at most once per construction, because the
                    // same condition also breaks the loop. BodyReference ends as the last visible
                    // body among those examined, or null if none was visible.
                    foreach (object item in (object[])BodyArray)
                    {
                        Body2 body = (Body2)item;
                        BodyFeatureScanner scanner = new BodyFeatureScanner(body);
                        if (scanner.hxUQus8ajoo)
                            global::CutListTools.CutListBuilder.SelectionIndex++;
                        CurrentBody = body;
                        BodyScanner = scanner;
                        if (IsVisible(body))
                            BodyReference = body;
                        if (CutListType < 2 || scanner.hxUQus8ajoo)
                            break;
                    }
                }
            }

            // Qme9XZMpUVo and IGu9Xx4Cs3B run only after the body scan, and in this order.
            if (ReplaceExisting)
            {
                Qme9XZMpUVo();
                IGu9Xx4Cs3B();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string FindValue(string name, List<CacheEntry> entries)
        {
            if (entries == null)
                return "";
            foreach (CacheEntry entry in entries)
            {
                if ((string)entry.Name == name)
                    return (string)entry.Value;
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetValue(string name, string value)
        {
            if (GetLength(value) <= 0)
                return;
            CacheEntry entry = new CacheEntry(name);
            // Flips the sign of mbSLl3qBTwQ on the newly created entry before the value is
            // assigned.
            entry.mbSLl3qBTwQ *= -1;
            entry.Value = value;
            Entries.Add(entry);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveValue(int id)
        {
            return ResourceLookup.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetApiLevel()
        {
            // The major version from the session manager is what the constructor compares against
            // 23.
            return SolidWorksSessionManager.GetMajorVersion();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCutListType2(object folder)
        {
            // The folder casts in GetCutListType2, UpdateCutList2 and GetBodyCount3 throw
            // InvalidCastException if the object is not an IBodyFolder.
            return ((IBodyFolder)folder).GetCutListType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateCutList2(object folder)
        {
            return ((IBodyFolder)folder).UpdateCutList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBodyCount3(object folder)
        {
            return ((IBodyFolder)folder).GetBodyCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsVisible(object body)
        {
            return ((IBody2)body).Visible;
        }

        /// <summary>
        /// InvokeNumericOp, InvokeNumericOpAlt and InvokeNumericOpSecond share one signature but
        /// forward to three different classes, so swapping one for another changes which
        /// implementation runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeNumericOp(object value, int kind, double factor)
        {
            return UnitFormatter.v44LHESS2u4(value, kind, factor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeNumericOpAlt(object value, int kind, double factor)
        {
            return NumericFormatter.TryFormatValue(value, kind, factor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeBinaryOp(object first, object second)
        {
            // Returns whatever TextUtilities2.JoinValues produces for the two arguments, passed in
            // their given order.
            return TextUtilities2.JoinValues(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeNumericOpSecond(object value, int kind, double factor)
        {
            return UnitConverter.ConvertOrFallback(value, kind, factor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object list)
        {
            // These two counters cast to different list types, so each needs the matching list; a
            // List<CacheEntry> passed to GetStringListCount fails the cast.
            return ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEntryCount(object list)
        {
            return ((List<CacheEntry>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second)
        {
            // Casts both arguments to string and compares with ordinal equality, so two null
            // arguments compare equal.
            return (string)first == (string)second;
        }

        /// <summary>
        /// InvokeMeasure, InvokeMeasureAlt and InvokeMeasureThird take a raw double rather than an
        /// object and forward to three different formatters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeMeasure(double value, int kind, double factor, bool flag)
        {
            return ValueFormatter.FormatScaled(value, kind, factor, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeMeasureAlt(double value, int kind, double factor, bool flag)
        {
            return NumericFormatter.FormatNumber(value, kind, factor, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeMeasureThird(double value, int kind, double factor, bool flag)
        {
            return UnitConverter.FormatConvertedValue(value, kind, factor, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeShortOp(object first, object second, short kind, int index)
        {
            // The short kind and int index are passed through unchanged to
            // BoxResolver.ResolveBodyBox.
            return BoxResolver.ResolveBodyBox(first, second, kind, index);
        }

        /// <summary>
        /// Casts model to ModelDoc2 and box to BoundingBox before the call, so both must already be
        /// of those types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadLabel(object box, object model)
        {
            ((BoundingBox)box).LoadLabel((ModelDoc2)model);
        }

        /// <summary>
        /// Despite its name, this returns the box's Description(), not a model. Likewise the next
        /// three helpers return the first, second and third span texts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModelHandle(object box)
        {
            return ((BoundingBox)box).Description();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentHandle(object box)
        {
            return ((BoundingBox)box).FirstSpanText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemHandle(object box)
        {
            return ((BoundingBox)box).SecondSpanText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectionHandle(object box)
        {
            return ((BoundingBox)box).ThirdSpanText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeCompare(object first, object second, bool flag, bool option)
        {
            return BodyHelper.geHLorsjf0B(first, second, flag, option);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeCompareFlag(object first, object second, bool flag)
        {
            return BodyHelper.S8mLoVngvDN(first, second, flag);
        }

        /// <summary>
        /// Returns false rather than throwing for a null path, because File.Exists treats null as
        /// not found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstDynamicValue(object handle)
        {
            // The three dynamic-value helpers each call a different DynamicHandle member on the
            // same cast handle.
            return ((DynamicHandle)handle).uKn9ciEdS0V();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSecondDynamicValue(object handle)
        {
            return ((DynamicHandle)handle).vly9chcBi4F();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThirdDynamicValue(object handle)
        {
            return ((DynamicHandle)handle).pfS9cDV2gOD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }
    }
}
