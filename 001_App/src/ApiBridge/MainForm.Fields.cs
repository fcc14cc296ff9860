/*
 * Holds the instance state of the MainForm Windows Forms window: a long run of object-typed slots,
 * boolean switches, a counter and an index, name lists, a DataTable, a list of ModelItem entries,
 * and controls such as check boxes, text boxes, menu items, a list box, a progress bar, a grid and
 * a background worker. The class is partial, so every method in the other parts of MainForm reads
 * and writes these same fields, and they act as state shared across the whole form. No field here
 * has an initializer, so each one starts at its type's default until other code assigns it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Management;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using Microsoft.VisualBasic;
using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;
using System.Net.NetworkInformation;
using ICSharpCode.SharpZipLib.Zip;
using ThoughtWorks.QRCode.Codec;
using ModelItems;


namespace ApiBridge
{
	internal partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every slot from here through Holder080 is typed object and starts null. Code that reads
		/// one must cast it to the type it expects, and a wrong cast throws InvalidCastException at
		/// run time rather than failing at compile time.
		/// </summary>
		private object Holder001;

		private object Holder002;

		private object Holder003;

		private object Holder004;

		private object Holder005;

		private object Holder006;

		private object Holder007;

		private object Holder008;

		private object Holder009;

		private object Holder010;

		private object Holder011;

		private object Holder012;

		private object Holder013;

		private object Holder014;

		private object Holder015;

		private object Holder016;

		private object Holder017;

		private object Holder018;

		private object Holder019;

		private object Holder020;

		private object Holder021;

		private object Holder022;

		private object Holder023;

		private object Holder024;

		private object Holder025;

		private object Holder026;

		private object Holder027;

		private object Holder028;

		private object Holder029;

		private object Holder030;

		private object Holder031;

		private object Holder032;

		private object Holder033;

		private object Holder034;

		private object Holder035;

		private object Holder036;

		private object Holder037;

		private object Holder038;

		private object Holder039;

		private object Holder040;

		private object Holder041;

		private object Holder042;

		private object Holder043;

		private object Holder044;

		private object Holder045;

		private object Holder046;

		private object Holder047;

		private object Holder048;

		private object Holder049;

		private object Holder050;

		private object Holder051;

		private object Holder052;

		private object Holder053;

		private object Holder054;

		private object Holder055;

		private object Holder056;

		private object Holder057;

		private object Holder058;

		private object Holder059;

		private object Holder060;

		private object Holder061;

		private object Holder062;

		private object Holder063;

		private object Holder064;

		private object Holder065;

		private object Holder066;

		private object Holder067;

		private object Holder068;

		private object Holder069;

		private object Holder070;

		private object Holder071;

		private object Holder072;

		private object Holder073;

		private object Holder074;

		private object Holder075;

		private object Holder076;

		private object Holder077;

		private object Holder078;

		private object Holder079;

		private object Holder080;

		/// <summary>
		/// A bool field starts false, so each switch declared in this class is off until some code
		/// sets it.
		/// </summary>
		private bool Flag001;

		private object Holder081;



		/// <summary>
		/// Starts at 0, as every int field does.
		/// </summary>
		private int Counter001;

		private bool Flag002;

		private bool Flag003;

		private bool Flag004;

		private object Holder082;

		private DrawingViewProvider viewProvider;

		/// <summary>
		/// Starts null. A DataTable must be created and given columns before rows can be added to
		/// it.
		/// </summary>
		private System.Data.DataTable Holder084;

		/// <summary>
		/// These lists start null, not empty. Calling Add or reading Count before a new
		/// List&lt;string&gt; is assigned throws NullReferenceException.
		/// </summary>
		private List<string> Names001;

		private List<string> Names002;

		private object Holder085;

		/// <summary>
		/// Typed object, like the holders, so a folder path or extension stored here has to be cast
		/// back to string before use.
		/// </summary>
		private object outputFolder;

		private object outputExtension;

		/// <summary>
		/// Starts at 0, which is also the first valid index of any zero-based collection. An index
		/// that was never set therefore looks the same as a real choice of the first item.
		/// </summary>
		private int ConfigIndex;

		private bool Flag005;

		private object Holder088;

		private bool Flag006;

		private bool Flag007;

		private bool CreateReport;

		private bool AutoScaleViews;

		private bool AddSectionLabels;

		private bool Flag011;

		private bool Flag012;

		private bool Flag013;

		private bool Flag014;

		private object drawingTemplate;

		private bool Flag015;

		/// <summary>
		/// Starts at 0.0. Dividing a double by it yields Infinity or NaN instead of throwing, so a
		/// ratio that was never set can spread silently through later arithmetic.
		/// </summary>
		private double Ratio001;

		private bool Flag016;

		private bool Flag017;

		private bool ExportDrawings;

		private bool Flag019;

		private bool Flag020;

		private bool Flag021;

		private object Holder090;

		/// <summary>
		/// Starts as DateTime.MinValue until assigned.
		/// </summary>
		private DateTime Date001;

		private object Holder091;

		private List<string> Names003;

		private List<string> Names004;

		/// <summary>
		/// Starts null, like the string lists, and needs a new List&lt;ModelItem&gt; assigned
		/// before entries can be added.
		/// </summary>
		private List<ModelItem> Entries001;

		private object Holder092;

		private object Holder093;

		private object Holder094;

		private object Holder095;

		private object Holder096;

		private object Holder097;

		private object Holder098;

		private object Holder099;

		private object Holder100;

		private object Holder101;

		private object Holder102;

		private object Holder103;

		private object Holder104;

		private object Holder105;

		private object Holder106;

		private object Holder107;

		private object Holder108;

		private object Holder109;

		private object Holder110;

		private object Holder111;

		private object Holder112;

		private object Holder113;

		private object Holder114;

		private object Holder115;

		private object Holder116;

		private object Holder117;

		private object Holder118;

		private object Holder119;

		private object Holder120;

		private object Holder121;

		private object Holder122;

		private object Holder123;

		private object Holder124;

		private object Holder125;

		private object Holder126;

		private object Holder127;

		private object Holder128;

		private object Holder129;

		private object Holder130;

		private object Holder131;

		private object Holder132;

		private object Holder133;

		private object Holder134;

		private object Holder135;

		private object Holder136;

		private object Holder137;

		private object Holder138;

		private object Holder139;

		private object Holder140;

		private object Holder141;

		private object Holder142;

		private object Holder143;

		private object Holder144;

		private object Holder145;

		private object Holder146;

		private object Holder147;

		private object Holder148;

		private object Holder149;

		private object Holder150;

		private object Holder151;

		private object Holder152;

		private object Holder153;

		private object Holder154;

		private object Holder155;

		private object Holder156;

		private object Holder157;

		private object Holder158;

		private object Holder159;

		private object Holder160;

		/// <summary>
		/// Standard designer container. Disposing the container disposes each component that was
		/// added to it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private object Holder162;

		private ListBox Holder163;

		/// <summary>
		/// DoWork runs on a thread-pool thread, so no control declared in this class may be touched
		/// directly from there. ProgressChanged and RunWorkerCompleted are raised through the
		/// synchronization context captured when RunWorkerAsync was called, which is the UI thread
		/// when it is started from the form. ReportProgress throws InvalidOperationException unless
		/// WorkerReportsProgress is true.
		/// </summary>
		private System.ComponentModel.BackgroundWorker Holder164;

		/// <summary>
		/// Setting Value outside Minimum to Maximum (0 to 100 by default) throws
		/// ArgumentOutOfRangeException. For example, item 7 of 20 must be scaled to 7 * 100 / 20 =
		/// 35, unless Maximum is set to the item count.
		/// </summary>
		private ProgressBar exportProgressBar;

		private DataGridView resultGrid;

		private Button Holder167;

		private object Holder168;

		private object Holder169;

		private CheckBox Holder170;

		private CheckBox Holder171;

		private CheckBox Holder172;

		private CheckBox Holder173;

		private object Holder174;

		/// <summary>
		/// Unlike the other fields this one is internal, so any type in the same assembly can read
		/// or replace it, not only MainForm.
		/// </summary>
		internal object Holder175;

		private ToolStripMenuItem Holder176;

		private ToolStripMenuItem Holder177;

		private ToolStripMenuItem Holder178;

		private ToolStripMenuItem Holder179;

		private object Holder180;

		private ToolStripMenuItem Holder181;

		private object Holder182;

		private object Holder183;

		private object Holder184;

		private object Holder185;

		private object Holder186;

		private object Holder187;

		private object Holder188;

		private object Holder189;

		private object Holder190;

		private object Holder191;

		private object Holder192;

		private object Holder193;

		private object Holder194;

		private object Holder195;

		private ToolStripMenuItem showLabelsItem;

		private ToolStripMenuItem hideLabelsItem;

		private Label statusLabel;

		private TextBox Holder199;

		private CheckBox Holder200;

		private CheckBox Holder201;

		private object Holder202;

		private object Holder203;

		private object Holder204;

		private object Holder205;

		private object Holder206;

		private object Holder207;

		private object Holder208;

		private object Holder209;

		private object Holder210;

		private object Holder211;

		private object Holder212;

		private object Holder213;

		private object Holder214;

		private object Holder215;

		private object Holder216;

		private object Holder217;

		private object Holder218;

		private object Holder219;

		private object Holder220;

		private object Holder221;

		private object Holder222;

		private object Holder223;

		private object Holder224;

		private object Holder225;

		private object Holder226;

		private object Holder227;

		private object Holder228;

		private object Holder229;

		private object Holder230;

		private object Holder231;

		private object Holder232;

		private object Holder233;

		private object Holder234;

		private object Holder235;

		private object Holder236;

		private object Holder237;

		private object Holder238;

		private object Holder239;

		private object Holder240;

		private object Holder241;

		private object Holder242;

		private object Holder243;

		private object Holder244;

		/// <summary>
		/// Checked reports only two states. If ThreeState is enabled, CheckState must be read to
		/// see Indeterminate.
		/// </summary>
		private CheckBox ConfirmControl;

		private TextBox layoutSummaryBox;

		private object Holder247;

		private object Holder248;

		private object Holder249;

		private TextBox Holder250;

		private object Holder251;

		/// <summary>
		/// A TextBox holds one string. With Multiline on, Lines splits that string into one entry
		/// per line, so a list written here must be joined with line breaks and split again to be
		/// read back.
		/// </summary>
		private TextBox FileListBox;

		/// <summary>
		/// The holders from here through Holder264 are object-typed and start null, just like the
		/// first block, and need the same casting when read.
		/// </summary>
		private object Holder253;

		private object Holder254;

		private object Holder255;

		private object Holder256;

		private object Holder257;

		private object Holder258;

		private object Holder259;

		private object Holder260;

		private object Holder261;

		private object Holder262;

		private object Holder263;

		private object Holder264;
	}
}
