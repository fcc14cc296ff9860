/*
 * Captures a snapshot of a SolidWorks body: its name, visibility, sheet-metal flag, feature count
 * and chosen features. The constructor does all the work in one pass, using small static helpers
 * that cast the body to IBody2 and query it. A lazily built dynamic-conversion call site turns the
 * feature array from GetFeatures into object[]. For sheet-metal bodies it walks every feature and
 * keeps those whose type name matches one of two looked-up strings; for other bodies it stops
 * after recording the first feature.
 */
namespace BodyInspection
{
    using System;
    using System.Runtime.CompilerServices;

    internal partial class BodyFeatureScanner
    {
        /// <summary>
        /// Holds the body given to the constructor; stays null when that body was null.
        /// </summary>
        internal object Body;
        internal object BodyName;
        internal bool IsVisible;
        internal bool IsSheetMetal;
        internal int FeatureCount;
        /// <summary>
        /// First element of the body's feature array, set for sheet-metal and other bodies alike.
        /// </summary>
        internal object CurrentFeature;
        /// <summary>
        /// Last feature whose type name matches the string at key 271850; a later match overwrites
        /// an earlier one, and it is only set for sheet-metal bodies.
        /// </summary>
        internal object PreviousFeature;
        internal object ResultFeature;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BodyFeatureScanner(SolidWorks.Interop.sldworks.Body2 c)
        {
            PrepareScan();
            BodyName = "";
            // A null body leaves the name empty, both flags false, the count zero and every
            // feature field null.
            if (c == null)
            {
                return;
            }
            Body = c;
            BodyName = c.Name;
            IsSheetMetal = CheckSheetMetal(c);
            IsVisible = GetBodyVisible(c);
            FeatureCount = CountBodyFeatures(c);
            // A zero or negative count skips GetFeatures entirely, so all three feature fields
            // stay null.
            if (FeatureCount <= 0)
            {
                return;
            }
            // The conversion site is created once and kept in a static field, so later instances
            // reuse it instead of binding again.
            if (CallSiteCache.ConvertSite == null)
            {
                CallSiteCache.ConvertSite = CallSite<Func<CallSite, object, object[]>>.Create(
                    (CallSiteBinder)ConvertValue(
                        Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ConvertExplicit,
                        ToSystemType(typeof(object[]).TypeHandle),
                        ToSystemType(ResolveTypeHandle(33554868))));
            }
            // The GetFeatures result is converted explicitly to object[] through the runtime
            // binder; each element is then cast to Feature, which throws if an element is of
            // another type.
            object[] d = CallSiteCache.ConvertSite.Target(CallSiteCache.ConvertSite, c.GetFeatures());
            for (int i = 0; i < d.Length; i++)
            {
                SolidWorks.Interop.sldworks.Feature o = (SolidWorks.Interop.sldworks.Feature)d[i];
                if (CurrentFeature == null)
                {
                    CurrentFeature = o;
                }
                // For a body that is not sheet metal the constructor returns on the first pass,
                // right after CurrentFeature takes the first element.
                if (!IsSheetMetal)
                {
                    return;
                }
                string typeName = o.GetTypeName2();
                if (StringEquals(typeName, LookupString(271850)))
                {
                    PreviousFeature = o;
                }
                else if (StringEquals(typeName, LookupString(271824)))
                {
                    ResultFeature = o;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static BodyFeatureScanner()
        {
            InitializeStatics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareScan()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckSheetMetal(object c)
        {
            return ((SolidWorks.Interop.sldworks.IBody2) c).IsSheetMetal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetBodyVisible(object c)
        {
            return ((SolidWorks.Interop.sldworks.IBody2) c).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountBodyFeatures(object c)
        {
            return ((SolidWorks.Interop.sldworks.IBody2) c).GetFeatureCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ToSystemType(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return typeof(BodyFeatureScanner).TypeHandle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertValue(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags c, Type d,
            Type e)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object c, object d)
        {
            // Both arguments are cast to string, so a non-string value throws
            // InvalidCastException; the comparison is ordinal, and two nulls compare equal.
            return (string) c == (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            Startup5.StaticInitializer.Initialize();
        }

        private static class CallSiteCache
        {
            public static CallSite<Func<CallSite, object, object[]>> ConvertSite;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static CallSiteCache()
            {
                InitializeSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeSites()
            {
                Startup5.StaticInitializer.Initialize();
            }
        }
    }
}
