/*
 * Declares one part of a Windows Forms form class: a long block of instance fields plus an
 * override of Dispose(bool). Almost every field is typed as object, a few hold an int or bool, and
 * one holds an IContainer. Dispose is the only method in this part. It releases that container and
 * then hands control to the Form base class, so the container is released before the form's own
 * teardown runs.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DrawingLayout
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Each field is declared as object and starts out null, because class fields are
        /// zero-initialized. Code reading one must cast it to a concrete type first. A cast to the
        /// wrong type fails only at run time, with an InvalidCastException, not at compile time.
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
        /// <summary>
        /// This is the one field that Dispose reads. It is typed as IContainer rather than object,
        /// so Dispose can call Dispose on it directly with no cast. It stays null until something
        /// assigns it, which is why Dispose checks it before use.
        /// </summary>
        private IContainer components;
        private object Value084;
        /// <summary>
        /// Unlike the fields around it, this one is internal rather than private. Other types in
        /// the same assembly can read or replace it directly, so its value can change without going
        /// through this class.
        /// </summary>
        internal object Value085;
        /// <summary>
        /// These descriptively named fields are still declared as object, like their numbered
        /// neighbours. The type system gives no hint of what they hold; only a cast at the point of
        /// use does.
        /// </summary>
        private object TitleLabel;
        private object Value087;
        private object SummaryLabel;
        private object PathTextBox;
        private object BrowseButton;
        private object ExportButton;
        private object CancelButton;
        private object OutputFolderBox;
        private object OptionsPanel;
        private object FooterLabel;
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
        private object ModelNameBox;
        private object ProgressBar;
        private object Value108;
        private object StatusLabel;
        private object Value110;
        private object ThumbnailPicture;
        private object Value112;
        private object QualityTrackBar;
        private object Value114;
        private object PreviewPicture;
        private object DescriptionBox;
        private object AuthorBox;
        private object Value118;
        private object Value119;
        private object LicenseLink;
        private object HelpLink;
        private object LogoBox;
        private object Value123;
        private object Value124;
        private object ForumLink;
        private object SupportLink;
        private object DocsLink;
        private object Value128;
        private object Value129;
        private object NotesBox;
        private object Value131;
        private object Value132;
        private object Value133;
        private object Value134;
        private object ToolbarPanel;
        private object SizeBox;
        private object Value137;
        private object HeightBox;
        private object DepthBox;
        private object RotationBox;
        private object ScaleBox;
        private object Value142;
        private object Value143;
        private object Value144;
        private object Value145;
        private object Value146;
        private object ColorButton;
        private object BorderPanel;
        private object ResetButton;
        private object ApplyButton;
        private object RefreshButton;
        private object SaveButton;
        private object Value153;
        private object OpenButton;
        private object CloseButton;
        private object HelpButton;
        private object SettingsBox;
        private object UnitsBox;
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
        private object LayerBox;
        private object Value171;
        private object PageBox;
        private object Value173;
        private object MarginBox;
        private object Value175;
        private object Value176;
        private object Value177;
        private object Value178;
        private object FooterBox;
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
        /// <summary>
        /// ActiveStep begins at 0 and Flag01 begins at false until some code assigns them. Any
        /// logic that reads them before assignment sees those defaults.
        /// </summary>
        private int ActiveStep;
        private bool Flag01;
        private object SavedControls;
        private int Counter02;
        private object ParamsSource;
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
        private object Value260;
        private object Value261;
        /// <summary>
        /// Every flag in this run begins as false, since bool fields default to false.
        /// </summary>
        private bool Flag02;
        private bool Flag03;
        private bool Flag04;
        private bool Flag05;
        private bool Flag06;
        private bool Flag07;
        private bool Flag08;
        private bool Flag09;
        private bool Flag10;
        private bool Flag11;
        private bool Flag12;
        private object Value262;
        private object Value263;
        private object Value264;
        private object Value265;
        /// <summary>
        /// Every counter in this run begins at 0, since int fields default to 0. Arithmetic on an
        /// int wraps silently on overflow unless it runs in a checked context.
        /// </summary>
        private int Counter03;
        private int Counter04;
        private int Counter05;
        private int Counter06;
        private int Counter07;
        private int Counter08;
        private int Counter09;
        private int Counter10;
        private int Counter11;
        private int Counter12;
        private int Counter13;
        private object Value266;
        private object Resolver;
        private object Value268;
        private object Value269;
        private object Value270;
        private object ContextHandle;
        private object ResolvedDirectory;
        private object ResolvedPath;
        private object OutputPath;
        private object CurrentModel;
        private object Value276;

        /// <summary>
        /// Follows the standard Dispose(bool) pattern. The parameter is true when the call comes
        /// from the public Dispose method, and false when it comes from the finalizer. Managed
        /// objects such as the component container are only touched in the true case, because
        /// during finalization they may already have been finalized themselves.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions must hold. The disposing flag keeps the container from being used on
            // the finalizer path. The null test covers a form whose container was never created,
            // where calling Dispose would throw a NullReferenceException.
            if (disposing && (components != null))
            {
                // Disposing a System.ComponentModel.Container disposes every component that was
                // added to it. Anything registered there is released here, together with the
                // container.
                components.Dispose();
            }
            // This runs on both paths and after the container is released. That way the Form and
            // Control base classes always get to free the window handle and dispose their child
            // controls. Leaving it out would skip the base cleanup entirely.
            base.Dispose(disposing);
        }
    }
}
