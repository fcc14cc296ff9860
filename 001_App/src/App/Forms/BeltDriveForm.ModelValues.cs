/*
 * Sets a toothed-wheel model's dimensions and properties in SolidWorks from the current chain body
 * and a BendSettings value. UpdateDimensionValues converts the chain's millimetre figures to
 * metres and derives tooth width, diameters, hub clearances and tooth-form angles and offsets from
 * pitch, roller diameter, plate height and tooth count. It pushes each value through
 * SetDimensionValue, which looks up a named dimension and reports a failed write.
 * ApplyCustomProperties writes the base chain and bore dimensions directly, sets the active
 * configuration and text custom properties, then rebuilds and redraws. Both re-read chain data
 * through repeated GetBody(CurrentPlot()) calls, so the plotted body must stay the same for the
 * whole call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Resources;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using ProfileData;
using PanelSpec;
using Keyways;

namespace App.Forms
{
    internal partial class BeltDriveForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Derives the tooth and hub geometry from the chain body and tooth count and writes it
        /// into the model's named dimensions. Angles stay in radians and lengths in metres.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateDimensionValues(ModelDoc2 c, BendSettings d)
        {
            // Body values are held in millimetres. Dividing by 1000 gives the metres that the
            // dimension writes take, so 12.7 becomes 0.0127.
            double pitch = ((Body)GetBody(CurrentPlot())).Pitch / 1000d;
            double teeth = d.ToothCount;
            double rollerDiameter = ((Body)GetBody(CurrentPlot())).RollerDiameter / 1000d;
            double plateHeight = ((Body)GetBody(CurrentPlot())).PlateHeight / 1000d;
            double innerWidth = ((Body)GetBody(CurrentPlot())).InnerWidth / 1000d;
            RebuildModel(c);
            RedrawModel(c);

            // The width factor is picked by pitch and strand count. Single strand at 12.7 mm or
            // more gives 0.95, several strands at 12.7 mm or less gives 0.91, and any other case
            // keeps 0.93. The two tests need different strand counts, so at most one of them
            // applies.
            double toothWidth = 0.93 * innerWidth;
            if (((Body)GetBody(CurrentPlot())).Pitch >= 12.7 && ((Body)GetBody(CurrentPlot())).Strands == 1)
            {
                toothWidth = 0.95 * innerWidth;
            }
            if (((Body)GetBody(CurrentPlot())).Pitch <= 12.7 && ((Body)GetBody(CurrentPlot())).Strands > 1)
            {
                toothWidth = 0.91 * innerWidth;
            }
            SetDimensionValue(c, toothWidth, GetResourceString(51302));

            // Worked case for pitch 0.0127 and 20 teeth: sin(π/20) ≈ 0.15643, so the pitch
            // diameter is about 0.08118 m.
            double pitchDiameter = pitch / Sine(Math.PI / teeth);
            // Same case: 1/tan(π/20) ≈ 6.31375, plus 0.54 is 6.85375, times 0.0127 is about
            // 0.08704 m before RoundValue with 3.
            double outsideDiameter = pitch * (0.54 + 1d / Tangent(Math.PI / teeth));
            outsideDiameter = RoundValue(outsideDiameter, 3);
            double rootDiameter = pitchDiameter - rollerDiameter;
            // This uses the same cotangent term as the outside diameter. It subtracts 1.04 plate
            // heights and a fixed 0.00076 m, then passes the result to RoundValue with 3.
            double maxHubDiameter = pitch * (1d / Tangent(Math.PI / teeth)) - 1.04 * plateHeight - 0.00076;
            maxHubDiameter = RoundValue(maxHubDiameter, 3);
            double chamferWidth = 0.13 * pitch;
            double chamferRadius = pitch;
            // The gap between root and hub diameters is used three ways. Half of it widens the hub
            // beyond the tooth width, a quarter is written directly, and 40% of the half is
            // written as a separate share.
            double hubClearance = 0.5 * (rootDiameter - maxHubDiameter);
            double hubClearanceQuarter = 0.25 * (rootDiameter - maxHubDiameter);
            double hubClearanceShare = hubClearance * 0.4;
            // One tooth spans 2π/teeth and half a tooth π/teeth. For 20 teeth that is about
            // 0.31416 and 0.15708 rad.
            double toothAngle = 2d * Math.PI / teeth;
            double halfToothAngle = Math.PI / teeth;
            double seatingRadius = 0.5025 * rollerDiameter + 5e-05;
            // These angles shrink toward their constants as the tooth count grows. For 20 teeth,
            // angleA is 52°, angleB is 15.2° and angleC is 13.8°, each converted to radians.
            double angleA = (55d - 60d / teeth) * Math.PI / 180d;
            double offsetX = 0.8 * rollerDiameter * Sine(angleA);
            double offsetY = 0.8 * rollerDiameter * Cosine(angleA);
            double angleB = (18d - 56d / teeth) * Math.PI / 180d;
            double angleC = (17d - 64d / teeth) * Math.PI / 180d;
            // Both curve offsets scale with the roller diameter and mix the sine or cosine of
            // angleB and angleC. The vertical one also subtracts a 5e-05 m allowance.
            double curveOffsetY = rollerDiameter * (1.3 * Cosine(angleC) + 0.8 * Cosine(angleB) - 1.3025) - 5e-05;
            double curveOffsetX = rollerDiameter * (1.3 * Sine(angleC) - 0.8 * Sine(angleB));
            double hubWidth = toothWidth + hubClearance;
            SetDimensionValue(c, hubWidth, GetResourceString(51328));

            // When this dimension is absent the method stops here. By then only the tooth width
            // and hub width have been written.
            Dimension checkDimension = (Dimension)GetParameter(c, GetResourceString(51364));
            if (checkDimension == null)
            {
                return;
            }
            double currentValue = GetSystemValue(checkDimension, "");
            // The stored value is compared in millimetres against a pitch diameter in metres. A
            // match within 1e-5 m skips only the pitch diameter write; the rest of the tooth form
            // also follows the roller diameter and plate height, so it is always rewritten.
            if (!(AbsoluteValue(currentValue / 1000d - pitchDiameter) < 1e-05))
            {
                SetDimensionValue(c, pitchDiameter, GetResourceString(51386));
            }
            SetDimensionValue(c, outsideDiameter, GetResourceString(51408));
            SetDimensionValue(c, rootDiameter, GetResourceString(51432));
            SetDimensionValue(c, maxHubDiameter, GetResourceString(51456));
            SetDimensionValue(c, chamferWidth, GetResourceString(51480));
            SetDimensionValue(c, chamferRadius, GetResourceString(51504));
            SetDimensionValue(c, hubClearanceQuarter, GetResourceString(51528));
            SetDimensionValue(c, hubClearanceShare, GetResourceString(51552));
            SetDimensionValue(c, toothAngle, GetResourceString(51576));
            SetDimensionValue(c, halfToothAngle, GetResourceString(51600));
            SetDimensionValue(c, seatingRadius, GetResourceString(51624));
            SetDimensionValue(c, angleA, GetResourceString(51648));
            SetDimensionValue(c, offsetX, GetResourceString(51674));
            SetDimensionValue(c, offsetY, GetResourceString(51696));
            SetDimensionValue(c, angleB, GetResourceString(51718));
            SetDimensionValue(c, angleC, GetResourceString(51746));
            SetDimensionValue(c, curveOffsetY, GetResourceString(51772));
            SetDimensionValue(c, curveOffsetX, GetResourceString(51796));
            SetDimensionValue(c, teeth, GetResourceString(51820));
        }

        /// <summary>
        /// Writes one value into the dimension found under a name and reports whether the write
        /// took effect. Callers in this file ignore the returned flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SetDimensionValue(ModelDoc2 c, double x, string sel)
        {
            // Part of the name is substituted before the lookup, so callers pass names in the
            // un-substituted form.
            sel = (string)ReplaceString(sel, GetResourceString(51848), GetResourceString(9262));
            Dimension dimension = (Dimension)GetParameter(c, sel);
            // A missing dimension fails silently, with no message.
            if (dimension == null)
            {
                return false;
            }
            // A status of 0 counts as success. Any other status falls through to a message naming
            // the dimension and the value.
            int status = SetSystemValue(dimension, x, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            if (status == 0)
            {
                return true;
            }
            string[] message = new string[5];
            message[0] = GetResourceString(51854);
            message[1] = sel;
            message[2] = GetResourceString(51868);
            message[3] = x.ToString();
            message[4] = GetResourceString(51878);
            ShowMessage(ConcatStrings(message));
            return false;
        }

        /// <summary>
        /// Writes the chain's base dimensions, a bore value and two curve-derived values, then tags
        /// the active configuration with chain data before rebuilding. Unlike SetDimensionValue,
        /// these writes do no null or status check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyCustomProperties(ModelDoc2 c, BendSettings d)
        {
            Dimension mPos;
            double _w;
            double _mPos;
            BendCurveData t;
            float[] temp;
            double _h;
            double h;
            CustomPropertyManager cpm;

            mPos = (Dimension)GetParameter(c, GetResourceString(50868));
            SetSystemValue(mPos, ((Body)GetBody(CurrentPlot())).Pitch / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            mPos = (Dimension)GetParameter(c, GetResourceString(50890));
            SetSystemValue(mPos, d.ToothCount / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            mPos = (Dimension)GetParameter(c, GetResourceString(50912));
            SetSystemValue(mPos, ((Body)GetBody(CurrentPlot())).RollerDiameter / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            mPos = (Dimension)GetParameter(c, GetResourceString(50936));
            SetSystemValue(mPos, ((Body)GetBody(CurrentPlot())).PlateHeight / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            mPos = (Dimension)GetParameter(c, GetResourceString(50958));
            SetSystemValue(mPos, ((Body)GetBody(CurrentPlot())).InnerWidth / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            mPos = (Dimension)GetParameter(c, GetResourceString(50982));
            SetSystemValue(mPos, ((Body)GetBody(CurrentPlot())).TransversePitch / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);

            // The bore diameter is passed to LimitValue with 90% of the hub limit. Half of the
            // result, in metres, is kept for the later offset, so a 20 mm result gives 0.01.
            _w = LimitValue(d.BoreDiameter, GetHubLimit(d) * 0.9);
            _mPos = _w * 0.5 / 1000d;
            mPos = (Dimension)GetParameter(c, GetResourceString(51892));
            SetSystemValue(mPos, _w / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);

            t = new BendCurveData();
            // Only the first two entries of the returned array are used, each converted from
            // millimetres to metres.
            temp = (float[])GetCurveValues(t, ConvertValue(_w));
            _h = temp[0] / 1000d;
            h = temp[1] / 1000d;
            mPos = (Dimension)GetParameter(c, GetResourceString(51922));
            SetSystemValue(mPos, _h, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
            mPos = (Dimension)GetParameter(c, GetResourceString(51950));
            // This dimension is measured from the bore centre, so half the bore is added to the
            // second curve value.
            SetSystemValue(mPos, h + _mPos, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);

            SetConfigurationValue(GetActiveConfiguration(GetConfigurationManager(c)), ((Body)GetBody(CurrentPlot())).ChainNumber);
            cpm = (CustomPropertyManager)GetCustomPropertyManager(GetExtension(c), GetConfigurationName(GetActiveConfiguration(GetConfigurationManager(c))));
            // Type 30 is the text type in swCustomInfoType_e. Properties go to the active
            // configuration's manager, named just before.
            AddCustomProperty(cpm, GetResourceString(51294), 30, GetPropertyValue());
            AddCustomProperty(cpm, GetResourceString(25906), 30, d.ToothCount.ToString());
            AddCustomProperty(cpm, GetResourceString(50190), 30, ((Body)GetBody(CurrentPlot())).ChainNumber.ToString());
            AddCustomProperty(cpm, GetResourceString(50208), 30, ((Body)GetBody(CurrentPlot())).Pitch.ToString());

            // The 198 toggle and option are set before the closing sequence of rebuild, view
            // update, redraw and a second rebuild.
            SetModelOption(c, true);
            SetUserPreferenceToggle(c, 198, true);
            RebuildModel(c);
            UpdateModelView(c);
            RedrawModel(c);
            RebuildModel(c);
        }
    }
} // Namespace
