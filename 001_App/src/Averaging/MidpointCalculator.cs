/*
 * Halves either the sum or the difference of two helical gears' pitch diameters. The choice
 * depends on a flag fixed at construction. The gears are stored as plain objects and cast back on
 * every read.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.VisualBasic;
using HelicalGearing;
using Excel = Microsoft.Office.Interop.Excel;
using Marshal = System.Runtime.InteropServices.Marshal;

namespace Averaging
{
    internal class MidpointCalculator
    {
        internal object FirstValue;

        internal object SecondValue;

        internal bool UseAverage;

        internal MidpointCalculator(HelicalGear c, HelicalGear d, bool e)
        {
            this.FirstValue = c;
            this.SecondValue = d;
            this.UseAverage = e;
        }

        internal double Average
        {
            get
            {
                if (this.UseAverage)
                {
                    return (ReadValue(this.FirstValue) + ReadValue(this.SecondValue)) / 2d;
                }

                // With pitch diameters 40 and 60 this gives (60 − 40) / 2 = 10, while the average
                // branch gives 50. Swapping the gears gives −10.
                return (ReadValue(this.SecondValue) - ReadValue(this.FirstValue)) / 2d;
            }
        }

        internal static double ReadValue(object c)
        {
            // Fields that were reassigned to a non-gear throw InvalidCastException here.
            return ((HelicalGear)c).PitchDiameter;
        }
    }
}
