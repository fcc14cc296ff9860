/*
 * Turns a single SolidWorks selection into form state. OnNewSelection only raises the
 * selectionChanged flag, and the designer's 200 ms timer later reads the selection, keeps the
 * picked edge, component or face in a field and enables the matching group box. The clicks on the
 * buttons only swap the image index, or clear the kept selection.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace swtoolbar
{
    public partial class ToolbarSettingsForm : System.Windows.Forms.Form
    {
        private string formTitle;

        private string replaceText;

        private string singleDimensionStatusText;

        private string fontName;

        private string overwriteText;

        private string frontLeftText;

        private string frontRightText;

        private string componentModeText;

        private string backLeftText;

        private string backRightText;

        private ModelDoc2 modelDoc;

        private AssemblyDoc assemblyDoc;

        private SelectionMgr selectionManager;

        private Edge selectedEdge;

        private Component2 selectedComponent;

        private Face2 selectedFace;

        /// <summary>
        /// Set by OnNewSelection and cleared by SelectionTimer_Tick, so a burst of selection events
        /// leads to one UI update per tick.
        /// </summary>
        private bool selectionChanged;

        public ToolbarSettingsForm()
        {
            this.fontName = "Microsoft YaHei UI";
            this.formTitle = "强相关标注";
            this.replaceText = "替换标注";
            this.overwriteText = "覆盖标注";
            this.componentModeText = "反向驱动";
            this.frontLeftText = "前-左";
            this.frontRightText = "前-右";
            this.backLeftText = "后-左";
            this.backRightText = "后-右";
            this.singleDimensionStatusText = "状态：单个尺寸";
            // Must run after the field assignments above, because InitializeComponent passes these
            // string fields by ref to StringDecoder.Reference.Resolve.
            this.InitializeComponent();
        }

        private int OnActiveModelDocChange()
        {
            this.AttachToActiveDocument();
            return 0;
        }

        /// <summary>
        /// Returns 0 in all cases; a selection of zero or of two or more objects leaves the flag
        /// unchanged.
        /// </summary>
        internal int OnNewSelection()
        {
            if (this.selectionManager.GetSelectedObjectCount() != 1)
            {
                return 0;
            }
            this.selectionChanged = true;
            return 0;
        }

        private void SelectionTimer_Tick(object sender, EventArgs e)
        {
            if (!this.selectionChanged)
            {
                return;
            }
            // Cleared before the work, so a selection made during this pass is handled on the next
            // tick.
            this.selectionChanged = false;
            // All three boxes are disabled first, so only the box for the current type is enabled
            // again; a selection of any other type leaves all three disabled.
            this.faceGroupBox.Enabled = false;
            this.componentGroupBox.Enabled = false;
            this.edgeGroupBox.Enabled = false;

            int selectedType = this.selectionManager.GetSelectedObjectType3(1, -1);
            if (selectedType == (int)swSelectType_e.swSelEDGES)
            {
                Edge edge = this.selectionManager.GetSelectedObject6(1, -1) as Edge;
                // A wrong object type exits with the boxes disabled, and the old selectedEdge is
                // kept.
                if (edge == null)
                {
                    return;
                }
                this.selectedEdge = edge;
                Curve curve = this.selectedEdge.GetCurve() as Curve;
                // A non-circular edge is still stored in selectedEdge, but its box stays disabled.
                if (!curve.IsCircle())
                {
                    return;
                }
                double[] circleParams = (double[])curve.CircleParams;
                // The radius is the seventh value of CircleParams, after the centre and axis, in
                // metres; 0.0125 becomes 12.5 in the mm field.
                double radius = circleParams[6];
                this.valueUpDown.Value = Convert.ToDecimal(radius * 1000.0);
                this.Text = StringDecoder.Reference.Resolve(ref this.backLeftText);
                this.edgeGroupBox.Enabled = true;
            }
            else if (selectedType == (int)swSelectType_e.swSelCOMPONENTS)
            {
                this.selectedComponent = this.selectionManager.GetSelectedObject6(1, -1) as Component2;
                this.Text = StringDecoder.Reference.Resolve(ref this.componentModeText);
                this.componentNameLabel.Visible = true;
                this.componentNameLabel.Text = this.selectedComponent.Name2;
                this.componentGroupBox.Enabled = true;
            }
            else if (selectedType == (int)swSelectType_e.swSelFACES)
            {
                this.selectedFace = this.selectionManager.GetSelectedObject6(1, -1) as Face2;
                this.Text = StringDecoder.Reference.Resolve(ref this.frontRightText);
                this.faceGroupBox.Enabled = true;
            }
        }

        /// <summary>
        /// Resets all three buttons to image 0 and clears the three kept selections.
        /// </summary>
        private void StatusButton_Click(object sender, EventArgs e)
        {
            this.faceButton.ImageIndex = 0;
            this.componentButton.ImageIndex = 0;
            this.edgeButton.ImageIndex = 0;
            this.selectedEdge = null;
            this.selectedFace = null;
            this.selectedComponent = null;
        }

        private void EdgeButton_Click(object sender, EventArgs e)
        {
            this.edgeButton.ImageIndex = 1;
        }

        private void ComponentButton_Click(object sender, EventArgs e)
        {
            this.componentButton.ImageIndex = 1;
        }

        private void FaceButton_Click(object sender, EventArgs e)
        {
        }
    }
}
