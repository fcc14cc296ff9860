/*
 * Holds material, grade and size inputs for a rating step and derives ratio and efficiency values
 * from them. Kind is compared as a string.
 */
namespace Rating
{
    class RatingParameters
    {
        private object tag;
        internal object Kind;
        internal int Grade;
        internal double NominalSize;
        internal double Limit;
        internal double BaseValue;
        internal double Coefficient;
        internal double Reference;
        internal double Allowance;
        internal double Tolerance;
        internal double Margin;

        internal double ReducedReference
        {
            get
            {
                return this.Reference * 0.9;
            }
        }

        internal double ResolveRatio()
        {
            // Kind is cast to string, so a non-string value throws; null matches neither name and
            // falls through to 0.13.
            if (((string)this.Kind == "Steel Nitrided") || ((string)this.Kind == "Steel through hardened 240 BHN"))
            {
                return 0.06 * this.NominalSize;
            }
            else if (((string)this.Kind == "Steel Nitrided") || ((string)this.Kind == "Steel through hardened 240 BHN"))
            {
                return 0.06 * this.NominalSize;
            }
            return 0.13 * this.NominalSize;
        }

        internal double ResolveEfficiency()
        {
            // Grade 1 takes 0.93 or 0.95 of BaseValue and any other grade 0.91 or 0.93, with the
            // lower factor at NominalSize 12.7 or less.
            if (this.Grade == 1)
            {
                if (this.NominalSize <= 12.7)
                {
                    return 0.93 * this.BaseValue;
                }
                return 0.95 * this.BaseValue;
            }
            else if (this.NominalSize <= 12.7)
            {
                return 0.91 * this.BaseValue;
            }
            return 0.93 * this.BaseValue;
        }
    }
}
