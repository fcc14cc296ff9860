/*
 * Constructs the main window in four steps. First it fills 239 text fields with the values GetText
 * returns for integer keys. Next it sets up working state: an empty status text, a
 * SheetMetalHelper and an AssemblyInspector, -1 position markers, and true active and loaded
 * flags. Only then does it call InitializeComponent to create the controls. Last, it marks the
 * form as initialized and clears the shared save request in AppState, so a new form starts with no
 * pending save.
 */
using System.Windows.Forms;
using App.State;
using ModelTools;
using SheetMetalTools;

namespace App.Views
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Each step depends on the one before it. If InitializeComponent ran earlier, any handler
        /// it triggers would read text and state fields that still hold their initial values. If
        /// any GetText call or helper constructor throws, the exception leaves this constructor,
        /// and InitializeComponent, the isInitialized flag and the AppState reset never run.
        /// </summary>
        internal MainForm(bool option)
        {
            // Each lookup stores the value GetText returns for one integer key in its own field.
            // The keys are not in ascending order, and the key-to-field pairing is what a later
            // reader of textN depends on. When reordering or adding lines, keep each field with
            // its exact key.
            text1 = GetText(149026);
            text2 = GetText(65382);
            text3 = GetText(164986);
            text4 = GetText(276230);
            text5 = GetText(276298);
            text6 = GetText(276350);
            text7 = GetText(276674);
            text8 = GetText(277022);
            text9 = GetText(277074);
            text10 = GetText(277294);
            text11 = GetText(277514);
            text12 = GetText(277566);
            text13 = GetText(277634);
            text14 = GetText(277702);
            text15 = GetText(277770);
            text16 = GetText(277822);
            text17 = GetText(277890);
            text18 = GetText(278006);
            text19 = GetText(278098);
            text20 = GetText(278126);
            text21 = GetText(193772);
            text22 = GetText(278178);
            text23 = GetText(278270);
            text24 = GetText(278322);
            text25 = GetText(278350);
            text26 = GetText(278530);
            text27 = GetText(278582);
            text28 = GetText(278674);
            text29 = GetText(278982);
            text30 = GetText(279034);
            text31 = GetText(279126);
            text32 = GetText(279258);
            text33 = GetText(279350);
            text34 = GetText(279594);
            text35 = GetText(279710);
            text36 = GetText(279842);
            text37 = GetText(279998);
            text38 = GetText(280050);
            text39 = GetText(280334);
            text40 = GetText(280554);
            text41 = GetText(280646);
            text42 = GetText(280826);
            text43 = GetText(280942);
            text44 = GetText(281186);
            text45 = GetText(281302);
            text46 = GetText(281354);
            text47 = GetText(281406);
            text48 = GetText(281458);
            text49 = GetText(281510);
            text50 = GetText(281562);
            text51 = GetText(281742);
            text52 = GetText(281810);
            text53 = GetText(281838);
            text54 = GetText(281890);
            text55 = GetText(17382);
            text56 = GetText(281942);
            text57 = GetText(282034);
            text58 = GetText(282126);
            text59 = GetText(282178);
            text60 = GetText(156028);
            text61 = GetText(118238);
            text62 = GetText(118382);
            text63 = GetText(118186);
            text64 = GetText(118158);
            text65 = GetText(245212);
            text66 = GetText(282230);
            text67 = GetText(282410);
            text68 = GetText(282438);
            text69 = GetText(282490);
            text70 = GetText(282518);
            text71 = GetText(282570);
            text72 = GetText(240864);
            text73 = GetText(240760);
            text74 = GetText(240812);
            text75 = GetText(240692);
            text76 = GetText(240916);
            text77 = GetText(245376);
            text78 = GetText(245308);
            text79 = GetText(245240);
            text80 = GetText(241196);
            text81 = GetText(241128);
            text82 = GetText(241316);
            text83 = GetText(241264);
            text84 = GetText(117622);
            text85 = GetText(117674);
            text86 = GetText(117702);
            text87 = GetText(117730);
            text88 = GetText(117758);
            text89 = GetText(117810);
            text90 = GetText(117838);
            text91 = GetText(117890);
            text92 = GetText(118078);
            text93 = GetText(283006);
            text94 = GetText(283098);
            text95 = GetText(243980);
            text96 = GetText(242972);
            text97 = GetText(283190);
            text98 = GetText(283306);
            text99 = GetText(283374);
            text100 = GetText(283506);
            text101 = GetText(283702);
            text102 = GetText(283834);
            text103 = GetText(283950);
            text104 = GetText(284018);
            text105 = GetText(284134);
            text106 = GetText(284226);
            text107 = GetText(284278);
            text108 = GetText(284434);
            text109 = GetText(8916);
            text110 = GetText(257742);
            text111 = GetText(284526);
            text112 = GetText(284658);
            text113 = GetText(284750);
            text114 = GetText(284866);
            text115 = GetText(284982);
            text116 = GetText(285098);
            text117 = GetText(285342);
            text118 = GetText(251500);
            text119 = GetText(285458);
            text120 = GetText(285654);
            text121 = GetText(285706);
            text122 = GetText(285950);
            // statusText starts as an empty string rather than null, so code that reads its length
            // or appends to it before any status is set works without a null check.
            statusText = "";
            // Each MainForm gets its own SheetMetalHelper and AssemblyInspector, not shared ones.
            // Both exist before any control is created, so handlers fired during
            // InitializeComponent can already use them.
            sheetMetalHelper = new SheetMetalHelper();
            assemblyInspector = new AssemblyInspector();
            // currentIndex, currentId and lastId start at -1 instead of 0. For a zero-based index,
            // -1 cannot be mistaken for the first entry, so a comparison such as currentIndex >= 0
            // stays false until a real value is assigned.
            currentIndex = -1;
            currentId = -1;
            // text123 and text124 are filled among the state assignments. Like every other text
            // field, they are set before InitializeComponent, so their position relative to the
            // surrounding state lines does not change what controls see.
            text123 = GetText(286106);
            // isActive and isLoaded are set to true before InitializeComponent, so controls
            // created there observe the form as active and loaded from their first event onward.
            isActive = true;
            isLoaded = true;
            text124 = GetText(9458);
            lastId = -1;
            // The remaining lookups, text125 through text239, complete before InitializeComponent.
            // Once the control setup starts, every text field has its value.
            text125 = GetText(286128);
            text126 = GetText(233248);
            text127 = GetText(286196);
            text128 = GetText(286248);
            text129 = GetText(286300);
            text130 = GetText(286352);
            text131 = GetText(286404);
            text132 = GetText(286456);
            text133 = GetText(286508);
            text134 = GetText(286560);
            text135 = GetText(286612);
            text136 = GetText(286664);
            text137 = GetText(286716);
            text138 = GetText(286808);
            text139 = GetText(286900);
            text140 = GetText(286952);
            text141 = GetText(287020);
            text142 = GetText(287088);
            text143 = GetText(287140);
            text144 = GetText(287192);
            text145 = GetText(225884);
            text146 = GetText(287260);
            text147 = GetText(287328);
            text148 = GetText(287396);
            text149 = GetText(287464);
            text150 = GetText(287532);
            text151 = GetText(287600);
            text152 = GetText(287668);
            text153 = GetText(15502);
            text154 = GetText(287736);
            text155 = GetText(287804);
            text156 = GetText(287872);
            text157 = GetText(287940);
            text158 = GetText(287992);
            text159 = GetText(288044);
            text160 = GetText(288136);
            text161 = GetText(288204);
            text162 = GetText(233196);
            text163 = GetText(288256);
            text164 = GetText(288348);
            text165 = GetText(233092);
            text166 = GetText(233144);
            text167 = GetText(288416);
            text168 = GetText(288508);
            text169 = GetText(288600);
            text170 = GetText(288652);
            text171 = GetText(288744);
            text172 = GetText(288836);
            text173 = GetText(288904);
            text174 = GetText(288972);
            text175 = GetText(289088);
            text176 = GetText(289180);
            text177 = GetText(115684);
            text178 = GetText(289232);
            text179 = GetText(289284);
            text180 = GetText(289336);
            text181 = GetText(289388);
            text182 = GetText(289440);
            text183 = GetText(289492);
            text184 = GetText(225032);
            text185 = GetText(289544);
            text186 = GetText(289596);
            text187 = GetText(289648);
            text188 = GetText(289700);
            text189 = GetText(226136);
            text190 = GetText(289752);
            text191 = GetText(289804);
            text192 = GetText(289896);
            text193 = GetText(289948);
            text194 = GetText(290040);
            text195 = GetText(290108);
            text196 = GetText(290176);
            text197 = GetText(290228);
            text198 = GetText(290280);
            text199 = GetText(290348);
            text200 = GetText(290416);
            text201 = GetText(290484);
            text202 = GetText(159098);
            text203 = GetText(160754);
            text204 = GetText(159254);
            text205 = GetText(161118);
            text206 = GetText(290536);
            text207 = GetText(290628);
            text208 = GetText(290680);
            text209 = GetText(290748);
            text210 = GetText(290816);
            text211 = GetText(290884);
            text212 = GetText(290952);
            text213 = GetText(291020);
            text214 = GetText(291112);
            text215 = GetText(291228);
            text216 = GetText(291320);
            text217 = GetText(291436);
            text218 = GetText(291552);
            text219 = GetText(291644);
            text220 = GetText(291760);
            text221 = GetText(291876);
            text222 = GetText(291928);
            text223 = GetText(291980);
            text224 = GetText(292032);
            text225 = GetText(292084);
            text226 = GetText(84372);
            text227 = GetText(292136);
            text228 = GetText(292252);
            text229 = GetText(292344);
            text230 = GetText(292396);
            text231 = GetText(226280);
            text232 = GetText(292448);
            text233 = GetText(292500);
            text234 = GetText(292568);
            text235 = GetText(292636);
            text236 = GetText(15662);
            text237 = GetText(292704);
            text238 = GetText(292796);
            text239 = GetText(13686);

            // Control creation comes only after all text fields and state are set. Any event
            // raised while controls are being built finds the strings, helpers and -1 markers
            // already in place.
            InitializeComponent();
            // isInitialized is set only after InitializeComponent returns. Any code that runs
            // during control setup still sees the value the flag had before this line, which lets
            // it tell setup apart from later user interaction.
            isInitialized = true;
            // AppState is shared beyond this form, so this clears the save request for the whole
            // application. It is the final statement, which means it overrides any value set
            // earlier in the constructor, including during InitializeComponent.
            AppState.IsSaveRequested = false;
        }
    }
}
