/*
 * Assigns colors to materials, either by cycling through a supplied color list or by drawing
 * random RGB values. It builds recolored SolidWorks material property arrays and per-name packed
 * color integers. CaptureMaterialValues must run first: it stores a copy of a model's material
 * values that ComputeMaterialColor later clones and recolors. ComputeMaterialColor and
 * GetColorValue both draw from PickRandomColor, so they share its list position and random
 * generator. The constructor sets useFixedColor, which keeps PickRandomColor on its random path
 * until the flag is cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

using SolidWorks.Interop.sldworks;

namespace MaterialTools
    {
    partial class MaterialColorizer
        {
        internal Int32 modeIndex;
        internal Int32 progress;
        internal Boolean useRandomColors;
        internal Boolean isBusy;
        internal Boolean hasChanged;
        internal Boolean useFixedColor;
        internal List<System.Drawing.Color> Colors;
        /// <summary>
        /// Next position to read in Colors; it is wrapped to zero once it reaches the list's count.
        /// </summary>
        private Int32 colorIndex;
        internal Object baseValues;
        internal Object overrideValues;
        internal Int32 step;
        internal Boolean isInitialized;
        internal Boolean isLocked;
        internal Object defaultLabel;
        private List<String> materialNames;

        internal Boolean showPreview;
        internal Boolean isCompleted;
        private Object colorCache;
        /// <summary>
        /// One generator is kept for the object's lifetime, so successive picks continue the same
        /// sequence instead of being reseeded.
        /// </summary>
        private readonly Random randomSource = new Random();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal System.Drawing.Color PickRandomColor()
            {
            Color color = DefaultColor();
            // The list path needs useFixedColor to be false and Colors to be non-empty; otherwise,
            // including right after construction, a random color is drawn.
            if (!useFixedColor && Colors != null && GetColorCount(Colors) > 0)
                {
                // Wraps the index: with three colors, an index of 3 resets to 0, Colors[0] is
                // returned and the index becomes 1. The check also covers a list that has shrunk
                // since the last call.
                if (colorIndex >= GetColorCount(Colors))
                    {
                    colorIndex = 0;
                    }
                color = Colors[colorIndex];
                colorIndex++;
                return color;
                }
            Random random = randomSource;
            // The upper bound of Next is exclusive, so each channel falls in 0 to 254.
            Int32 red = NextRandom(random, 0, 255);
            // Sleeps of 3 and 9 milliseconds separate the three draws, so each random pick takes
            // at least 12 milliseconds.
            Pause(3);
            Int32 green = NextRandom(random, 0, 255);
            Pause(9);
            Int32 blue = NextRandom(random, 0, 255);
            color = MakeColor(red, green, blue);
            return color;
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CaptureMaterialValues(ModelDoc2 model)
            {
            // The value must be a double array or the cast throws; in the SolidWorks API its first
            // three entries are the red, green and blue components.
            Object values = model.MaterialPropertyValues;
            Double[] materialValues = (Double[])values;
            // Two separate clones, so later edits to overrideValues, or to arrays derived from
            // baseValues, do not reach the model's array or each other.
            baseValues = (Double[])CloneArray(materialValues);
            overrideValues = (Double[])CloneArray(materialValues);
            ((Double[])overrideValues)[0] = -1;
            ((Double[])overrideValues)[1] = -1;
            ((Double[])overrideValues)[2] = -1;
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Double[] ComputeMaterialColor()
            {
            // Needs CaptureMaterialValues to have run first; while baseValues is still null, the
            // clone call throws NullReferenceException. Only the three color entries of the copy
            // are replaced, and the other captured values stay as they were.
            Double[] values = (Double[])CloneArray(baseValues);
            Color color = PickRandomColor();
            Double[] converted = (Double[])ConvertColor(color);
            values[0] = converted[0];
            values[1] = converted[1];
            values[2] = converted[2];
            return values;
            }

        internal List<String> MaterialNames
            {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
                {
                // Built once on first read and then returned as the same list instance, so changes
                // a caller makes to it persist.
                if (materialNames == null)
                    {
                    materialNames = new List<String>();
                    // Forty-eight string-table ids; some repeat, so the list holds duplicate names
                    // in the same order.
                    Int32[] ids = new Int32[]
                        {
                        157660, 157682, 157660, 157682, 157704, 157722, 157732, 157748,
                        157766, 157780, 157800, 157820, 157846, 157870, 157902, 157918,
                        58886, 157936, 157956, 157980, 158008, 158046, 158080, 158110,
                        158136, 158146, 158174, 158198, 158234, 158244, 158256, 158268,
                        158288, 158304, 158336, 158350, 157918, 58886, 158366, 158380,
                        158394, 158408, 158198, 158422, 158440, 158464, 158480, 158512
                        };
                    String[] names = new String[ids.Length];
                    for (Int32 i = 0; i < ids.Length; i++)
                        {
                        names[i] = StringResources.StringTable.GetString(ids[i]);
                        }
                    materialNames.AddRange(names);
                    }
                return materialNames;
                }
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 GetColorValue(String materialName)
            {
            // Created on first use; each material name keeps the packed value picked for it the
            // first time it is asked for.
            if (colorCache == null)
                {
                colorCache = new Hashtable();
                }
            // A null name makes Hashtable throw ArgumentNullException here.
            if (HasCachedKey(colorCache, materialName))
                {
                return ToInt(GetCachedValue(colorCache, materialName));
                }
            Color color = PickRandomColor();
            // Puts blue in the high byte, green in the middle and red in the low byte; for
            // example, R=10, G=20, B=30 gives 65536*30 + 256*20 + 10 = 1971210.
            Int32 value = 65536 * color.B + 256 * color.G + color.R;
            // Add cannot meet an existing key here, because the lookup above returned false for
            // this name.
            AddToCache(colorCache, materialName, value);
            return value;
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialColorizer()
            {
            FinishWork();
            modeIndex = 2;
            progress = 1;
            // With this flag set, PickRandomColor ignores Colors and draws random values.
            useFixedColor = true;
            step = 2;
            isInitialized = true;
            isLocked = true;
            defaultLabel = GetResourceText(158546);
            isCompleted = true;
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MaterialColorizer()
            {
            RunStaticSetup();
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color DefaultColor()
        {
            return System.Drawing.Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColorCount(object colors)
        {
            // The argument must be a List<Color>; the callers shown pass the Colors field.
            return ((List<Color>)colors).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NextRandom(object random, int minValue, int maxValue)
        {
            return ((Random)random).Next(minValue, maxValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Pause(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color MakeColor(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAvailable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsUnavailable()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneArray(object array)
        {
            return ((Array)array).Clone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertColor(System.Drawing.Color color)
        {
            return ColorUtilities.ColorNormalizer.NormalizeColor(color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasCachedKey(object cache, object key)
        {
            return ((Hashtable)cache).ContainsKey(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCachedValue(object cache, object key)
        {
            return ((Hashtable)cache)[key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object value)
        {
            return Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToCache(object cache, object key, object value)
        {
            ((Hashtable)cache).Add(key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FinishWork()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceText(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticSetup()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
