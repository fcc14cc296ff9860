/*
 * Sets up an exporter over SolidWorks components and decides whether a single component is
 * included. The constructor fills a block of text fields through an integer-keyed resource lookup,
 * sets default flags and an empty component table, stores the mode, and then runs option
 * initialization. TryIncludeComponent combines the include flag, the include rules and the
 * skip-hidden flag into one yes-or-no answer. Its flags are internal, so other code in the
 * assembly can change them between construction and the checks.
 */
using BomExport3;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
namespace BomExport3
{
    using ThoughtWorks.QRCode.Codec;
    using System.Runtime.CompilerServices;
    using System.Drawing.Imaging;
    using Microsoft.Office.Interop.Excel;
    using Microsoft.CSharp.RuntimeBinder;
    partial class BomExporter
    {
        #region Globals

        /// <summary>
        /// Text values resolved once in the constructor through LookupValue; each field holds
        /// whatever the lookup returns for its integer key, typed as object.
        /// </summary>
        private object trueText;
        private object falseText;
        private object logFilePath;
        private object binText;
        private object unknownText;
        private object assemblyExtension;
        private object drawingExtension;
        private object partExtension;
        private object unknownPartText;
        private object machinedPartType;
        private object weldmentPartType;
        private object knitSurfaceType;
        private object compositesType;
        private object moldPartingSurfaceType;
        private object compositePartType;
        private object sheetMetalType;
        private object sheetMetalPartType;
        private object sheetBodyType;
        private object unknownPartType;
        private object multibodyPartType;
        private object assemblyType;
        private object familyType;
        private object subAssemblyType;
        private object tubeAssemblyPartType;
        private object linearMemberPartType;
        private object closedProfilePartType;
        private object autoTrimPartType;
        private object weldmentGapType;
        private object endCapType;
        private object gussetType;
        private object cornerTrimType;
        private object weldBeadType;
        private object weldmentCutListType;
        private object compositeLayPartType;
        /// <summary>
        /// Set to 2 first in the constructor and then replaced by the constructor argument, so
        /// after construction it always equals the caller's c.
        /// </summary>
        private int mode;
        /// <summary>
        /// Read by TryIncludeComponent: when false, the include rules are never consulted; the
        /// constructor turns it on.
        /// </summary>
        internal bool isIncludeEnabled;
        /// <summary>
        /// When false, TryIncludeComponent returns false for any component the include rules did
        /// not accept, without calling IsComponentValid.
        /// </summary>
        internal bool isSkipHidden;
        internal bool isFirstPass;
        internal bool isExportEnabled;
        internal bool isSubAssemblyMode;
        private bool isOption1;
        private bool isOption2;
        internal bool isCounting;
        private bool isOption3;
        private bool isOption4;
        private bool isOption5;
        private bool isOption6;
        private bool isOptionDefaultOn;
        private bool isOption7;
        /// <summary>
        /// Starts as an empty string rather than null after construction.
        /// </summary>
        private object currentText;
        private List<string> includedNames;
        private bool isFilterActive;
        private List<string> excludedNames;
        private List<string> extraNames;
        /// <summary>
        /// Internal, non-generic table that the constructor creates empty; its keys and values are
        /// untyped objects.
        /// </summary>
        internal object componentTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BomExporter(int c)
        {
            // Each number is an opaque key passed unchanged to LookupValue; the returned text is
            // stored in the field as is.
            trueText = LookupValue(382936);
            falseText = LookupValue(383004);
            logFilePath = LookupValue(383072);
            binText = LookupValue(383124);
            unknownText = LookupValue(383176);
            assemblyExtension = LookupValue(383244);
            drawingExtension = LookupValue(383296);
            partExtension = LookupValue(383388);
            unknownPartText = LookupValue(383440);
            machinedPartType = LookupValue(383492);
            weldmentPartType = LookupValue(383560);
            knitSurfaceType = LookupValue(383612);
            compositesType = LookupValue(383664);
            moldPartingSurfaceType = LookupValue(383732);
            compositePartType = LookupValue(383976);
            sheetMetalType = LookupValue(384220);
            sheetMetalPartType = LookupValue(384464);
            sheetBodyType = LookupValue(384532);
            unknownPartType = LookupValue(384600);
            multibodyPartType = LookupValue(384780);
            assemblyType = LookupValue(384872);
            familyType = LookupValue(385052);
            subAssemblyType = LookupValue(385144);
            tubeAssemblyPartType = LookupValue(385236);
            linearMemberPartType = LookupValue(385304);
            closedProfilePartType = LookupValue(385396);
            autoTrimPartType = LookupValue(385512);
            weldmentGapType = LookupValue(385580);
            endCapType = LookupValue(385648);
            gussetType = LookupValue(385716);
            cornerTrimType = LookupValue(385784);
            weldBeadType = LookupValue(385852);
            weldmentCutListType = LookupValue(385920);
            compositeLayPartType = LookupValue(386052);
            // Default value, overwritten a few lines later by the constructor argument.
            mode = 2;
            isIncludeEnabled = true;
            isOptionDefaultOn = true;
            currentText = "";
            componentTable = new Hashtable();
            mode = c;
            // Called last, after every field above has its value and mode holds c, so the
            // initialization sees the final mode and the looked-up texts.
            InitializeOptions();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupValue(int c)
        {
            // The string is returned as object, matching the object-typed fields it fills.
            return Resources.ResourceLookup.GetString(c);
        }

        #endregion

        #region Modular Functions

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryIncludeComponent(Component2 c, ref string d)
        {
            // The && short-circuits, so MatchesIncludeRules runs only when the include flag is
            // set; a match returns true at once.
            if (isIncludeEnabled && MatchesIncludeRules(c, ref d))
                return true;
            // Reached when inclusion is off or the rules rejected c; without the skip-hidden flag
            // the component is rejected here.
            if (!isSkipHidden)
                return false;
            // The final decision goes to IsComponentValid with a null second argument; d is passed
            // by reference to whichever check runs, so changes made there reach the caller.
            return IsComponentValid(c, null, ref d);
        }


        #endregion
    }
}
