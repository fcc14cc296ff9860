/*
 * Supplies colors for model appearances and writes them into material property arrays. PickColor
 * either steps through colorPalette, wrapping at the end, or builds a random RGB color; with
 * skipRandomColors true, as the constructor sets it, the palette is bypassed and every color is
 * random. CaptureMaterialValues must run before BuildColorVector, which clones snapshotValues and
 * would throw on a null snapshot. GetCachedColorValue keeps one packed color per key, so a
 * repeated key returns its first color.
 */
#pragma warning disable 1591

namespace MaterialAppearance
{
    using System;
    
    
    internal partial class MaterialColorPalette
    {
        
        internal int stepCount;
        
        internal int startIndex;
        
        internal bool isEnabled;
        
        internal bool isLocked;
        
        internal bool isVisible;
        
        internal bool skipRandomColors;
        
        internal System.Collections.Generic.List<System.Drawing.Color> colorPalette;
        
        /// <summary>
        /// Position of the next palette entry; PickColor advances it after each read and resets it
        /// to 0 once it reaches the list count.
        /// </summary>
        private int paletteIndex;
        
        /// <summary>
        /// Copy of the model's material property array taken by CaptureMaterialValues;
        /// BuildColorVector uses it as its template.
        /// </summary>
        internal object snapshotValues;
        
        /// <summary>
        /// Second copy of the same array, with its first three entries set to -1.
        /// </summary>
        internal object overrideValues;
        
        internal int retryLimit;
        
        internal bool isInitialized;
        
        internal bool isLoaded;
        
        internal object resourceText;
        
        /// <summary>
        /// Filled once by GetMaterialKeys and then returned as the same list instance.
        /// </summary>
        private System.Collections.Generic.List<string> materialKeys;
        
        internal bool isModified;
        
        internal bool hasChanges;
        
        /// <summary>
        /// Hashtable created on first use by GetCachedColorValue, mapping a key to a packed color
        /// int.
        /// </summary>
        private object colorCache;
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Drawing.Color PickColor()
        {
            
            System.Drawing.Color c = DefaultColor();
            
            // The palette is used only when skipRandomColors is false and the list exists and is
            // non-empty; otherwise control falls through to the random path.
            if (!skipRandomColors && colorPalette != null && CountColors(colorPalette) > 0)
            {
                
                // Wraps the index, which also covers a list that shrank since the last call. With
                // 3 colors and paletteIndex 3, the index resets to 0, colorPalette[0] is returned
                // and the index is left at 1.
                if (paletteIndex >= CountColors(colorPalette))
                {
                    paletteIndex = 0;
                }
                
                c = colorPalette[paletteIndex];
                
                paletteIndex++;
                
                return c;
            }
            
            // A new Random per call; Next(0, 255) excludes its upper bound, so each component lies
            // in 0 to 254.
            System.Random d = new System.Random();
            
            int e = NextRandom(d, 0, 255);
            
            // The sleeps of 3 ms and 9 ms make each random color take at least about 12 ms.
            Pause(3);
            
            int o = NextRandom(d, 0, 255);
            
            Pause(9);
            
            int @as = NextRandom(d, 0, 255);
            
            // Color.FromArgb with three components yields a fully opaque color.
            c = FromRgb(e, o, @as);
            
            return c;
        }
        
        /// <summary>
        /// Snapshots the model's material property values into two independent clones, so later
        /// edits to either one leave the other and the model's own array unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CaptureMaterialValues(SolidWorks.Interop.sldworks.ModelDoc2 c)
        {
            
            object d = c.MaterialPropertyValues;
            
            // Throws InvalidCastException if the property is not a double array.
            double[] e = ((double[])(d));
            
            snapshotValues = ((double[])(CloneArray(e)));
            
            // Only overrideValues gets -1 in its first three entries; snapshotValues keeps the
            // model's original values.
            overrideValues = ((double[])(CloneArray(e)));
            
            ((double[])(overrideValues))[0] = -1;
            
            ((double[])(overrideValues))[1] = -1;
            
            ((double[])(overrideValues))[2] = -1;
        }
        
        /// <summary>
        /// Returns a fresh copy of snapshotValues whose first three entries are replaced by the
        /// normalized components of the next PickColor color; all other entries keep their snapshot
        /// values. Each call consumes one color, advancing paletteIndex on the palette path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double[] BuildColorVector()
        {
            
            double[] c = ((double[])(CloneArray(snapshotValues)));
            
            System.Drawing.Color d = PickColor();
            
            double[] e = ((double[])(ColorToDoubles(d)));
            
            c[0] = e[0];
            
            c[1] = e[1];
            
            c[2] = e[2];
            
            return c;
        }
        
        /// <summary>
        /// Builds the list lazily on first call; later calls return the same instance, so changes
        /// made by any caller are seen by all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal System.Collections.Generic.List<string> GetMaterialKeys()
        {
            
            if ((materialKeys == null))
            {
                
                // The 48 ids are looked up in array order; some ids appear more than once, so the
                // list can hold repeated strings at those positions.
                int[] ids = new int[] {
                        430494, 430516, 430494, 430516, 368522, 338738, 430538, 430554,
                        430572, 430586, 430606, 430626, 430652, 430676, 368620, 338608,
                        181240, 338698, 338674, 430708, 430736, 430774, 338644, 430808,
                        338748, 430834, 430862, 430886, 430922, 430932, 430944, 430956,
                        430976, 430992, 431024, 431038, 338608, 181240, 431054, 431068,
                        431082, 431096, 430886, 431110, 431128, 431152, 431168, 431200
                    };
                
                string[] c = new string[ids.Length];
                
                for (int i = 0; i < ids.Length; i++)
                {
                    c[i] = Resources.ResourceLookup.GetString(ids[i]);
                }
                
                materialKeys = new System.Collections.Generic.List<string>();
                
                materialKeys.AddRange(c);
            }
            
            return materialKeys;
        }
        
        /// <summary>
        /// Returns the color for key c, packed as 65536·B + 256·G + R. For R=10, G=20, B=30 that is
        /// 1966080 + 5120 + 10 = 1971210. A new key consumes one PickColor result and stores it; a
        /// seen key returns its stored value. Hashtable rejects a null key with
        /// ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetCachedColorValue(string c)
        {
            
            if ((colorCache == null))
            {
                colorCache = new System.Collections.Hashtable();
            }
            
            int d = 0;
            
            if (!HasCacheKey(colorCache, c))
            {
                
                System.Drawing.Color e = PickColor();
                
                d = 65536 * e.B + 256 * e.G + e.R;
                
                AddCacheEntry(colorCache, c, d);
            }
            else
            {
                d = ToInt(GetCacheEntry(colorCache, c));
            }
            
            return d;
        }
        
        /// <summary>
        /// Sets defaults; skipRandomColors true sends every PickColor call to the random path until
        /// it is cleared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MaterialColorPalette()
        {
            
            stepCount = 2;
            
            startIndex = 1;
            
            skipRandomColors = true;
            
            retryLimit = 2;
            
            isInitialized = true;
            
            isLoaded = true;
            
            // resourceText holds the looked-up string, stored as object.
            resourceText = LookupString(431234);
            
            hasChanges = true;
        }
        
        /// <summary>
        /// Runs InitializeStatics once, before the first use of the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static MaterialColorPalette()
        {
            
            InitializeStatics();
        }
        
        #pragma warning restore 1591
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color DefaultColor()
        {
            
            return System.Drawing.Color.Red;
        }

        /// <summary>
        /// Throws InvalidCastException unless the object is a List&lt;Color&gt;.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountColors(object c)
        {
            
            return ((System.Collections.Generic.List<System.Drawing.Color>)(c)).Count;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int NextRandom(object c, int d, int e)
        {
            
            return ((System.Random)(c)).Next(d, e);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Pause(int c)
        {
            
            System.Threading.Thread.Sleep(c);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color FromRgb(int c, int d, int e)
        {
            
            return System.Drawing.Color.FromArgb(c, d, e);
        }

        /// <summary>
        /// Shallow copy; for a double array this copies every value, so the clone can be edited
        /// independently.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CloneArray(object c)
        {
            
            return ((System.Array)(c)).Clone();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ColorToDoubles(System.Drawing.Color c)
        {
            
            // BuildColorVector reads the first three entries of the result, so it must return at
            // least three doubles.
            return App.ColorConversion.ColorNormalizer.ToNormalizedRgb(c);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasCacheKey(object c, object d)
        {
            
            return ((System.Collections.Hashtable)(c)).ContainsKey(d);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCacheEntry(object c, object d)
        {
            
            // Returns null for a missing key; ToInt then gives 0, since Convert.ToInt32 maps a
            // null object to 0.
            return ((System.Collections.Hashtable)(c))[d];
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt(object c)
        {
            
            return System.Convert.ToInt32(c);
        }

        /// <summary>
        /// Hashtable.Add throws on a duplicate key; GetCachedColorValue checks HasCacheKey first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCacheEntry(object c, object d, object e)
        {
            
            ((System.Collections.Hashtable)(c)).Add(d, e);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int c)
        {
            
            return Resources.ResourceLookup.GetString(c);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            
            Startup5.StaticInitializer.Initialize();
        }
    }
}
