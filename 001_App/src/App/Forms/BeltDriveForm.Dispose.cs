/*
 * Releases the form's resources on disposal by disposing the object held in ComponentHost before
 * the base Form cleanup runs; the fields hold the form's controls, menu items and three integer
 * counters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Forms
{
	internal partial class BeltDriveForm : Form
	{
		/// <summary>
		/// NoInlining keeps this override in its own stack frame, so it shows up separately in
		/// stack traces.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The host is released only on an explicit dispose (disposing true), and the null
			// check covers a host that was never assigned.
			if (disposing && this.ComponentHost != null)
			{
				((IDisposable)this.ComponentHost).Dispose();
			}
			// Base disposal runs for both values of disposing, always after the host has been
			// handled.
			base.Dispose(disposing);
		}

		private object ComponentHost;

		private ComboBox ComponentSlot01;

		private Label ComponentSlot02;

		private Label ComponentSlot03;

		private Label ComponentSlot04;

		private ComboBox ComponentSlot05;

		private ComboBox ComponentSlot06;

		private object ComponentSlot07;

		private object ComponentSlot08;

		private Button ComponentSlot09;

		private Label ComponentSlot10;

		private ComboBox ComponentSlot11;

		private Label ComponentSlot12;

		private ComboBox ComponentSlot13;

		private TextBox ComponentSlot14;

		private ComboBox ComponentSlot15;

		private Label ComponentSlot16;

		private Panel ComponentSlot17;

		private MenuStrip ComponentSlot18;

		private ToolStripMenuItem ComponentSlot19;

		private ToolStripMenuItem ComponentSlot20;

		private ToolStripMenuItem ComponentSlot21;

		/// <summary>
		/// Unlike the private slots, this panel is internal, so other types in the assembly can
		/// reach it.
		/// </summary>
		internal Panel SharedComponent;

		private Button ComponentSlot23;

		private object ComponentSlot24;

		private object ComponentSlot25;

		private TextBox ComponentSlot26;

		private ComboBox ComponentSlot27;

		private LinkLabel ComponentSlot28;

		private object ComponentSlot29;

		private object ComponentSlot30;

		private object ComponentSlot31;

		private object ComponentSlot32;

		private object ComponentSlot33;

		private object ComponentSlot34;

		private object ComponentSlot35;

		private int CounterA;

		private int CounterB;

		private int CounterC;
	}
}
