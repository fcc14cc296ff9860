/*
 * Declares the state of the main Windows Forms window as fields of a partial class that derives
 * from Form. It holds 436 fields: 424 typed as object (421 named Value followed by a number, plus
 * rowMap, treeView and gridView), five bool flags, four int counters and three generic lists. None
 * of them has an initializer, so each starts at its type's default. That is null for every object
 * and List field, false for every bool and 0 for every int. All are private, but every partial
 * declaration of MainForm compiles into this one class and can read and write them directly.
 */
using Microsoft.CSharp;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using System.Xml.Schema;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace App.Forms2
{
    partial class MainForm : Form
    {
        /// <summary>
        /// Value001 through Value128 are typed as object, so a value-type assignment is boxed and
        /// reading it back needs an unboxing cast to the exact stored type. For example, after
        /// Value001 = 5 the cast (int)Value001 yields 5, while (long)Value001 throws
        /// InvalidCastException because the box holds an int, not a long. Reference-type values
        /// need a cast or a pattern match to their run-time type before any of their members can be
        /// called.
        /// </summary>
        private object Value001;
        private object Value002;
        private object Value003;
        private object Value004;
        private object Value005;
        private object Value006;
        private object Value007;
        private object Value008;
        private object Value009;
        private object Value010;
        private object Value011;
        private object Value012;
        private object Value013;
        private object Value014;
        private object Value015;
        private object Value016;
        private object Value017;
        private object Value018;
        private object Value019;
        private object Value020;
        private object Value021;
        private object Value022;
        private object Value023;
        private object Value024;
        private object Value025;
        private object Value026;
        private object Value027;
        private object Value028;
        private object Value029;
        private object Value030;
        private object Value031;
        private object Value032;
        private object Value033;
        private object Value034;
        private object Value035;
        private object Value036;
        private object Value037;
        private object Value038;
        private object Value039;
        private object Value040;
        private object Value041;
        private object Value042;
        private object Value043;
        private object Value044;
        private object Value045;
        private object Value046;
        private object Value047;
        private object Value048;
        private object Value049;
        private object Value050;
        private object Value051;
        private object Value052;
        private object Value053;
        private object Value054;
        private object Value055;
        private object Value056;
        private object Value057;
        private object Value058;
        private object Value059;
        private object Value060;
        private object Value061;
        private object Value062;
        private object Value063;
        private object Value064;
        private object Value065;
        private object Value066;
        private object Value067;
        private object Value068;
        private object Value069;
        private object Value070;
        private object Value071;
        private object Value072;
        private object Value073;
        private object Value074;
        private object Value075;
        private object Value076;
        private object Value077;
        private object Value078;
        private object Value079;
        private object Value080;
        private object Value081;
        private object Value082;
        private object Value083;
        private object Value084;
        private object Value085;
        private object Value086;
        private object Value087;
        private object Value088;
        private object Value089;
        private object Value090;
        private object Value091;
        private object Value092;
        private object Value093;
        private object Value094;
        private object Value095;
        private object Value096;
        private object Value097;
        private object Value098;
        private object Value099;
        private object Value100;
        private object Value101;
        private object Value102;
        private object Value103;
        private object Value104;
        private object Value105;
        private object Value106;
        private object Value107;
        private object Value108;
        private object Value109;
        private object Value110;
        private object Value111;
        private object Value112;
        private object Value113;
        private object Value114;
        private object Value115;
        private object Value116;
        private object Value117;
        private object Value118;
        private object Value119;
        private object Value120;
        private object Value121;
        private object Value122;
        private object Value123;
        private object Value124;
        private object Value125;
        private object Value126;
        private object Value127;
        private object Value128;
        /// <summary>
        /// IsLoaded is a non-nullable bool, so it starts false and has only two states, with no
        /// separate not-yet-known value.
        /// </summary>
        private bool IsLoaded;
        private object Value129;
        /// <summary>
        /// IsBusy starts false like the other flags, and nothing in these declarations links it to
        /// IsLoaded, so any combination of the two can occur.
        /// </summary>
        private bool IsBusy;
        private object Value130;
        private object Value131;
        /// <summary>
        /// rowMap is typed as object, so indexing or looking anything up in it first requires a
        /// cast to its actual run-time type. It stays null until something assigns it.
        /// </summary>
        private object rowMap;
        /// <summary>
        /// Items is null until a List instance is assigned, so calling Add or reading Count before
        /// that throws NullReferenceException. Once created, the list keeps insertion order and
        /// accepts duplicates and null entries.
        /// </summary>
        private List<Config.RecordParser> Items;
        private object Value133;
        /// <summary>
        /// PageIndex and IntValue1 start at 0. In C#'s default unchecked context int arithmetic
        /// wraps silently on overflow, so int.MaxValue + 1 becomes int.MinValue (-2147483648)
        /// rather than throwing.
        /// </summary>
        private int PageIndex;
        private int IntValue1;
        private object Value134;
        /// <summary>
        /// IsDirty, IsVisible and IsEnabled are three independent fields that all start false, so
        /// together they can take any of eight combinations. IsVisible and IsEnabled are plain
        /// fields, separate from the Visible and Enabled properties that Form inherits from
        /// Control, and assigning them runs no code and changes nothing on screen.
        /// </summary>
        private bool IsDirty;
        private bool IsVisible;
        private bool IsEnabled;
        private object Value135;
        private object Value136;
        private object Value137;
        /// <summary>
        /// RowCount starts at 0 and is a separate int, not a view of any list's Count. Nothing in
        /// these declarations keeps it in step with Items or TreeNodes.
        /// </summary>
        private int RowCount;
        /// <summary>
        /// TreeNodes is null until a list is assigned. Adding a System.Windows.Forms.TreeNode to
        /// this list does not place it in any TreeView's Nodes collection, so the list and any
        /// displayed tree must be updated separately.
        /// </summary>
        private List<TreeNode> TreeNodes;
        /// <summary>
        /// Groups holds ComponentReferences.ComponentReferenceCollector instances once a list is
        /// assigned, and until then it is null like the other two lists.
        /// </summary>
        private List<ComponentReferences.ComponentReferenceCollector> Groups;
        /// <summary>
        /// IntValue2 starts at 0 and follows the same unchecked wrap-around rule as the other int
        /// fields.
        /// </summary>
        private int IntValue2;
        /// <summary>
        /// Value138 through Value259 follow the same rules as the earlier object fields: null at
        /// start, boxed when given value types, and cast before use.
        /// </summary>
        private object Value138;
        private object Value139;
        private object Value140;
        private object Value141;
        private object Value142;
        private object Value143;
        private object Value144;
        private object Value145;
        private object Value146;
        private object Value147;
        private object Value148;
        private object Value149;
        private object Value150;
        private object Value151;
        private object Value152;
        private object Value153;
        private object Value154;
        private object Value155;
        private object Value156;
        private object Value157;
        private object Value158;
        private object Value159;
        private object Value160;
        private object Value161;
        private object Value162;
        private object Value163;
        private object Value164;
        private object Value165;
        private object Value166;
        private object Value167;
        private object Value168;
        private object Value169;
        private object Value170;
        private object Value171;
        private object Value172;
        private object Value173;
        private object Value174;
        private object Value175;
        private object Value176;
        private object Value177;
        private object Value178;
        private object Value179;
        private object Value180;
        private object Value181;
        private object Value182;
        private object Value183;
        private object Value184;
        private object Value185;
        private object Value186;
        private object Value187;
        private object Value188;
        private object Value189;
        private object Value190;
        private object Value191;
        private object Value192;
        private object Value193;
        private object Value194;
        private object Value195;
        private object Value196;
        private object Value197;
        private object Value198;
        private object Value199;
        private object Value200;
        private object Value201;
        private object Value202;
        private object Value203;
        private object Value204;
        private object Value205;
        private object Value206;
        private object Value207;
        private object Value208;
        private object Value209;
        private object Value210;
        private object Value211;
        private object Value212;
        private object Value213;
        private object Value214;
        private object Value215;
        private object Value216;
        private object Value217;
        private object Value218;
        private object Value219;
        private object Value220;
        private object Value221;
        private object Value222;
        private object Value223;
        private object Value224;
        private object Value225;
        private object Value226;
        private object Value227;
        private object Value228;
        private object Value229;
        private object Value230;
        private object Value231;
        private object Value232;
        private object Value233;
        private object Value234;
        private object Value235;
        private object Value236;
        private object Value237;
        private object Value238;
        private object Value239;
        private object Value240;
        private object Value241;
        private object Value242;
        private object Value243;
        private object Value244;
        private object Value245;
        private object Value246;
        private object Value247;
        private object Value248;
        private object Value249;
        private object Value250;
        private object Value251;
        private object Value252;
        private object Value253;
        private object Value254;
        private object Value255;
        private object Value256;
        private object Value257;
        private object Value258;
        private object Value259;
        /// <summary>
        /// treeView is declared as object, not as a TreeView control, so control members are
        /// reachable only after a cast. A cast with "as" to the wrong type yields null instead of
        /// throwing, and a direct cast to the wrong type throws InvalidCastException.
        /// </summary>
        private object treeView;
        private object Value261;
        private object Value262;
        private object Value263;
        private object Value264;
        private object Value265;
        private object Value266;
        /// <summary>
        /// gridView is also typed as object and is null until assigned, so its run-time type
        /// decides which cast succeeds before any of its members can be used.
        /// </summary>
        private object gridView;
        /// <summary>
        /// Value268 through Value424 repeat the object-field pattern, each holding null until the
        /// first assignment.
        /// </summary>
        private object Value268;
        private object Value269;
        private object Value270;
        private object Value271;
        private object Value272;
        private object Value273;
        private object Value274;
        private object Value275;
        private object Value276;
        private object Value277;
        private object Value278;
        private object Value279;
        private object Value280;
        private object Value281;
        private object Value282;
        private object Value283;
        private object Value284;
        private object Value285;
        private object Value286;
        private object Value287;
        private object Value288;
        private object Value289;
        private object Value290;
        private object Value291;
        private object Value292;
        private object Value293;
        private object Value294;
        private object Value295;
        private object Value296;
        private object Value297;
        private object Value298;
        private object Value299;
        private object Value300;
        private object Value301;
        private object Value302;
        private object Value303;
        private object Value304;
        private object Value305;
        private object Value306;
        private object Value307;
        private object Value308;
        private object Value309;
        private object Value310;
        private object Value311;
        private object Value312;
        private object Value313;
        private object Value314;
        private object Value315;
        private object Value316;
        private object Value317;
        private object Value318;
        private object Value319;
        private object Value320;
        private object Value321;
        private object Value322;
        private object Value323;
        private object Value324;
        private object Value325;
        private object Value326;
        private object Value327;
        private object Value328;
        private object Value329;
        private object Value330;
        private object Value331;
        private object Value332;
        private object Value333;
        private object Value334;
        private object Value335;
        private object Value336;
        private object Value337;
        private object Value338;
        private object Value339;
        private object Value340;
        private object Value341;
        private object Value342;
        private object Value343;
        private object Value344;
        private object Value345;
        private object Value346;
        private object Value347;
        private object Value348;
        private object Value349;
        private object Value350;
        private object Value351;
        private object Value352;
        private object Value353;
        private object Value354;
        private object Value355;
        private object Value356;
        private object Value357;
        private object Value358;
        private object Value359;
        private object Value360;
        private object Value361;
        private object Value362;
        private object Value363;
        private object Value364;
        private object Value365;
        private object Value366;
        private object Value367;
        private object Value368;
        private object Value369;
        private object Value370;
        private object Value371;
        private object Value372;
        private object Value373;
        private object Value374;
        private object Value375;
        private object Value376;
        private object Value377;
        private object Value378;
        private object Value379;
        private object Value380;
        private object Value381;
        private object Value382;
        private object Value383;
        private object Value384;
        private object Value385;
        private object Value386;
        private object Value387;
        private object Value388;
        private object Value389;
        private object Value390;
        private object Value391;
        private object Value392;
        private object Value393;
        private object Value394;
        private object Value395;
        private object Value396;
        private object Value397;
        private object Value398;
        private object Value399;
        private object Value400;
        private object Value401;
        private object Value402;
        private object Value403;
        private object Value404;
        private object Value405;
        private object Value406;
        private object Value407;
        private object Value408;
        private object Value409;
        private object Value410;
        private object Value411;
        private object Value412;
        private object Value413;
        private object Value414;
        private object Value415;
        private object Value416;
        private object Value417;
        private object Value418;
        private object Value419;
        private object Value420;
        private object Value421;
        private object Value422;
        private object Value423;
        /// <summary>
        /// Value424 is the last field declared, and together with the fields above it brings the
        /// class to 436 fields in total.
        /// </summary>
        private object Value424;
    }
}
