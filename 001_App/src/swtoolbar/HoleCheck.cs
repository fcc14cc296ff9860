/*
 * Collects features of one looked-up type from the active SolidWorks assembly, places cylinder
 * parts at their ends, and reports which of those parts interfere with the rest of the assembly.
 * The check button drives the whole process. It caches the active assembly and its API helpers in
 * fields, walks the top-level features and then each component's features to fill the cylinders
 * list, and hands that list to CheckInterference. CheckInterference maps each feature's end points
 * into assembly space, inserts one or two cylinder components per feature through InsertCylinder,
 * and runs the interference tool over all components. The remove button deletes every component
 * whose file path matches the cylinder model path.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;

namespace swtoolbar
{
    public class HoleCheck : Form
    {
        /// <summary>
        /// Every user-visible text is fetched from the resource string table by id when the form is
        /// constructed, so these values stay fixed for the form's lifetime.
        /// </summary>
        readonly string formTitle = LookupString(214900);
        readonly string removeButtonText = LookupString(214952);
        readonly string checkButtonText = LookupString(215004);
        readonly string missingModelMessage = LookupString(105696);
        readonly string diameterParameterName = LookupString(215056);
        readonly string noInterferenceMessage = LookupString(215108);
        readonly string interferencePrefix = LookupString(215224);
        readonly string holeCountLabel = LookupString(215292);
        readonly string checkFinishedMessage = LookupString(131996);
        readonly string modelPathLabel = LookupString(215384);
        readonly string assmSelection = LookupString(215452);
        readonly string removedSuffix = LookupString(215608);
        readonly string removedPrefix = LookupString(215676);
        readonly string nothingSelected = LookupString(215728);

        private System.ComponentModel.IContainer components;
        private Button checkButton;
        private Button removeButton;

        /// <summary>
        /// API objects for the document being checked: checkButton_Click sets them and the other
        /// methods read them, so TransformPoint and the traversal helpers depend on an earlier
        /// check click.
        /// </summary>
        ModelDoc2 swModel;
        ModelDocExtension swMdlExt;
        SelectionMgr swSelMgr;
        MathUtility swMathUtility;

        AssemblyDoc swAssm;
        Component2 swComp;
        Configuration swConfig;
        /// <summary>
        /// Filled by the traversal methods during one check. It is replaced with a new list on each
        /// check click, and the traversal methods add to it without creating it.
        /// </summary>
        List<ComponentFeaturePair> cylinders;
        /// <summary>
        /// Each cylinder component inserted by InsertCylinder is added here and kept across checks;
        /// CheckInterference matches interfering components against it.
        /// </summary>
        List<Component2> cylinderComponents;

        public HoleCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer container first, then lets the base form dispose its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkButton = new Button();
            this.removeButton = new Button();
            this.SuspendLayout();
            // 
            // checkButton
            // 
            this.checkButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.checkButton.FlatStyle = FlatStyle.Flat;
            this.checkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkButton.Location = new System.Drawing.Point(85, 74);
            this.checkButton.Name = LookupString(49000);
            this.checkButton.Size = new System.Drawing.Size(100, 26);
            this.checkButton.TabIndex = 2;
            this.checkButton.Text = checkButtonText;
            this.checkButton.UseVisualStyleBackColor = false;
            this.checkButton.Click += new EventHandler(this.checkButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.removeButton.FlatStyle = FlatStyle.Flat;
            this.removeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.removeButton.Location = new System.Drawing.Point(204, 74);
            this.removeButton.Name = LookupString(214860);
            this.removeButton.Size = new System.Drawing.Size(100, 26);
            this.removeButton.TabIndex = 3;
            this.removeButton.Text = removeButtonText;
            this.removeButton.UseVisualStyleBackColor = false;
            this.removeButton.Click += new EventHandler(this.removeButton_Click);
            // 
            // HoleCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 186);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.checkButton);
            this.Name = LookupString(214878);
            this.Text = formTitle;
            this.Load += new EventHandler(this.HoleCheck_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Depth-first walk of the component tree: each child's features are scanned at the child's
        /// depth, then its own children at depth + 1. The root passed in gets no feature scan here.
        /// Recursion continues at any depth, but TraverseFeatures does nothing above level 3, so
        /// components below the third level add nothing to cylinders.
        /// </summary>
        public void TraverseComponent(Component2 swComp, int nLevel)
        {
            Object[] vChildComp;
            vChildComp = (Object[])swComp.GetChildren();

            Component2 swChildComp;
            int i2;
            for (i2 = 0; i2 < vChildComp.Length; i2++)
            {
                swChildComp = (Component2)vChildComp[i2];
                TraverseComponentFeatures(swChildComp, nLevel);
                TraverseComponent(swChildComp, nLevel + 1);
            }
        }

        /// <summary>
        /// Starts the feature scan of one component at its first feature, passing the component
        /// along so that found features are paired with it.
        /// </summary>
        public void TraverseComponentFeatures(Component2 swComp, int nLevel)
        {

            Feature swFeat = (Feature)swComp.FirstFeature();

            TraverseFeatures(swComp, swFeat, nLevel);

        }

        /// <summary>
        /// Walks a sibling chain through GetNextFeature. Skipped types are neither recorded nor
        /// opened, but the walk continues with their next sibling. Features whose type equals the
        /// string looked up by 215860 are recorded together with c, which is null for the
        /// assembly's own features. The sub-features of each non-skipped feature are scanned one
        /// level deeper. The return value is always 0.
        /// </summary>
        private int TraverseFeatures(Component2 c, Feature d, int e)
        {
            // Level cap: a call at level 4 or more records nothing, so, for example, a component
            // at depth 4 has all of its features ignored.
            if (e > 3)
            {
                return 0;
            }

            while (d != null)
            {
                var sFeatType = d.GetTypeName2();

                if (!IsSkippedFeatureType(sFeatType))
                {
                    if (sFeatType == LookupString(215860))
                    {
                        var cylinder = new ComponentFeaturePair(c, d);
                        cylinders.Add(cylinder);
                    }

                    var sLevel = (Feature)d.GetFirstSubFeature();

                    if (sLevel != null)
                    {
                        TraverseSubFeatures(c, sLevel, e + 1);
                    }
                }

                d = (Feature)d.GetNextFeature();
            }

            return 0;
        }

        /// <summary>
        /// Matches features the same way as TraverseFeatures, but moves along GetNextSubFeature. It
        /// descends only while e is at most 2, and the guard stops anything over 3. A chain started
        /// from level 1 therefore reaches sub-features at levels 2 and 3 only.
        /// </summary>
        private void TraverseSubFeatures(Component2 c, Feature d, int e)
        {
            if (e > 3)
            {
                return;
            }

            while (d != null)
            {
                var sFeatType = d.GetTypeName2();

                if (!IsSkippedFeatureType(sFeatType))
                {
                    if (sFeatType == LookupString(215860))
                    {
                        var cylinder = new ComponentFeaturePair(c, d);
                        cylinders.Add(cylinder);
                    }

                    if (e <= 2)
                    {
                        var sLevel = (Feature)d.GetFirstSubFeature();

                        if (sLevel != null)
                        {
                            TraverseSubFeatures(c, sLevel, e + 1);
                        }
                    }
                }

                d = (Feature)d.GetNextSubFeature();
            }
        }

        /// <summary>
        /// Returns true when the type name equals any of fifteen looked-up names. Each comparison
        /// fetches its string from the resource table on every call.
        /// </summary>
        bool IsSkippedFeatureType(string featureType)
        {
            if (featureType == LookupString(215878))
            {
                return true;
            }
            else if (featureType == LookupString(215908))
            {
                return true;
            }
            else if (featureType == LookupString(215930))
            {
                return true;
            }
            else if (featureType == LookupString(215962))
            {
                return true;
            }
            else if (featureType == LookupString(216006))
            {
                return true;
            }
            else if (featureType == LookupString(216038))
            {
                return true;
            }
            else if (featureType == LookupString(216078))
            {
                return true;
            }
            else if (featureType == LookupString(216108))
            {
                return true;
            }
            else if (featureType == LookupString(216140))
            {
                return true;
            }
            else if (featureType == LookupString(216164))
            {
                return true;
            }
            else if (featureType == LookupString(216192))
            {
                return true;
            }
            else if (featureType == LookupString(216214))
            {
                return true;
            }
            else if (featureType == LookupString(216242))
            {
                return true;
            }
            else if (featureType == LookupString(216264))
            {
                return true;
            }
            else if (featureType == LookupString(7294))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Maps a point from a component's local space into assembly space through a MathPoint
        /// built by swMathUtility. With no transform given, it takes the transform from the
        /// supplied component or, failing that, from the component of the first selected object. It
        /// needs swMathUtility and swSelMgr, which only checkButton_Click sets.
        /// </summary>
        private Geometry.Point3D TransformPoint(
            Geometry.Point3D point,
            MathTransform transform,
            Component2 component)
        {
            if (transform == null)
            {
                if (component == null)
                {
                    component = (Component2)swSelMgr.GetSelectedObjectsComponent(1);
                }

                if (component != null)
                {
                    transform = (MathTransform)component.Transform2;
                }
            }

            // MathUtility.CreatePoint takes the coordinates as a three-element double array passed
            // as an object.
            var array = new double[3];
            array[0] = point.X;
            array[1] = point.Y;
            array[2] = point.Z;
            object pArrayData = array;
            var mathPoint = (MathPoint)swMathUtility.CreatePoint(pArrayData);
            mathPoint = (MathPoint)mathPoint.MultiplyTransform(transform);

            var arrayData = (double[])mathPoint.ArrayData;
            return new Geometry.Point3D
            {
                X = arrayData[0],
                Y = arrayData[1],
                Z = arrayData[2]
            };
        }


        private void HoleCheck_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes cylinder model instances from the assembly. The cached swModel from an earlier
        /// check is reused when present; otherwise the active document is fetched and must be an
        /// assembly.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            if (swModel == null)
            {
                swModel = (ModelDoc2)ApplicationLocator.AppHost.GetActiveDocument();
                if (swModel == null)
                {
                    MessageBox.Show(nothingSelected);
                    return;
                }
                // Only an assembly can hold cylinder components, so other document types are
                // rejected before the cast.
                if (swModel.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    MessageBox.Show(assmSelection);
                    swModel = null;
                    return;
                }
                swAssm = (AssemblyDoc)swModel;
            }

            int removedCount = 0;
            // Paths are compared in lowercase, so components loaded from the cylinder model file
            // match regardless of letter case.
            string pathName = GetCylinderModelPath().ToLower();
            object[] components = (object[])swAssm.GetComponents(false);
            foreach (var component in components)
            {
                var swComponent2 = (Component2)component;
                string swComponentPath = swComponent2.GetPathName().ToLower();
                if (swComponentPath == pathName)
                {
                    // The selection is cleared and the component is selected without appending, so
                    // EditDelete acts on that one component only; removedCount counts these
                    // deletions.
                    swModel.ClearSelection2(true);
                    swComponent2.Select4(false, null, false);
                    swModel.EditDelete();
                    removedCount++;
                }
            }

            MessageBox.Show(removedPrefix + removedCount.ToString() + removedSuffix);
        }

        private void checkButton_Click(object sender, EventArgs e)
        {
            // The active document is read again on every check, so each click works on whatever is
            // open now and replaces the state cached for the remove button.
            swModel = (ModelDoc2)ApplicationLocator.AppHost.GetActiveDocument();

            if (swModel == null)
            {
                MessageBox.Show(nothingSelected);
                return;
            }

            // These helpers are stored before the assembly test because TransformPoint and the
            // traversals read them from the fields later.
            swMdlExt = (ModelDocExtension)swModel.Extension;
            swMathUtility = (MathUtility)((ISldWorks)ApplicationLocator.AppHost.SwApp).GetMathUtility();
            swSelMgr = (SelectionMgr)swModel.SelectionManager;

            if (swModel.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY) // check if assembly
            {
                MessageBox.Show(assmSelection);
                swModel = null;
                swAssm = null;
                return;
            }

            swAssm = (AssemblyDoc)swModel;

            // A fresh list on each check keeps results from an earlier click out of this report;
            // cylinderComponents is not reset here.
            cylinders = new List<ComponentFeaturePair>();
            ConfigurationManager swConfigMgr = (ConfigurationManager)swModel.ConfigurationManager;
            swConfig = (Configuration)swConfigMgr.ActiveConfiguration;
            swComp = (Component2)swConfig.GetRootComponent();

            // The report is opened here and closed by EndReport. The path line and
            // CheckInterference write into it in between, so EndReport must come last.
            ComReleaseHelper.ComCleanup.StartReport();
            ComReleaseHelper.ComCleanup.AddReportLine(modelPathLabel + swModel.GetPathName());

            // The assembly's own features are scanned first with a null component, then the
            // component tree. Both feed the same cylinders list before CheckInterference reads it.
            Feature swFeat = (Feature)swModel.FirstFeature();
            if (swFeat != null)
            {
                TraverseFeatures(null, swFeat, 1);
            }

            TraverseComponent(swComp, 1);//Traversing the assembly
            CheckInterference();
            ComReleaseHelper.ComCleanup.EndReport(checkFinishedMessage, true);
        }

        /// <summary>
        /// Returns the point on the line from start through end that lies distance beyond end; a
        /// negative distance lands short of end. Example: start (0,0,0), end (3,4,0) and distance 1
        /// give length 5, factor (5+1)/5 = 1.2 and result (3.6, 4.8, 0).
        /// </summary>
        internal Geometry.Point3D OffsetPoint(Geometry.Point3D start, Geometry.Point3D end, double distance)
        {
            double num = end.X - start.X;
            double num2 = end.Y - start.Y;
            double num4 = end.Z - start.Z;
            double num3 = Math.Sqrt(num * num + num2 * num2);
            double num5 = Math.Sqrt(num3 * num3 + num4 * num4);
            double num6 = (num5 + distance) / num5;
            var result = default(Geometry.Point3D);
            result.X = start.X + num * num6;
            result.Y = start.Y + num2 * num6;
            result.Z = start.Z + num4 * num6;
            return result;
        }


        /// <summary>
        /// Returns two points, packed as x,y,z,x,y,z, that lie distance away from end on either
        /// side of the line from start, in the plane at end.Z. Axis-aligned cases use fixed
        /// offsets: a line along Z or along X, or a zero-length line, gets ±distance in Y, and a
        /// line along Y gets ±distance in X.
        /// </summary>
        internal double[] BuildCoordinateArray(Geometry.Point3D start, Geometry.Point3D end, double distance)
        {
            double[] array = new double[6];
            double num = end.X - start.X;
            double num2 = end.Y - start.Y;
            double num3 = end.Z - start.Z;

            if ((num == 0d && num2 == 0d) || (num2 == 0d && num3 == 0d))
            {
                array[0] = end.X;
                array[1] = end.Y + distance;
                array[2] = end.Z;
                array[3] = end.X;
                array[4] = end.Y - distance;
                array[5] = end.Z;
                return array;
            }

            if (num == 0d && num3 == 0d)
            {
                array[0] = end.X + distance;
                array[1] = end.Y;
                array[2] = end.Z;
                array[3] = end.X - distance;
                array[4] = end.Y;
                array[5] = end.Z;
                return array;
            }

            // General case: each result lies at radius length from start, where length is the
            // hypotenuse of the planar span and distance. offsetAngle turns that radius so its tip
            // sits distance off the line at end. Example: start (0,0,0), end (4,3,0) and distance
            // 5 give planar 5, length 7.071 and offsetAngle π/4. The results are (7, -1, 0) and
            // (1, 7, 0), each 5 from end and perpendicular to the line.
            double planarLength = Math.Sqrt(num * num + num2 * num2);
            double length = Math.Sqrt(distance * distance + planarLength * planarLength);
            // The angle is the direction of the line from start to end, in any quadrant.
            double angle = Math.Atan2(num2, num);
            // For a positive num, Atan(num2/num) gives the same angle as Atan2, so the result does
            // not change.
            if (num > 0d)
            {
                angle = Math.Atan(num2 / num);
            }
            double offsetAngle = 0d;
            if (length > 0d)
            {
                offsetAngle = Math.Asin(distance / length);
            }
            array[0] = start.X + Math.Cos(angle - offsetAngle) * length;
            array[1] = start.Y + Math.Sin(angle - offsetAngle) * length;
            array[2] = end.Z;
            array[3] = start.X + Math.Cos(angle + offsetAngle) * length;
            array[4] = start.Y + Math.Sin(angle + offsetAngle) * length;
            array[5] = end.Z;
            return array;
        }

        /// <summary>
        /// Points are transformed and cylinders inserted before the component list is read, so the
        /// interference check includes the new cylinder components.
        /// </summary>
        private void CheckInterference()
        {
            ComReleaseHelper.ComCleanup.AddReportValue(holeCountLabel, cylinders.Count.ToString());

            foreach (var cylinder in cylinders)
            {
                // The null component means that a pair with no transform falls back, inside
                // TransformPoint, to the component of the first selected object.
                cylinder.Start = TransformPoint(cylinder.LocalStart, (MathTransform)cylinder.Transform, null);
                cylinder.End = TransformPoint(cylinder.LocalEnd, (MathTransform)cylinder.Transform, null);
                // Place the first cylinder half a diameter beyond Start, on the line running
                // from End through Start. For example, a 0.01 diameter moves it
                // 0.005 past that point.
                cylinder.StartCylinderPoint = OffsetPoint(cylinder.End, cylinder.Start, cylinder.Diameter * 0.5);
                // Only pairs whose EndCondition is 1 get a second cylinder, offset half a diameter
                // beyond End in the opposite direction. InsertCylinder checks the same
                // flag, so these two tests must agree.
                if (cylinder.EndCondition == 1)
                {
                    cylinder.EndCylinderPoint = OffsetPoint(cylinder.Start, cylinder.End, cylinder.Diameter * 0.5);
                }
                InsertCylinder(cylinder);
            }

            // The count and the component list are read separately. The list is copied into a
            // typed Component2 array of that count for ToolsCheckInterference2.
            int nBodyCount = swAssm.GetComponentCount(false);
            object oBodies = swAssm.GetComponents(false);
            object[] oBodyArray = (object[])oBodies;
            Component2[] swBodyArray = new Component2[nBodyCount];
            for (int nIndex = 0; nIndex < nBodyCount; nIndex++)
            {
                swBodyArray[nIndex] = (Component2)oBodyArray[nIndex];
            }
            object bodyInterferences = null;
            object bodyPairs = null;

            ((IAssemblyDoc)swAssm).ToolsCheckInterference2(nBodyCount, swBodyArray, false, out bodyInterferences, out bodyPairs);
            // The selection is cleared so that the appending Select4 calls below leave only the
            // reported components selected.
            swModel.ClearSelection2(true);
            string strBodies = GetCylinderModelPath().ToLower();

            if (bodyInterferences == null)
            {
                ComReleaseHelper.ComCleanup.AddReportLine(noInterferenceMessage);
                return;
            }

            object[] interferingComponents = (object[])bodyInterferences;
            foreach (object item in interferingComponents)
            {
                var oBodyItem = (Component2)item;
                string strBodyPath = oBodyItem.GetPathName().ToLower();
                // A component is reported when it is one of the cylinders inserted by this form or
                // any instance of the cylinder model file, matched by lowercased path.
                if ((cylinderComponents != null && cylinderComponents.Contains(oBodyItem)) || strBodyPath == strBodies)
                {
                    oBodyItem.Select4(true, null, false);
                    ComReleaseHelper.ComCleanup.AddReportLine(interferencePrefix + oBodyItem.GetSelectByIDString());
                }
            }
        }

        /// <summary>
        /// Full path of the cylinder model file: the add-in's executable folder plus a looked-up
        /// file name. It is used for the existence check, for opening and inserting, and for path
        /// matching.
        /// </summary>
        private string GetCylinderModelPath() => AddInHost.AppInstance.GetExecutableFolder() + LookupString(216296);

        /// <summary>
        /// Inserts the cylinder part at StartCylinderPoint and, when EndCondition is 1, a second
        /// one at EndCylinderPoint. Both use a configuration named after the diameter. Returns the
        /// start component, or null when the model file is missing; CheckInterference ignores the
        /// result.
        /// </summary>
        private Component2 InsertCylinder(ComponentFeaturePair c)
        {
            if (cylinderComponents == null)
            {
                cylinderComponents = new List<Component2>();
            }

            // The configuration name is the diameter times 1000, rounded to two decimals. For
            // example, a diameter of 0.0065 gives "6.5" and 0.01 gives "10", so pairs whose
            // diameters round the same share one configuration.
            var diameter = c.Diameter * 1000d;
            diameter = Math.Round(diameter, 2);
            string configName = diameter.ToString();

            if (!System.IO.File.Exists(GetCylinderModelPath()))
            {
                MessageBox.Show(missingModelMessage + GetCylinderModelPath());
                return null;
            }

            var asm = (ModelDoc2)SolidWorksAutomation2.DrawingFeatureHelper.OpenModelDoc(GetCylinderModelPath());
            var list = new List<string>();
            list.AddRange((string[])asm.GetConfigurationNames());
            ApplicationLocator.AppHost.Bu1GjDuhI8(swModel);

            // A configuration is created only once per name, and later pairs with the same
            // diameter reuse the saved one. The new configuration's parameter is set, in that
            // configuration only, to 0.999 times the diameter, so 0.01 becomes 0.00999. The model
            // is then rebuilt and saved so the configuration exists in the file.
            if (!list.Contains(configName))
            {
                asm.ConfigurationManager.AddConfiguration(configName, configName, configName, 0, "", "");
                asm.ShowConfiguration2(configName);

                //get parameter and set dimension
                var parameter = (Dimension)asm.Parameter(diameterParameterName);
                parameter.SetSystemValue2(c.Diameter * 0.999, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
                asm.EditRebuild3();
                asm.Save();
            }

            // The cylinder is inserted at StartCylinderPoint, computed in CheckInterference, and tracked
            // so that later interferences can be matched to it.
            var startComponent = (Component2)swAssm.AddComponent4(GetCylinderModelPath(), configName,
                c.StartCylinderPoint.X,
                c.StartCylinderPoint.Y,
                c.StartCylinderPoint.Z);
            cylinderComponents.Add(startComponent);

            if (c.EndCondition == 1)
            {
                var endComponent = (Component2)swAssm.AddComponent4(GetCylinderModelPath(), configName,
                    c.EndCylinderPoint.X,
                    c.EndCylinderPoint.Y,
                    c.EndCylinderPoint.Z);
                cylinderComponents.Add(endComponent);
            }

            return startComponent;
        }

        /// <summary>
        /// Returns the resource-table string for an integer id. It is static because the field
        /// initializers call it before the constructor body runs.
        /// </summary>
        private static string LookupString(int id)
        {
            return ResourceProvider.StringTable.GetString(id);
        }
    }


}
