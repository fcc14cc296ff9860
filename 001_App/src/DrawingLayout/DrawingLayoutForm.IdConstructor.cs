/*
 * Builds a DrawingLayoutForm from an integer argument by filling a long run of members before and
 * after the designer setup. The constructor first runs a startup check. It then loads display
 * texts through GetLocalizedText by numeric id, records several settings checks both as text and
 * as booleans, copies values from ToolbarForm, sets fixed numbers and creates two helper objects.
 * Only then does InitializeComponent run, after which the argument is stored, one text is
 * extended, and a font and color form is created and passed through UnwrapItem. Every member set
 * here belongs to the partial class, so its other parts can reach these values.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrawingLayout
{
    using FontColorPicker;
    using SheetMetalTools;
    using SolidWorksDrawingTools2;
    using SwToolbarApp;

    internal partial class DrawingLayoutForm : Form
    {
        /// <summary>
        /// NoInlining tells the JIT not to inline this constructor, so it stays a separate frame on
        /// the call stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DrawingLayoutForm(int c)
        {
            // Runs before any member is set, so whatever it does happens while every member
            // assigned below still holds its prior value.
            RunStartupCheck();

            // Each of these texts comes from one GetLocalizedText call with its own id; the ids
            // are passed exactly as written, and the same one-call-per-member pattern continues
            // down to Spare073.
            Spare001 = GetLocalizedText(88086);
            Spare002 = GetLocalizedText(36288);
            Spare003 = GetLocalizedText(88714);
            Spare004 = GetLocalizedText(88742);
            Spare005 = GetLocalizedText(25312);
            Spare006 = GetLocalizedText(89050);
            Spare007 = GetLocalizedText(89374);
            Spare008 = GetLocalizedText(89698);
            Spare009 = GetLocalizedText(89726);
            Spare010 = GetLocalizedText(89882);
            Spare011 = GetLocalizedText(90638);
            Spare012 = GetLocalizedText(90794);
            Spare013 = GetLocalizedText(90846);
            Spare014 = GetLocalizedText(91026);
            Spare015 = GetLocalizedText(91142);
            Spare016 = GetLocalizedText(91234);
            Spare017 = GetLocalizedText(91302);
            Spare018 = GetLocalizedText(91434);
            Spare019 = GetLocalizedText(91550);
            Spare020 = GetLocalizedText(91602);
            Spare021 = GetLocalizedText(91654);
            Spare022 = GetLocalizedText(91722);
            Spare023 = GetLocalizedText(91814);
            Spare024 = GetLocalizedText(91906);
            Spare025 = GetLocalizedText(91974);
            Spare026 = GetLocalizedText(92066);
            Spare027 = GetLocalizedText(23400);
            Spare028 = GetLocalizedText(92158);
            Spare029 = GetLocalizedText(92290);
            Spare030 = GetLocalizedText(68654);
            Spare031 = GetLocalizedText(92470);
            Spare032 = GetLocalizedText(92538);
            Spare033 = GetLocalizedText(92630);
            Spare034 = GetLocalizedText(92682);
            Spare035 = GetLocalizedText(92734);
            Spare036 = GetLocalizedText(92786);
            Spare037 = GetLocalizedText(92878);
            Spare038 = GetLocalizedText(93186);
            Spare039 = GetLocalizedText(93470);
            Spare040 = GetLocalizedText(93626);
            Spare041 = GetLocalizedText(94102);
            Spare042 = GetLocalizedText(94194);
            Spare043 = GetLocalizedText(94286);
            Spare044 = GetLocalizedText(94482);
            Spare045 = GetLocalizedText(94678);
            Spare046 = GetLocalizedText(94874);
            Spare047 = GetLocalizedText(94990);
            Spare048 = GetLocalizedText(95106);
            Spare049 = GetLocalizedText(95222);
            Spare050 = GetLocalizedText(95338);
            Spare051 = GetLocalizedText(95430);
            Spare052 = GetLocalizedText(95522);
            Spare053 = GetLocalizedText(95654);
            Spare054 = GetLocalizedText(96106);
            Spare055 = GetLocalizedText(96286);
            Spare056 = GetLocalizedText(96722);
            Spare057 = GetLocalizedText(96982);
            Spare058 = GetLocalizedText(97306);
            Spare059 = GetLocalizedText(97502);
            // This first text is not final: after InitializeComponent it is joined with one more
            // looked-up text.
            Spare062 = GetLocalizedText(97698);
            // A fixed number rather than a lookup.
            Spare063 = 12;
            Spare066 = GetLocalizedText(23522);
            Spare067 = GetLocalizedText(23536);
            Spare068 = GetLocalizedText(23550);
            Spare069 = GetLocalizedText(23564);
            Spare070 = GetLocalizedText(23578);
            Spare071 = GetLocalizedText(23592);
            Spare072 = GetLocalizedText(23606);
            Spare073 = GetLocalizedText(23620);

            // These checks are stored as text through bool.ToString, giving "True" or "False",
            // while GetAuthorTemplate, GetAuthorPptName and GetAuthorPptValue supply text
            // directly. Each check is called again in the next block, so the text and boolean
            // forms come from separate calls.
            Spare074 = ShouldShowPreview().ToString();
            Spare075 = IsPdfExportEnabled().ToString();
            Spare076 = IsAfterUpdateEnabled().ToString();
            Spare077 = GetAuthorTemplate();
            Spare078 = IsAutoSaveEnabled().ToString();
            Spare079 = GetAuthorPptName();
            Spare080 = GetAuthorPptValue();
            Spare081 = IsTrialExpired().ToString();
            Spare082 = IsLicenseValid().ToString();
            Spare083 = IsSettingEnabled().ToString();
            Spare084 = HasPendingChanges().ToString();

            // Boolean forms of mostly the same checks. This block replaces the three author
            // lookups with IsDebugMode, IsSheetLocked and IsAutoSaveOn, so the two blocks do not
            // match one to one.
            Spare085 = ShouldShowPreview();
            Spare086 = IsPdfExportEnabled();
            Spare087 = IsAfterUpdateEnabled();
            Spare088 = IsDebugMode();
            Spare089 = IsAutoSaveEnabled();
            Spare090 = IsSheetLocked();
            Spare091 = IsAutoSaveOn();
            Spare092 = IsTrialExpired();
            Spare093 = IsLicenseValid();
            Spare094 = IsSettingEnabled();
            Spare095 = HasPendingChanges();

            // Values are read from ToolbarForm members at the moment the form is built.
            // ScaleFactor and the document count are kept as text through ToString.
            Spare096 = ToolbarForm.ResourceLabel;
            Spare097 = ToolbarForm.EmptyValue;
            Spare098 = ToolbarForm.ScaleFactor.ToString();
            Spare099 = GetDocumentCount().ToString();

            // Fixed numbers set directly.
            Spare100 = 10;
            Spare101 = 20;
            Spare102 = 11;
            Spare103 = 12;
            Spare104 = 13;
            Spare105 = 20;
            Spare106 = 30;
            Spare107 = 31;
            Spare108 = 50;
            Spare109 = 60;
            Spare110 = 70;

            // Each form gets its own SheetMetalHelper and DrawingViewHelper instance.
            Spare111 = new SheetMetalHelper();
            Spare112 = new DrawingViewHelper();
            Spare121 = "";

            // A second run of localized texts, loaded the same way as the first and still before
            // InitializeComponent.
            Spare122 = GetLocalizedText(97718);
            Spare123 = GetLocalizedText(97810);
            Spare124 = GetLocalizedText(97902);
            Spare125 = GetLocalizedText(97994);
            Spare126 = GetLocalizedText(98086);
            Spare127 = GetLocalizedText(98178);
            Spare128 = GetLocalizedText(98270);
            Spare129 = GetLocalizedText(98338);
            Spare130 = GetLocalizedText(98406);
            Spare131 = GetLocalizedText(98498);
            Spare132 = GetLocalizedText(98566);
            Spare133 = GetLocalizedText(98594);
            Spare134 = GetLocalizedText(98622);
            Spare135 = GetLocalizedText(98674);
            Spare136 = GetLocalizedText(98726);
            Spare137 = GetLocalizedText(98778);
            Spare138 = GetLocalizedText(98830);
            Spare139 = GetLocalizedText(98882);
            Spare140 = GetLocalizedText(98974);
            Spare141 = GetLocalizedText(99042);
            Spare142 = GetLocalizedText(99094);
            Spare143 = GetLocalizedText(99122);
            Spare144 = GetLocalizedText(99174);
            Spare145 = GetLocalizedText(99306);
            Spare146 = GetLocalizedText(99422);
            Spare147 = GetLocalizedText(99538);
            Spare148 = GetLocalizedText(99694);
            Spare149 = GetLocalizedText(99746);
            Spare150 = GetLocalizedText(99798);
            Spare151 = GetLocalizedText(99890);
            Spare152 = GetLocalizedText(99982);
            Spare153 = GetLocalizedText(100034);
            Spare154 = GetLocalizedText(100166);
            Spare155 = GetLocalizedText(100298);
            Spare156 = GetLocalizedText(100430);
            Spare157 = GetLocalizedText(100522);
            Spare158 = GetLocalizedText(100550);
            Spare159 = GetLocalizedText(100602);
            Spare160 = GetLocalizedText(100654);
            Spare161 = GetLocalizedText(100706);
            Spare162 = GetLocalizedText(100838);
            Spare163 = GetLocalizedText(100890);
            Spare164 = GetLocalizedText(100918);
            Spare165 = GetLocalizedText(101010);
            Spare166 = GetLocalizedText(101078);
            Spare167 = GetLocalizedText(101170);
            Spare168 = GetLocalizedText(101262);
            Spare169 = GetLocalizedText(101330);
            Spare170 = GetLocalizedText(101398);
            Spare171 = GetLocalizedText(101466);
            Spare172 = GetLocalizedText(101726);
            Spare173 = GetLocalizedText(101778);
            Spare174 = GetLocalizedText(101830);
            Spare175 = GetLocalizedText(101882);
            Spare176 = GetLocalizedText(101934);
            Spare177 = GetLocalizedText(101986);
            Spare178 = GetLocalizedText(102038);
            Spare179 = GetLocalizedText(102066);
            Spare180 = GetLocalizedText(102134);
            Spare181 = GetLocalizedText(102186);
            Spare182 = GetLocalizedText(22416);
            Spare183 = GetLocalizedText(102238);
            Spare184 = GetLocalizedText(102290);
            Spare185 = GetLocalizedText(102446);
            Spare186 = GetLocalizedText(102498);
            Spare187 = GetLocalizedText(102550);
            Spare188 = GetLocalizedText(102602);
            Spare189 = GetLocalizedText(102654);
            Spare190 = GetLocalizedText(102746);
            Spare191 = GetLocalizedText(102814);
            Spare192 = GetLocalizedText(102882);
            Spare193 = GetLocalizedText(102910);
            Spare194 = GetLocalizedText(102938);
            Spare195 = GetLocalizedText(102966);
            Spare196 = GetLocalizedText(102994);
            Spare197 = GetLocalizedText(103022);
            Spare198 = GetLocalizedText(103050);
            Spare199 = GetLocalizedText(103118);
            Spare200 = GetLocalizedText(22468);
            Spare201 = GetLocalizedText(103234);
            Spare202 = GetLocalizedText(103302);
            Spare203 = GetLocalizedText(103354);

            // Runs after every member above has its value, so any code it executes sees the texts,
            // flags and helpers already set. It does not yet see Spare060, the joined Spare062 or
            // Spare113.
            InitializeComponent();

            // The constructor argument is stored only after InitializeComponent, so Spare060 does
            // not hold c during that call.
            Spare060 = c;
            // JoinStrings receives the text loaded earlier and a new lookup, and the result
            // replaces Spare062.
            Spare062 = JoinStrings(Spare062, GetLocalizedText(103382));

            // A FontColorForm is built with argument 0, and only UnwrapItem's result is kept in a
            // member; this constructor does not store the local reference anywhere else.
            FontColorForm fontColorForm = new FontColorForm(0);
            Spare113 = UnwrapItem(fontColorForm);
        }
    }
}
