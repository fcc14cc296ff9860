/*
 * Copies a model's material property values into top, bottom and minimum arrays, overwriting the
 * first three entries of each. SelectBounds hands back one of the first two arrays.
 */
using System.Drawing;
using ColorUtilities;
using SolidWorks.Interop.sldworks;

namespace MaterialBounds
{
	internal class MaterialBoundsApplier
	{
		internal int Index;

		internal int Revision;

		internal bool ShowEdges;

		internal bool ShowFaces;

		internal bool IsDirty;

		internal bool IsLocked;

		internal Color FirstColor;

		internal Color SecondColor;

		internal object TopBounds;

		internal object BottomBounds;

		internal object MinBounds;

		internal int Version;

		internal bool UseCache;

		internal bool Enabled;

		internal bool Loaded;

		internal void ApplyMaterialBounds(ModelDoc2 model)
		{
			object materialValues = model.MaterialPropertyValues;
			double[] values = (double[])materialValues;

			// Each array is a separate clone, so writing to one leaves the model's values and the
			// other arrays unchanged.
			TopBounds = (double[])values.Clone();
			BottomBounds = (double[])values.Clone();
			MinBounds = (double[])values.Clone();

			((double[])MinBounds)[0] = -1d;
			((double[])MinBounds)[1] = -1d;
			((double[])MinBounds)[2] = -1d;

			// Only the first three normalized entries are used; every later entry keeps the
			// model's value.
			double[] first = ColorNormalizer.NormalizeColor(FirstColor);
			((double[])TopBounds)[0] = first[0];
			((double[])TopBounds)[1] = first[1];
			((double[])TopBounds)[2] = first[2];

			double[] second = ColorNormalizer.NormalizeColor(SecondColor);
			((double[])BottomBounds)[0] = second[0];
			((double[])BottomBounds)[1] = second[1];
			((double[])BottomBounds)[2] = second[2];
		}

		internal double[] SelectBounds(bool top)
		{
			// This returns the stored array itself, not a copy, and it is null until
			// ApplyMaterialBounds has run.
			if (top)
			{
				return (double[])TopBounds;
			}
			return (double[])BottomBounds;
		}

		public MaterialBoundsApplier()
		{
			Index = 2;
			Revision = 1;
			IsDirty = true;
			// Both colours start as red, so unless they are changed the top and bottom arrays get
			// identical first entries.
			FirstColor = Color.Red;
			SecondColor = Color.Red;
			Version = 1;
			Loaded = true;
		}
	}
}
