/*
 * Sets up the main window's starting state in its parameterless constructor. Over two hundred text
 * fields are filled by calling GetLocalizedString with fixed integer keys. Two helper objects are
 * created, and several index and flag fields get their starting values. All of this runs before
 * InitializeComponent, so the layout code finds every one of these fields assigned. The last step
 * clears a process-wide feature flag once the layout is built.
 */
namespace App.Forms2
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class MainForm : Form
    {
        /// <summary>
        /// NoInlining tells the JIT not to inline this constructor into its callers, so it always
        /// runs as its own method call and shows up as its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
            // Each lookup passes one integer key, and the field keeps the returned string as it
            // is, with no null or empty check here. The keys do not follow field order: Value001
            // gets the string for key 39924 and Value002 the one for 18302. When lines are added,
            // removed or moved, each line must keep its own key.
            Value001 = GetLocalizedString(39924);
            Value002 = GetLocalizedString(18302);
            Value003 = GetLocalizedString(39976);
            Value004 = GetLocalizedString(40028);
            Value005 = GetLocalizedString(40096);
            Value006 = GetLocalizedString(40148);
            Value007 = GetLocalizedString(40472);
            Value008 = GetLocalizedString(40820);
            Value009 = GetLocalizedString(40872);
            Value010 = GetLocalizedString(41092);
            Value011 = GetLocalizedString(41312);
            Value012 = GetLocalizedString(41364);
            Value013 = GetLocalizedString(41432);
            Value014 = GetLocalizedString(41500);
            Value015 = GetLocalizedString(41568);
            Value016 = GetLocalizedString(41620);
            Value017 = GetLocalizedString(41688);
            Value018 = GetLocalizedString(41804);
            // Value019 uses key 1866, far below its neighbours 41804 and 41896. A few fields in
            // both blocks work this way, so the keys cannot be rebuilt by counting up from a start
            // value.
            Value019 = GetLocalizedString(1866);
            Value020 = GetLocalizedString(41896);
            Value021 = GetLocalizedString(41948);
            Value022 = GetLocalizedString(42000);
            Value023 = GetLocalizedString(42092);
            Value024 = GetLocalizedString(42144);
            Value025 = GetLocalizedString(42172);
            Value026 = GetLocalizedString(42352);
            Value027 = GetLocalizedString(42404);
            Value028 = GetLocalizedString(42496);
            Value029 = GetLocalizedString(42804);
            Value030 = GetLocalizedString(42856);
            Value031 = GetLocalizedString(42948);
            Value032 = GetLocalizedString(43080);
            Value033 = GetLocalizedString(43172);
            Value034 = GetLocalizedString(43416);
            Value035 = GetLocalizedString(43532);
            Value036 = GetLocalizedString(43664);
            Value037 = GetLocalizedString(43820);
            Value038 = GetLocalizedString(43872);
            Value039 = GetLocalizedString(44156);
            Value040 = GetLocalizedString(44376);
            Value041 = GetLocalizedString(44468);
            Value042 = GetLocalizedString(44648);
            // Value043 and Value044 likewise take low keys, 8160 and 30630, between the keys 44648
            // and 44764 of the fields on either side.
            Value043 = GetLocalizedString(8160);
            Value044 = GetLocalizedString(30630);
            Value045 = GetLocalizedString(44764);
            Value046 = GetLocalizedString(44832);
            Value047 = GetLocalizedString(44860);
            Value048 = GetLocalizedString(44928);
            Value049 = GetLocalizedString(44956);
            Value050 = GetLocalizedString(45200);
            Value051 = GetLocalizedString(45316);
            Value052 = GetLocalizedString(45368);
            Value053 = GetLocalizedString(45420);
            Value054 = GetLocalizedString(45472);
            Value055 = GetLocalizedString(45524);
            Value056 = GetLocalizedString(45576);
            Value057 = GetLocalizedString(45756);
            Value058 = GetLocalizedString(45824);
            Value059 = GetLocalizedString(45852);
            Value060 = GetLocalizedString(45904);
            Value061 = GetLocalizedString(45956);
            Value062 = GetLocalizedString(46008);
            Value063 = GetLocalizedString(46100);
            Value064 = GetLocalizedString(46192);
            Value065 = GetLocalizedString(46244);
            Value066 = GetLocalizedString(8332);
            Value067 = GetLocalizedString(46296);
            Value068 = GetLocalizedString(46348);
            Value069 = GetLocalizedString(46416);
            Value070 = GetLocalizedString(46468);
            Value071 = GetLocalizedString(28206);
            Value072 = GetLocalizedString(46496);
            Value073 = GetLocalizedString(46676);
            Value074 = GetLocalizedString(46704);
            Value075 = GetLocalizedString(46756);
            Value076 = GetLocalizedString(46784);
            Value077 = GetLocalizedString(46836);
            Value078 = GetLocalizedString(47272);
            Value079 = GetLocalizedString(47324);
            Value080 = GetLocalizedString(47376);
            Value081 = GetLocalizedString(47428);
            Value082 = GetLocalizedString(47496);
            Value083 = GetLocalizedString(47548);
            Value084 = GetLocalizedString(47616);
            Value085 = GetLocalizedString(47684);
            Value086 = GetLocalizedString(47752);
            Value087 = GetLocalizedString(47820);
            Value088 = GetLocalizedString(47888);
            Value089 = GetLocalizedString(47940);
            Value090 = GetLocalizedString(47992);
            Value091 = GetLocalizedString(48044);
            Value092 = GetLocalizedString(48072);
            Value093 = GetLocalizedString(48100);
            Value094 = GetLocalizedString(48128);
            Value095 = GetLocalizedString(48180);
            Value096 = GetLocalizedString(48208);
            Value097 = GetLocalizedString(28318);
            Value098 = GetLocalizedString(48260);
            Value099 = GetLocalizedString(48288);
            Value100 = GetLocalizedString(48404);
            Value101 = GetLocalizedString(48496);
            Value102 = GetLocalizedString(48564);
            Value103 = GetLocalizedString(48616);
            Value104 = GetLocalizedString(48732);
            Value105 = GetLocalizedString(48800);
            Value106 = GetLocalizedString(48932);
            Value107 = GetLocalizedString(49128);
            Value108 = GetLocalizedString(49260);
            Value109 = GetLocalizedString(49376);
            Value110 = GetLocalizedString(49444);
            Value111 = GetLocalizedString(49560);
            Value112 = GetLocalizedString(49652);
            Value113 = GetLocalizedString(49704);
            Value114 = GetLocalizedString(49860);
            Value115 = GetLocalizedString(49952);
            Value116 = GetLocalizedString(27590);
            Value117 = GetLocalizedString(50004);
            Value118 = GetLocalizedString(50136);
            Value119 = GetLocalizedString(50228);
            Value120 = GetLocalizedString(50344);
            Value121 = GetLocalizedString(50460);
            Value122 = GetLocalizedString(50576);
            Value123 = GetLocalizedString(50820);
            Value124 = GetLocalizedString(50936);
            Value125 = GetLocalizedString(50988);
            Value126 = GetLocalizedString(51184);
            Value127 = GetLocalizedString(51236);
            Value128 = GetLocalizedString(51480);
            // Value129 is the one field in this block given a literal empty string instead of a
            // lookup, so its value never depends on GetLocalizedString.
            Value129 = "";

            // Both helpers are new instances for each form, created before InitializeComponent so
            // the layout can use them. Through this code, two MainForm objects never share them.
            Value130 = new SheetMetalTools.SheetMetalHelper();
            Value131 = new AssemblyDependencies.DependencyScanner();
            // PageIndex and Value132 start at -1 rather than 0, which is what an int field holds
            // when nothing is assigned. Any check that treats 0 as a real first position will not
            // mistake these starting values for it.
            PageIndex = -1;
            Value132 = -1;

            // These texts are loaded in the middle of the state setup, not with the other blocks.
            // Their values are still in place before InitializeComponent runs.
            Value134 = GetLocalizedString(51636);
            // Both are set to true here, while a bool left unassigned starts as false. Removing
            // these lines would change the form's starting state before the layout is built.
            IsVisible = true;
            IsEnabled = true;
            Value135 = GetLocalizedString(19726);
            // Value136 also starts at -1, the same starting value as PageIndex and Value132.
            Value136 = -1;

            // The second block fills Value142 through Value256 in one unbroken run of lookups, in
            // field order, and follows the same one-key-per-field rule as the first block.
            Value142 = GetLocalizedString(51658);
            Value143 = GetLocalizedString(51726);
            Value144 = GetLocalizedString(51778);
            Value145 = GetLocalizedString(51830);
            Value146 = GetLocalizedString(51882);
            Value147 = GetLocalizedString(51934);
            Value148 = GetLocalizedString(51986);
            Value149 = GetLocalizedString(52038);
            Value150 = GetLocalizedString(52090);
            Value151 = GetLocalizedString(52142);
            Value152 = GetLocalizedString(52194);
            Value153 = GetLocalizedString(52246);
            Value154 = GetLocalizedString(52298);
            // Keys in this block mostly rise by 52, 68 or 92 between neighbours, for example
            // 52246, 52298, then 52390. The step is not fixed, so a new field's key cannot be
            // worked out from the line above it.
            Value155 = GetLocalizedString(52390);
            Value156 = GetLocalizedString(52482);
            Value157 = GetLocalizedString(52534);
            Value158 = GetLocalizedString(52602);
            Value159 = GetLocalizedString(52670);
            Value160 = GetLocalizedString(52722);
            Value161 = GetLocalizedString(52774);
            Value162 = GetLocalizedString(52842);
            Value163 = GetLocalizedString(52910);
            Value164 = GetLocalizedString(52978);
            Value165 = GetLocalizedString(53046);
            Value166 = GetLocalizedString(53114);
            Value167 = GetLocalizedString(53182);
            Value168 = GetLocalizedString(53250);
            Value169 = GetLocalizedString(53318);
            Value170 = GetLocalizedString(53386);
            Value171 = GetLocalizedString(53454);
            Value172 = GetLocalizedString(53522);
            Value173 = GetLocalizedString(53590);
            Value174 = GetLocalizedString(53658);
            Value175 = GetLocalizedString(53710);
            Value176 = GetLocalizedString(53762);
            Value177 = GetLocalizedString(53854);
            Value178 = GetLocalizedString(53922);
            Value179 = GetLocalizedString(53974);
            Value180 = GetLocalizedString(54026);
            Value181 = GetLocalizedString(54118);
            Value182 = GetLocalizedString(54186);
            Value183 = GetLocalizedString(54238);
            Value184 = GetLocalizedString(54290);
            Value185 = GetLocalizedString(54382);
            Value186 = GetLocalizedString(54474);
            Value187 = GetLocalizedString(54526);
            Value188 = GetLocalizedString(54618);
            Value189 = GetLocalizedString(54710);
            Value190 = GetLocalizedString(54778);
            Value191 = GetLocalizedString(54846);
            Value192 = GetLocalizedString(54962);
            Value193 = GetLocalizedString(55054);
            Value194 = GetLocalizedString(55106);
            Value195 = GetLocalizedString(55158);
            Value196 = GetLocalizedString(55210);
            Value197 = GetLocalizedString(55262);
            Value198 = GetLocalizedString(55314);
            Value199 = GetLocalizedString(55366);
            Value200 = GetLocalizedString(55418);
            Value201 = GetLocalizedString(55470);
            Value202 = GetLocalizedString(55498);
            Value203 = GetLocalizedString(55550);
            Value204 = GetLocalizedString(55602);
            Value205 = GetLocalizedString(55654);
            Value206 = GetLocalizedString(55706);
            Value207 = GetLocalizedString(55758);
            Value208 = GetLocalizedString(55810);
            Value209 = GetLocalizedString(55902);
            Value210 = GetLocalizedString(55954);
            Value211 = GetLocalizedString(56046);
            Value212 = GetLocalizedString(56114);
            Value213 = GetLocalizedString(56182);
            Value214 = GetLocalizedString(56234);
            Value215 = GetLocalizedString(56286);
            Value216 = GetLocalizedString(56354);
            Value217 = GetLocalizedString(56422);
            Value218 = GetLocalizedString(56490);
            Value219 = GetLocalizedString(56542);
            Value220 = GetLocalizedString(56594);
            Value221 = GetLocalizedString(56646);
            Value222 = GetLocalizedString(56674);
            Value223 = GetLocalizedString(56726);
            Value224 = GetLocalizedString(56818);
            Value225 = GetLocalizedString(56870);
            Value226 = GetLocalizedString(56938);
            Value227 = GetLocalizedString(57006);
            Value228 = GetLocalizedString(57074);
            Value229 = GetLocalizedString(57142);
            Value230 = GetLocalizedString(57210);
            Value231 = GetLocalizedString(57302);
            Value232 = GetLocalizedString(57418);
            Value233 = GetLocalizedString(57510);
            Value234 = GetLocalizedString(57626);
            Value235 = GetLocalizedString(57742);
            Value236 = GetLocalizedString(57834);
            Value237 = GetLocalizedString(57950);
            Value238 = GetLocalizedString(58066);
            Value239 = GetLocalizedString(58118);
            Value240 = GetLocalizedString(58170);
            Value241 = GetLocalizedString(58222);
            Value242 = GetLocalizedString(58274);
            Value243 = GetLocalizedString(58326);
            Value244 = GetLocalizedString(58378);
            Value245 = GetLocalizedString(58494);
            Value246 = GetLocalizedString(58586);
            Value247 = GetLocalizedString(58638);
            Value248 = GetLocalizedString(58690);
            Value249 = GetLocalizedString(58718);
            Value250 = GetLocalizedString(58770);
            Value251 = GetLocalizedString(58838);
            Value252 = GetLocalizedString(58906);
            Value253 = GetLocalizedString(58974);
            Value254 = GetLocalizedString(59026);
            Value255 = GetLocalizedString(59118);
            // Value256 is the last text set before the layout, and its key 26826 is again far
            // below the 59118 used on the line before it.
            Value256 = GetLocalizedString(26826);

            // Every text, helper and index above is already assigned by this point, so the layout
            // can read them without meeting an unset field.
            InitializeComponent();
            // The flag is cleared only after the layout is built, so any code that runs during
            // InitializeComponent still sees its earlier value. Moving this
            // line earlier changes what that code sees.
            global::Runtime.FeatureFlags.isEnabledA = false;
        }
    }
}
