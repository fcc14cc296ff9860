/*
 * Computes bounding boxes for SolidWorks parts, assemblies, models referenced by another document,
 * and single bodies, wrapping each raw box in a BoundingBox with a unit scale and rounding
 * precision. GetModelBox chooses the part or assembly path by document type, and for type 3
 * resolves the referenced document and calls itself again. The part and assembly paths replace
 * unit -1 with the converter's default unit, log any exception under one error code and return
 * null.
 */
namespace Geometry.BoundingBoxes
{
	internal partial class BoxBuilder
	{
		/// <summary>
		/// Returns null for a null model and for any type other than 1, 2 or 3. It also returns
		/// null when a type-3 model's referenced document is null, because the recursive call then
		/// hits this check.
		/// </summary>
		internal static DocumentAccessors.BoundingBox GetModelBox(object model, short unit, int precision)
		{
			if (model == null)
			{
				return null;
			}

			int documentType = GetDocumentType(model);
			if (documentType == 1)
			{
				return GetPartBox(model, unit, precision);
			}

			if (documentType == 2)
			{
				return GetAssemblyBox(model, unit, precision);
			}

			if (documentType != 3)
			{
				return null;
			}

			string referencedPath = "";
			SolidWorks.Interop.sldworks.ModelDoc2 referencedModel = DocumentAutomation.SolidWorksDocumentUtils.GetReferencedDocument(model, null, ref referencedPath);
			return GetModelBox(referencedModel, unit, precision);
		}

		internal static DocumentAccessors.BoundingBox GetPartBox(object model, short unit, int precision)
		{
			if (model == null)
			{
				return null;
			}

			if (unit == -1)
			{
				unit = Conversion.UnitConverter.DefaultUnit;
			}

			try
			{
				double scale = 1d;
				bool resolvedOnly = true;
				SolidWorks.Interop.sldworks.PartDoc part = (SolidWorks.Interop.sldworks.PartDoc)model;
				// Units 0 and 1 keep a scale of 1 and only choose the flag passed to GetPartBox.
				// Any other unit, including the default used in place of -1, takes the converter's
				// factor.
				if (unit == 0)
				{
					resolvedOnly = true;
				}
				else if (unit == 1)
				{
					resolvedOnly = false;
				}
				else
				{
					scale = ReadBoxValue(model, unit);
				}

				object box = part.GetPartBox(resolvedOnly);
				return new DocumentAccessors.BoundingBox(box, scale, precision);
			}
			catch (System.Exception ex)
			{
				LogError(11322, GetExceptionMessage(ex));
				return null;
			}
		}

		internal static DocumentAccessors.BoundingBox GetAssemblyBox(object model, short unit, int precision)
		{
			if (model == null)
			{
				return null;
			}

			if (unit == -1)
			{
				unit = Conversion.UnitConverter.DefaultUnit;
			}

			try
			{
				double scale = 1d;
				SolidWorks.Interop.sldworks.AssemblyDoc assembly = (SolidWorks.Interop.sldworks.AssemblyDoc)model;
				// Units 0 and 4 keep a scale of 1, and every other unit takes the converter's
				// factor.
				if (unit != 0 && unit != 4)
				{
					scale = ReadBoxValue(model, unit);
				}

				object outerBox = assembly.GetBox(0);
				DocumentAccessors.BoundingBox result = new DocumentAccessors.BoundingBox(outerBox, scale, precision);
				object tightBox = assembly.GetBox(2);
				DocumentAccessors.BoundingBox tight = new DocumentAccessors.BoundingBox(tightBox, scale, precision);
				// The second box is used only when all its sizes are positive. Each axis then
				// keeps the smaller size, so 100×50×20 and 90×60×20 give 90×50×20, and
				// SortDimensions then reorders the result.
				if (tight.SizeX > 0d && tight.SizeY > 0d && tight.SizeZ > 0d)
				{
					result.SizeX = TakeMinimum(result.SizeX, tight.SizeX);
					result.SizeY = TakeMinimum(result.SizeY, tight.SizeY);
					result.SizeZ = TakeMinimum(result.SizeZ, tight.SizeZ);
					ResetBox(result);
				}

				return result;
			}
			catch (System.Exception ex)
			{
				LogError(11322, GetExceptionMessage(ex));
				return null;
			}
		}

		internal static DocumentAccessors.BoundingBox GetBodyBox(object model, object body, short unit, int precision)
		{
			if (body == null)
			{
				return null;
			}

			// Unlike the part and assembly paths, this path passes unit -1 through as given and
			// does not catch exceptions.
			double scale = ReadBoxValue(model, unit);
			object box = ((SolidWorks.Interop.sldworks.IBody2)body).GetBodyBox();
			if (box == null)
			{
				return null;
			}

			return new DocumentAccessors.BoundingBox(box, scale, precision);
		}

		public BoxBuilder()
		{
			InitializeServices();
		}

		/// <summary>
		/// Runs once before any member is first used, so EnsureInitialized has already run before
		/// the first box is built.
		/// </summary>
		static BoxBuilder()
		{
			InitializeStatics();
		}

		internal static int GetDocumentType(object model)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetType();
		}

		internal static double ReadBoxValue(object model, short unit)
		{
			return Conversion.UnitConverter.GetUnitFactor(model, unit);
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((System.Exception)exception).Message;
		}

		internal static void LogError(int code, object message)
		{
			DiagnosticsLogging.DiagnosticLogger.Log(code, message);
		}

		internal static double TakeMinimum(double first, double second)
		{
			return System.Math.Min(first, second);
		}

		internal static void ResetBox(object box)
		{
			((DocumentAccessors.BoundingBox)box).SortDimensions();
		}

		internal static void InitializeServices()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		internal static void InitializeStatics()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
