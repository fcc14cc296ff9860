/*
 * Keeps a list of features from a SolidWorks model document, can look one up by its exact name and
 * can suppress every listed feature in turn, then rebuild the model once. The constructor runs a
 * bootstrap step, reads two values from a string table by number and creates empty lists for
 * features, names and suppressed entries. The instance methods do all their SolidWorks and string
 * work through small static wrappers that take plain objects and cast them on each call, so
 * passing the wrong type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Forms;
using System.Linq;

namespace FeatureTools
{
    partial class ModelFeatureScanner
    {
        object primarySetting;
        object secondarySetting;

        /// <summary>
        /// SuppressFeatures and FindFeature work only on Features; Features must hold items from
        /// the same document as ModelDoc.
        /// </summary>
        internal bool ShouldRebuild;
        internal object ModelDoc;
        internal List<Feature> Features;
        internal List<string> FeatureNames;

        internal List<Feature> SuppressedFeatures;
        internal List<string> SuppressedNames;

        internal ModelFeatureScanner(ModelDoc2 c)
        {
            // This bootstrap runs before the two string-table lookups below.
            PrepareEnvironment();

            primarySetting = LookupSetting(4908);

            secondarySetting = LookupSetting(4960);

            ModelDoc = c;

            Features = new List<Feature>();

            FeatureNames = new List<string>();

            SuppressedFeatures = new List<Feature>();

            SuppressedNames = new List<string>();
        }

        /// <summary>
        /// Each feature becomes the only selection and is then suppressed, because EditSuppress2
        /// acts on whatever is currently selected. The model is rebuilt only once, after the whole
        /// loop. If any call throws, the remaining features and the rebuild are skipped and the
        /// method returns normally.
        /// </summary>
        internal void SuppressFeatures()
        {
            try
            {
                foreach (Feature X in Features)
                {
                    // Append is false, so this selection replaces any earlier one and only feature
                    // X is suppressed.
                    SelectFeature(X, false, -1);//select features

                    EditSuppress(ModelDoc); //suppress the selected feature
                }

                EditRebuild(ModelDoc);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Searches Features in list order and returns the first feature whose name exactly
        /// matches, or null if none does. The match is ordinal and case-sensitive, so "Cut1" does
        /// not find "cut1".
        /// </summary>
        internal Feature FindFeature(string _name)
        {

            List<Feature> laser = Features;

            foreach (Feature laserr in laser)
            {
                if (NamesEqual(GetFeatureName(laserr), _name))
                {
                    return laserr;
                }
            }

            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ModelFeatureScanner()
        {
            InitializeStatics();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PrepareEnvironment()
        {
            StartupHost.Bootstrapper.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupSetting(int c)
        {
            return ResourceProvider.StringTable.GetString(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAlwaysTrue()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAlwaysFalse()
        {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstFeature(object c)
        {
            return ((IModelDoc2)c).FirstFeature();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureTypeName(object c)
        {
            return ((IFeature)c).GetTypeName();
        }
        /// <summary>
        /// Both values are cast to string and compared with ==, which compares the text ordinally.
        /// A null name equals only null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool NamesEqual(object c, object d)
        {
            return (((string)(c)) == ((string)(d)));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureName(object c)
        {
            return ((IFeature)c).Name;
        }
        /// <summary>
        /// In C#, concatenating a null string adds nothing, so ConcatFour(null, "a", null, "b")
        /// returns "ab" and the result is never null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object c, object d, object e, object o)
        {
            return ((string)c) + ((string)d) + ((string)e) + ((string)o) + "";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveHandle(object c)
        {
            return Formatting2.NumberFormatter.StripTrailingMarks(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNextFeature4(object c)
        {
            return ((IFeature)c).GetNextFeature();
        }
        /// <summary>
        /// GetCount and ToFeatureArray accept only a List&lt;Feature&gt;. ToArray returns a
        /// separate array, so later changes to the list do not change it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCount(object c)
        {
            return ((List<Feature>)c).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToFeatureArray(object c)
        {
            return ((List<Feature>)c).ToArray();
        }
        /// <summary>
        /// StartsWith(string) without a comparison argument uses the current culture's rules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object d)
        {
            return ((string)c).StartsWith((string)d);
        }
        /// <summary>
        /// String.Replace throws ArgumentException if d is an empty string, and
        /// ArgumentNullException if d is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace(((string)d), ((string)e));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object c, object d, object e)
        {
            return ((string)c) + ((string)d) + ((string)e) + "";
        }
        /// <summary>
        /// Returns -1 when d does not occur in c. Like StartsWithText, it compares using the
        /// current culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object d)
        {
            return ((string)c).IndexOf(((string)d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SelectFeature(object c, bool d, int e)
        {
            return ((IFeature)c).Select2(d, e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EditSuppress(object c)
        {
            return ((IModelDoc2)c).EditSuppress2();
        }
        /// <summary>
        /// EditRebuild3 rebuilds only the features that need it. SuppressFeatures calls this once
        /// after all its suppressions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EditRebuild(object c)
        {
            return ((IModelDoc2)c).EditRebuild3();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            StaticInitializer.Bootstrapper.Initialize();
        }
    }
}
