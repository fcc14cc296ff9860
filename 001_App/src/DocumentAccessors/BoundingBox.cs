/*
 * Turns two opposite corners into box dimensions. The constructor takes the absolute per-axis
 * difference, scales it, optionally rounds it, then SortDimensions ranks the three sizes. Length,
 * Width and Thickness return either the ranked values or the raw axis sizes, depending on the
 * debug flag. The text properties append a unit label, which stays empty until ApplyUnitLabel
 * fills it.
 */
using System;
using App.State;
using AppStorage;
using Conversion;
using DiagnosticsLogging;
using EmbeddedResources;
namespace DocumentAccessors
{
    partial class BoundingBox
    {
        internal Double Largest;
        internal Double Middle;
        internal Double Smallest;
        internal Double SizeX;
        internal Double SizeY;
        internal Double SizeZ;
        /// <summary>
        /// Starts as an empty string, so the text properties show bare numbers until ApplyUnitLabel
        /// sets it.
        /// </summary>
        internal Object UnitLabel;
        internal BoundingBox(Object corners, Double scale, Int32 digits)
        {
            UnitLabel = "";
            // A digits value of -1 selects the converter's default precision, and a zero scale is
            // treated as 1 so that all sizes do not collapse to zero.
            if (digits == -1)
            {
                digits = UnitConverter.DefaultDigits;
            }
            if (scale == 0)
            {
                scale = 1;
            }

            try
            {
                // Expects six values, the x, y and z of one corner followed by those of the
                // opposite corner. A wrong type or a shorter array throws, is logged with code
                // 113, and leaves the later sizes and the ranking uncomputed.
                Double[] dimensions = (Double[])corners;
                if (dimensions != null)
                {
                    SizeX = Math.Abs((Double)(dimensions[0] - dimensions[3]));
                    SizeY = Math.Abs((Double)(dimensions[1] - dimensions[4]));
                    SizeZ = Math.Abs((Double)(dimensions[2] - dimensions[5]));
                    SizeX = SizeX * scale;
                    SizeY = SizeY * scale;
                    SizeZ = SizeZ * scale;
                    // A negative value other than -1 makes Math.Round throw, which is logged and
                    // leaves the ranked fields at zero.
                    if (digits < 10)
                    {
                        SizeX = Math.Round(SizeX, digits);
                        SizeY = Math.Round(SizeY, digits);
                        SizeZ = Math.Round(SizeZ, digits);
                    }
                    SortDimensions();
                }
            }
            catch (System.Exception ex)
            {
                DiagnosticLogger.LogCode(113, ex.Message);
            }
        }

        /// <summary>
        /// Middle is what remains of the sum: for sizes 3, 1 and 2 it is 6 - 3 - 1 = 2, and for
        /// duplicates 2, 2 and 1 it is 2.
        /// </summary>
        internal void SortDimensions()
        {
            Largest = Math.Max(SizeX, Math.Max(SizeY, SizeZ));
            Smallest = Math.Min(SizeX, Math.Min(SizeY, SizeZ));
            Middle = SizeX + SizeY + SizeZ - Largest - Smallest;
        }

        /// <summary>
        /// Outside debug mode, the ranked values guarantee that Length is at least Width and Width
        /// is at least Thickness.
        /// </summary>
        internal Double Length
        {
            get
            {
                if (App.State.AppState.IsDebugMode)
                {
                    return SizeX;
                }
                return Largest;
            }
        }

        internal Double Width
        {
            get
            {
                if (App.State.AppState.IsDebugMode)
                {
                    return SizeY;
                }
                return Middle;
            }
        }

        internal Double Thickness
        {
            get
            {
                if (App.State.AppState.IsDebugMode)
                {
                    return SizeZ;
                }
                return Smallest;
            }
        }

        /// <summary>
        /// Narrows the value to single precision, so these texts can print fewer digits than the
        /// Double-based Largest, Middle and Smallest texts.
        /// </summary>
        internal Single LengthSingle
        {
            get
            {
                return Convert.ToSingle((Double)this.Length);
            }
        }

        internal Single WidthSingle
        {
            get
            {
                return Convert.ToSingle((Double)this.Width);
            }
        }

        internal Single ThicknessSingle
        {
            get
            {
                return Convert.ToSingle((Double)this.Thickness);
            }
        }

        internal void ApplyUnitLabel(SolidWorks.Interop.sldworks.ModelDoc2 model)
        {
            // Once a label is set, later calls keep it, and a null model changes nothing.
            if (((String)UnitLabel).Length > 0) return;
            if (model == null) return;

            UnitLabel = UnitConverter.GetUnitLabel(model);
        }

        internal String LargestText
        {
            get
            {
                return Largest.ToString() + (String)UnitLabel;
            }
        }

        internal String MiddleText
        {
            get
            {
                return Middle.ToString() + (String)UnitLabel;
            }
        }

        internal String SmallestText
        {
            get
            {
                return Smallest.ToString() + (String)UnitLabel;
            }
        }

        internal String LengthText
        {
            get
            {
                return LengthSingle.ToString() + (String)UnitLabel;
            }
        }

        internal String WidthText
        {
            get
            {
                return WidthSingle.ToString() + (String)UnitLabel;
            }
        }

        internal String ThicknessText
        {
            get
            {
                return ThicknessSingle.ToString() + (String)UnitLabel;
            }
        }

        internal String SizeText
        {
            get
            {
                String separator = UserDataStore.ReadNonEmptyValue();
                return String.Concat(new String[] { LengthText, separator, WidthText, separator, ThicknessText });
            }
        }

        static BoundingBox()
        {
            // Runs before the type's first use, so the loader is initialized before any instance
            // is built.
            EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
