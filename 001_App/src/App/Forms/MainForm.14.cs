using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Forms
{
	internal partial class BeltDriveForm : Form
	{
		/// <summary>
		/// Kept out of inlining so this override stays a separate frame; the attribute changes
		/// nothing about what the method does.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Only an explicit Dispose call releases the held components; when reached from the
			// finalizer, other managed objects may already be finalized and must not be touched.
			if (disposing && this.ComponentHost != null)
			{
				((IDisposable)this.ComponentHost).Dispose();
			}
			// Runs last and on both paths, so the window's own handle is released after its
			// components.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Must hold an IDisposable, since Dispose casts it without checking.
		/// </summary>
		private object ComponentHost;

		private object ComponentSlot01;

		private object ComponentSlot02;

		private object ComponentSlot03;

		private object ComponentSlot04;

		private object ComponentSlot05;

		private object ComponentSlot06;

		private object ComponentSlot07;

		private object ComponentSlot08;

		private object ComponentSlot09;

		private object ComponentSlot10;

		private object ComponentSlot11;

		private object ComponentSlot12;

		private object ComponentSlot13;

		private object ComponentSlot14;

		private object ComponentSlot15;

		private object ComponentSlot16;

		private object ComponentSlot17;

		private object ComponentSlot18;

		private object ComponentSlot19;

		private object ComponentSlot20;

		private object ComponentSlot21;

		internal object SharedComponent;

		private object ComponentSlot23;

		private object ComponentSlot24;

		private object ComponentSlot25;

		private object ComponentSlot26;

		private object ComponentSlot27;

		private object ComponentSlot28;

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
