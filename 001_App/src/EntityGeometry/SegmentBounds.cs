/*
 * Describes a line-like SolidWorks entity by its two end points and derives its midpoint and
 * axis-aligned extents from them, while a second class pairs an entity with a lower and an upper
 * bound. Both constructors store only the entity and zero or null the remaining fields. Callers
 * must therefore fill StartPoint and EndPoint before reading any coordinate, and nothing here
 * assigns LowerBound or UpperBound after construction.
 */
using System;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Policy;
using System.Security;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec.Data;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.ExceptionHandler;
using ThoughtWorks.QRCode.Codec.Util;
using Microsoft.Office.Interop.Excel;
using Microsoft.CSharp;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.Logging;
using Microsoft.VisualBasic.MyServices;
using Microsoft.VisualBasic.MyServices.Internal;
using System.ComponentModel.Design;
using System.Timers;
using System.Net.Mime;
using System.Security.Cryptography;
using iTextSharp.text.pdf;
using Xceed.Words.NET;
using Xceed.Document.NET;
using System.CodeDom.Compiler;
using Image = System.Drawing.Image;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Attribute = SolidWorks.Interop.sldworks.Attribute;

namespace EntityGeometry
{
	internal class SegmentBounds
	{
		/// <summary>
		/// Index and Offset start at zero in the constructor and are not changed anywhere in this
		/// class.
		/// </summary>
		internal int Index;
		internal object Entity;
		internal double Offset;
		/// <summary>
		/// Both points are held as object, and every accessor casts them to double[], reading
		/// element 0 as X and element 1 as Y; left at null, the cast yields null and the indexing
		/// throws NullReferenceException.
		/// </summary>
		internal object StartPoint;
		internal object EndPoint;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SegmentBounds(global::SolidWorks.Interop.sldworks.Entity entity)
		{
			Entity = entity;
			Index = 0;
			Offset = 0d;
			EndPoint = null;
			StartPoint = null;
		}

		internal double X
		{
			get { return MidpointX; }
		}
		//'중점 X 좌표
		internal double MidpointX
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Averages the two X values, e.g. start X 2.0 and end X 6.0 give (2.0 + 6.0) * 0.5
				// = 4.0.
				return (((double[])StartPoint)[0] + ((double[])EndPoint)[0]) * 0.5d;
			}
		}
		//'중점 Y 좌표
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double MidpointY()
		{
			return (((double[])StartPoint)[1] + ((double[])EndPoint)[1]) * 0.5;
		}

		//'Minimum X 좌표
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double MinX()
		{
			// Point order does not matter here: start X 5 and end X 1 give MinX 1 and MaxX 5, and
			// the Y accessors work the same way on element 1.
			return Minimum(((double[])StartPoint)[0], ((double[])EndPoint)[0]);
		}

		//'Maximum X 좌표
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double MaxX()
		{
			return Maximum(((double[])StartPoint)[0], ((double[])EndPoint)[0]);
		}

		//'Minimum Y 좌표
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double MinY()
		{
			return Minimum(((double[])StartPoint)[1], ((double[])EndPoint)[1]);
		}

		//'Maximum Y 좌표
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double MaxY()
		{
			return Maximum(((double[])StartPoint)[1], ((double[])EndPoint)[1]);
		}

		/// <summary>
		/// Thin wrappers over Math.Min and Math.Max, so a NaN in either argument makes the result
		/// NaN.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Minimum(double first, double second)
		{
			return global::System.Math.Min(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Maximum(double first, double second)
		{
			return global::System.Math.Max(first, second);
		}
	}
}

namespace SegmentTracking
{
	internal class SegmentTracker
	{
		internal object Entity;
		internal double LowerBound;
		internal double UpperBound;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SegmentTracker(global::SolidWorks.Interop.sldworks.Entity entity)
		{
			Entity = entity;
			// The chained assignment sets UpperBound to 0.0 and then gives LowerBound the same
			// value.
			LowerBound = (UpperBound = 0.0);
		}
	}
}
