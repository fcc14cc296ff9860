/*
 * Windows form whose helpers read comma-separated numbers from text and measure faces of a
 * SolidWorks part. One helper turns each usable line into three numbers in one flat array. The
 * other walks every face of each solid body and keeps the largest face area. The helpers share no
 * state, and only the face walk catches errors.
 */
namespace PathScanner
{
    using AppHost;
    using Diagnostics2;
    using SolidWorks.Interop.sldworks;
    using SolidWorks.Interop.swconst;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using TextResources;

    internal partial class FaceAreaForm : Form
    {
        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private IContainer components;

        private void button1_Click(object sender, EventArgs e)
        {
            // Passes the form that holds this button, with true, to
            // ControlStateOperations.SetFlag.
            ControlStateOperations.SetFlag(base.FindForm(), true);
        }

        private void FaceAreaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Returns the values as flat triples, so two usable lines give six numbers.
        /// </summary>
        private double[] getExportSizeNo(string txt)
        {
            List<string> list = ComponentValidator.ReadLines(txt, Encoding.ASCII, false);
            List<double> list2 = new List<double>();
            string token1 = (string)ResourceStrings.GetString(46598);
            string token2 = (string)ResourceStrings.GetString(6740);
            string token3 = (string)ResourceStrings.GetString(46606);
            string token4 = (string)ResourceStrings.GetString(28194);
            int num2 = 0;
            while (num2 < list.Count)
            {
                // An empty char array trims whitespace, so blank lines fail the length test below
                // and are skipped.
                string str = list[num2].TrimStart(new char[0]).TrimEnd(new char[0]);
                if (str.Length != 0)
                {
                    // The replacements run left to right, so each one sees the output of the ones
                    // before it.
                    str = str.Replace(token1, token2).Replace(token1, token2).Replace(token1, token2).Replace(token3, token4).Replace(token1, token4).Replace(token2, token4);
                    string[] strArray = str.Split(new char[] { ',' });
                    if (strArray.Length >= 3)
                    {
                        list2.Add(Convert.ToDouble(strArray[0]));
                        list2.Add(Convert.ToDouble(strArray[1]));
                        list2.Add(Convert.ToDouble(strArray[2]));
                    }
                }
                num2++;
            }
            return list2.ToArray();
        }

        /// <summary>
        /// Returns the largest single face area, not a sum or a volume.
        /// </summary>
        private double getModelVolume(ModelDoc2 swModel)
        {
            double num = 0.0;
            try
            {
                // If the document is not a part, this cast throws and the catch returns 0.
                PartDoc swModel1 = (PartDoc)swModel;
                object[] Bodies = (object[])swModel1.GetBodies2((int)swBodyType_e.swSolidBody, true);
                foreach (object body in Bodies)
                {
                    Body2 swBody = (Body2)body;
                    if (swBody == null)
                    {
                        continue;
                    }
                    swBody.GetFaceCount();
                    Face2 face = (Face2)swBody.GetFirstFace();
                    while (face != null)
                    {
                        // Keeps the maximum, so faces with areas 2, 5 and 3 give 5.
                        num = Math.Max(num, face.GetArea());
                        face = face.GetNextFace() as Face2;
                    }
                }
            }
            catch (Exception exception)
            {
                // After an error, the largest area found so far is returned.
                ErrorReporter.Report(exception.Message);
            }
            return num;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
