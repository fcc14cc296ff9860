/*
 * Declares the state of a Windows Forms form: a long run of fields typed object, a handful of
 * typed controls (Panel, DataGridView, Label, TreeView, PictureBox, TextBox, ComboBox), lists of
 * picture boxes, labels and strings, two colors, two DataTables, and integer counters and boolean
 * flags. Because the class is partial, every part of it shares these fields. Its one method,
 * Dispose, passes cleanupResource to DisposeEnumerator when disposing is true and the field is
 * set, then hands the form and the flag to DisposeForm on every call.
 */
using App.ConfigEditor;

using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace App.ConfigEditor
{
	internal partial class MainForm: System.Windows.Forms.Form
	{
		/// <summary>
		/// Fields typed object hold whatever value is assigned to them, so code that needs a member
		/// of the stored value must cast it, and a cast to the wrong type throws
		/// InvalidCastException at run time.
		/// </summary>
		private object slot001;

		private object slot002;

		private object slot003;

		private object slot004;

		private object slot005;

		private object slot006;

		private object slot007;

		private object slot008;

		private object slot009;

		private object slot010;

		private object slot011;

		private object slot012;

		private object slot013;

		private object slot014;

		private object slot015;

		private object slot016;

		private object slot017;

		private object slot018;

		private object slot019;

		private object slot020;

		private object slot021;

		private object slot022;

		private object slot023;

		private object slot024;

		private object slot025;

		private object slot026;

		private object slot027;

		private object slot028;

		private object slot029;

		private object slot030;

		private object slot031;

		private object slot032;

		private object slot033;

		private object slot034;

		private object slot035;

		private object slot036;

		private object slot037;

		private object slot038;

		/// <summary>
		/// Dispose reads this field: it is passed to DisposeEnumerator only when disposing is true
		/// and the field is non-null, so leaving it null skips that step without error.
		/// </summary>
		private object cleanupResource;

		private object pendingWork;

		private object slot041;

		private object slot042;

		private object slot043;

		private object slot044;

		/// <summary>
		/// This field and the few typed ones after it carry concrete control types, so their
		/// members can be used without a cast; each is null until assigned.
		/// </summary>
		private Panel rootNodeCache;

		private DataGridView activeModel;

		private Label fileNodeCache;

		private TreeView configTree;

		private object slot049;

		private object slot050;

		private object slot051;

		private PictureBox directoryNodeCache;

		private object slot053;

		private object slot054;

		private object slot055;

		private object slot056;

		private TextBox dataSource;

		private object slot058;

		private object slot059;

		private object slot060;

		private object slot061;

		private object slot062;

		private object slot063;

		private object slot064;

		private object slot065;

		private object slot066;

		private object slot067;

		private object pendingSave;

		private object slot069;

		private object slot070;

		private object slot071;

		private object slot072;

		private object slot073;

		private object slot074;

		private object slot075;

		private object slot076;

		private object slot077;

		private object slot078;

		private object slot079;

		private object slot080;

		private object slot081;

		private object slot082;

		private object slot083;

		private object slot084;

		private object slot085;

		private object slot086;

		private object slot087;

		private object slot088;

		private object slot089;

		private object slot090;

		private object slot091;

		private object slot092;

		private object slot093;

		private object slot094;

		private object slot095;

		private object slot096;

		private object slot097;

		private object slot098;

		private object slot099;


		/// <summary>
		/// Typed as ComboBox, unlike the object fields around it, and null until assigned.
		/// </summary>
		private ComboBox comboHost;

		private object slot101;

		private object selectionBox;

		private object slot103;

		private object slot104;

		private object slot105;

		private object slot106;

		private object slot107;

		private object slot108;

		private object slot109;

		private object slot110;

		private object slot111;

		private object slot112;

		private object slot113;

		private object slot114;

		private object slot115;

		private object slot116;

		private object slot117;

		private object slot118;

		private object slot119;

		private object slot120;

		private object slot121;

		private object slot122;

		private object slot123;

		private object slot124;

		private object slot125;

		private object slot126;

		private object slot127;

		private object slot128;

		private object slot129;

		private object slot130;

		private object slot131;

		private object slot132;

		private object slot133;

		private object slot134;

		private object slot135;

		private object slot136;

		private object slot137;

		private object slot138;

		private object slot139;

		private object slot140;

		private object slot141;

		private object slot142;

		private object slot143;

		private object slot144;

		private object slot145;

		private object slot146;

		private object slot147;

		private object slot148;

		private object slot149;

		private object slot150;

		private object slot151;

		private object slot152;

		private object slot153;

		private object slot154;

		private object slot155;

		private object slot156;

		private object slot157;

		private object slot158;

		private object slot159;

		private object slot160;

		private object slot161;

		private object slot162;

		private object slot163;

		private object slot164;

		private object slot165;

		private object slot166;

		private object slot167;

		private object slot168;

		private object slot169;

		private object slot170;

		private object slot171;

		private object slot172;

		private object slot173;

		private object slot174;

		private object slot175;

		private object slot176;

		private object slot177;

		private object slot178;

		private object slot179;

		private object slot180;

		private object slot181;

		private object slot182;

		private object slot183;

		private object slot184;

		private object slot185;

		private object slot186;

		private object slot187;

		private object slot188;

		private object slot189;

		private object slot190;

		private object slot191;

		private object slot192;

		private object slot193;

		private object slot194;

		private object slot195;

		private object slot196;

		private object slot197;

		private object slot198;

		private object slot199;

		private object slot200;

		private object slot201;

		private object slot202;

		private object slot203;

		private object appSettings;

		private object currentSelection;

		private object slot206;


		/// <summary>
		/// As fields, the flags here start false and the int counters start at 0 until code assigns
		/// them.
		/// </summary>
		private bool isLoaded;

		private int columnsPerRow;

		private int counterB;

		private int counterC;

		private int counterD;

		private int counterE;

		/// <summary>
		/// With no initializer these lists are null, so calling Add or reading Count before a list
		/// is assigned throws NullReferenceException.
		/// </summary>
		private List<PictureBox> pictureBoxes;

		private List<Label> labels;

		/// <summary>
		/// Color is a struct, so an unassigned field equals Color.Empty, whose IsEmpty is true,
		/// rather than any named color.
		/// </summary>
		private Color accentColor;

		private Color baseColor;

		private bool isLocked;

		private object activeSheet;

		/// <summary>
		/// Both tables are null until assigned, so reading Rows or Columns first throws
		/// NullReferenceException.
		/// </summary>
		private System.Data.DataTable lookupContext;

		private System.Data.DataTable descriptionText;

		private object slot210;

		private bool hasPendingEdit;

		private int counterF;

		private object slot211;

		private object activeDialog;

		private object slot213;

		private object slot214;

		private object slot215;

		private object outputPath;

		private object slot217;

		private object propertyBag;

		private int counterG;

		/// <summary>
		/// Like the other lists, messageLog is null until assigned.
		/// </summary>
		private List<string> messageLog;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The && short-circuits, so cleanupResource is read only on the disposing path; when
			// disposing is false, as on a finalizer call in the standard dispose pattern, other
			// managed objects may already be finalized and are left alone.
			if (disposing && cleanupResource != null)
			{
				DisposeEnumerator(cleanupResource);
			}
			// Runs after the conditional step on both paths, so the form is handed to DisposeForm
			// whether or not cleanupResource was set and whether or not disposing was true.
			DisposeForm(this, disposing);
		}
	}
}
