/*
 * Builds a Windows Forms window that reads comma-separated coordinate files and reports the
 * largest face area of a solid part. The constructor loads its text from the resource lookup, sets
 * up the window and data, then disables the action control if the check fails. ReadCoordinates
 * turns each usable line of a text file into three doubles in one flat array. GetLargestFaceArea
 * walks every face of the part's solid bodies and keeps the maximum area. Failures during the face
 * walk are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksFaceReport
{
    partial class MainForm : Form
    {
        /// <summary>
        /// Text fetched by numeric id once, when the form is built; the ids are kept as written.
        /// </summary>
        object resourceText1;
        object resourceText2;
        object resourceText3;
        object resourceText4;
        object resourceText5;
        object resourceText6;
        object resourceText7;
        object statusText;
        bool stateFlag;
        object resourceText8;
        object resourceText9;
        object resourceText10;
        object resourceText11;
        object resourceText12;
        object resourceText13;
        object components;
        object actionControl;
        object control1;
        object control2;
        object control3;
        object control4;
        internal MainForm()
        {
            resourceText1 = GetResourceString(172540);
            resourceText2 = GetResourceString(172592);
            resourceText3 = GetResourceString(172812);
            resourceText4 = GetResourceString(172992);
            resourceText5 = GetResourceString(173188);
            resourceText6 = GetResourceString(173240);
            resourceText7 = GetResourceString(173588);
            statusText = "";
            resourceText8 = GetResourceString(173872);
            resourceText9 = GetResourceString(173964);
            resourceText10 = GetResourceString(174160);
            resourceText11 = GetResourceString(174404);
            resourceText12 = GetResourceString(174648);
            resourceText13 = GetResourceString(15400);
            // Setup must finish before the check below, because SetControlEnabled casts
            // actionControl to Control and sets Enabled on it, which fails if the field is still
            // null.
            InitializeForm(this);
            InitializeData();
            if (!CheckLicense())
            {
                SetControlEnabled(actionControl, false);
            }
        }
        void CloseButton_Click(object sender, EventArgs e)
        {
            // FindForm starts its search at the control it is called on, so for this form it
            // returns the form itself.
            ApplyFormState(GetParentForm(this), true);
        }

        /// <summary>
        /// Leaves e.Cancel unchanged, so closing is never blocked.
        /// </summary>
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        double[] ReadCoordinates(string path)
        {
            List<string> list = ValueComparison.TextFileHelper.ReadLines(path, GetAsciiEncoding(), false);
            List<double> doubleList = new List<double>();
            for (int index = 0; index < list.Count; ++index)
            {
                // An empty char array makes TrimStart and TrimEnd strip whitespace, so lines
                // holding only spaces become "" and are skipped.
                string input = list[index].TrimStart(new char[0]).TrimEnd(new char[0]);

                if (input == "")
                {
                    continue;
                }

                // The replacements run in this order and each one works on the output of the one
                // before it, so reordering them can change the result.
                input = input
                    .Replace((string)GetResourceString(146966), (string)GetResourceString(50))
                    .Replace((string)GetResourceString(146966), (string)GetResourceString(50))
                    .Replace((string)GetResourceString(146966), (string)GetResourceString(50))
                    .Replace((string)GetResourceString(4182), (string)GetResourceString(4176))
                    .Replace((string)GetResourceString(146966), (string)GetResourceString(4176))
                    .Replace((string)GetResourceString(50), (string)GetResourceString(4176));

                string[] strArray = input.Split(new char[1]
                {
                    ','
                });
                // Lines with fewer than three fields are dropped, and any fields after the third
                // are ignored. For example, "1.5,2,3.25,9" adds 1.5, 2 and 3.25.
                if (strArray.Length < 3)
                {
                    continue;
                }

                // Invariant culture keeps '.' as the decimal point whatever the system locale; a
                // field that is not a number throws, and nothing in this method catches it.
                doubleList.Add(Convert.ToDouble(strArray[0], System.Globalization.CultureInfo.InvariantCulture));
                doubleList.Add(Convert.ToDouble(strArray[1], System.Globalization.CultureInfo.InvariantCulture));
                doubleList.Add(Convert.ToDouble(strArray[2], System.Globalization.CultureInfo.InvariantCulture));
            }
            return doubleList.ToArray();
        }
        /// <summary>
        /// Returns 0.0 when the model has no faces or an error occurs. Faces of 2.0, 5.5 and 3.0
        /// give 5.5.
        /// </summary>
        double GetLargestFaceArea(ModelDoc2 model)
        {
            double largestArea = 0.0;
            try
            {
                // If the model is not a part, this cast throws; the catch logs it and returns 0.0.
                PartDoc partDoc = (PartDoc)model;
                foreach (object item in (object[])partDoc.GetBodies2((int)swBodyType_e.swSolidBody, true))
                {
                    Body2 body2 = (Body2)item;
                    if (body2 != null)
                    {
                        CountBodyFaces(body2);
                        // Faces form a linked chain from GetFirstFace, and the walk ends when
                        // GetNextFace yields null.
                        for (Face2 firstFace = (Face2)body2.GetFirstFace(); firstFace != null; firstFace = firstFace.GetNextFace() as Face2)
                        {
                            largestArea = Math.Max(largestArea, firstFace.GetArea());
                        }
                    }
                }
            }
            catch (System.Exception excep)
            {
                LogError(GetExceptionMessage(excep));
            }
            return largestArea;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Components are released only on an explicit dispose; base.Dispose runs in both
                // cases.
                if (this.components != null)
                {
                    DisposeObject(this.components);
                }
            }
            base.Dispose(disposing);
        }
    }
}
