/*
 * Static helpers that each take a WinForms object typed as object, cast it to the control type the
 * member belongs to, and set one property, attach one event handler or make one layout call.
 * NoInlining keeps every helper a separate call. A wrong argument type throws InvalidCastException
 * at the cast rather than being ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ApiBridge
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// WinForms keeps Minimum &lt;= Value &lt;= Maximum, so setting a limit can move the other
		/// limit or clamp Value; set both limits before calling SetNumericValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericMaximum(object c, decimal d)
		{
			((NumericUpDown)c).Maximum = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericMinimum(object c, decimal d)
		{
			((NumericUpDown)c).Minimum = d;
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException if d lies outside the current Minimum..Maximum range,
		/// e.g. 150 with Maximum 100.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericValue(object c, decimal d)
		{
			((NumericUpDown)c).Value = d;
		}

		/// <summary>
		/// d must be an EventHandler; a null d passes the cast and subscribing it adds nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BindCheckedChanged(object c, object d)
		{
			((CheckBox)c).CheckedChanged += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextAlign(object c, ContentAlignment d)
		{
			((ButtonBase)c).TextAlign = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object c, Padding d)
		{
			((Control)c).Padding = d;
		}

		/// <summary>
		/// MouseClick needs a MouseEventHandler here, unlike BindCheckedChanged and BindLoad, which
		/// take an EventHandler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BindMouseClick(object c, object d)
		{
			((Control)c).MouseClick += (MouseEventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object c, SizeF d)
		{
			((ContainerControl)c).AutoScaleDimensions = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, AutoScaleMode d)
		{
			((ContainerControl)c).AutoScaleMode = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object c, Size d)
		{
			((Form)c).ClientSize = d;
		}

		/// <summary>
		/// Returns the live child collection, not a copy, as object; the caller must cast it back
		/// to add controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls2(object c)
		{
			return ((Control)c).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyPreview(object c, bool d)
		{
			((Form)c).KeyPreview = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMainMenuStrip(object c, object d)
		{
			((Form)c).MainMenuStrip = (MenuStrip)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object c, bool d)
		{
			((Form)c).ShowIcon = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object c, FormStartPosition d)
		{
			((Form)c).StartPosition = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object c, object d)
		{
			((Control)c).Tag = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BindFormClosing(object c, object d)
		{
			((Form)c).FormClosing += (FormClosingEventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BindLoad(object c, object d)
		{
			((Form)c).Load += (EventHandler)d;
		}

		/// <summary>
		/// Passing true runs any pending layout right away; false only lifts the suspension.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		/// <summary>
		/// Closes an initialization batch that must have been opened with BeginInit on the same
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitialize(object c)
		{
			((ISupportInitialize)c).EndInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutAgain(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		/// <summary>
		/// Runs Bootstrap2.StaticInitializer.Initialize with no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartApplication()
		{
			Bootstrap2.StaticInitializer.Initialize();
		}
	}
}
