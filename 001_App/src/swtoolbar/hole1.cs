/*
 * A small borderless, always-on-top WinForms bar that guides the user through a three-step
 * SolidWorks selection and then cuts matching holes. The `step` field drives the flow: 0 picks
 * hole geometry (edges or sketch arcs), 1 picks components, and 2 picks the target face.
 * `ApplyHole` reads the current selection for the current step and fills the shared arrays, counts
 * and diameter. The timer shows the prompt for the current step. At step 2, `ApplyHole` sketches
 * one circle per collected edge or arc, runs a cut, applies it to the chosen components and resets
 * `step` to 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace swtoolbar
{
	
	public partial class hole1 : Form
	{
		/// <summary>
		/// Field initializers run before the constructor body, so these strings are ready before
		/// `InitializeComponent` reads `initialMessage`.
		/// </summary>
		private string initialMessage = LookupString(49032);
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer stateTimer;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel1;
		private string faceSelectText = LookupString(49252);
		private string componentSelectText = LookupString(49384);
		private string holeSelectText = LookupString(49628);
		private string finalViewName = LookupString(6028);
		private string componentSelectErrorText = LookupString(49784);
		private string sketchViewName = LookupString(5820);
		private string messageText = LookupString(50044);
		private string loadText = LookupString(50176);
		private ModelDocExtension modelExtension;
		private ModelView modelView;
		private Mouse mouse;
		private bool documentClosed;
		private ModelDoc2 model;
		private AssemblyDoc assembly;
		private SelectionMgr selectionManager;
		private Edge[] holeEdges;
		private SketchArc[] holeArcs;
		private Edge selectedEdge;
		private SketchArc selectedArc;
		private double holeDiameter;
		private int edgeCount;
		private int arcCount;
		private Curve curve;
		/// <summary>
		/// Current wizard stage: 0 hole geometry, 1 components, 2 target face; `stateTimer_Tick`
		/// and `ApplyHole` both branch on it.
		/// </summary>
		private int step;
		/// <summary>
		/// 1 means a mixed list of edges and arcs, 2 means edges found from one edge, 3 means arcs
		/// found from one sketch arc; it decides which sketch loops run in the face step.
		/// </summary>
		private int selectionType = 1;
		private Face2 edgeFace;
		private Component2[] selectedComponents;
		private int componentCount;
		private double holeRadius;
		private double cutDepth;
		
		// AutoHole 파라미터 폼 생성
		private AutoHole autoHoleForm = new AutoHole();
		/// <summary>
		/// Both parameter dialogs are created once and reused for every `ShowDialog` call, so their
		/// control values carry over between runs.
		/// </summary>
		private AutoHole1 autoHole1Form = new AutoHole1();
		
		private Face2 targetFace;
		private SketchSegment selectedSegment;
		/// <summary>
		/// Holds the negated click position inside the control that was pressed, added to the
		/// screen cursor while dragging.
		/// </summary>
		private Point mouseOffset;
		private bool isDragging;
		
		public hole1()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Standard dispose pattern: the container owns the timer, so disposing it stops the timer
		/// too.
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hole1));
			this.stateTimer = new System.Windows.Forms.Timer(this.components);
			this.closeButton = new System.Windows.Forms.Button();
			this.messageLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// stateTimer
			// 
			this.stateTimer.Enabled = true;
			this.stateTimer.Tick += new System.EventHandler(this.stateTimer_Tick);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Image = (System.Drawing.Image)resources.GetObject(LookupString(48970));
			this.closeButton.Location = new System.Drawing.Point(323, 2);
			this.closeButton.Name = LookupString(49000);
			this.closeButton.Size = new System.Drawing.Size(25, 22);
			this.closeButton.TabIndex = 1;
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.closeButton_MouseClick);
			// 
			// messageLabel
			// 
			this.messageLabel.AutoSize = true;
			this.messageLabel.Location = new System.Drawing.Point(5, 8);
			this.messageLabel.Name = LookupString(24);
			this.messageLabel.Size = new System.Drawing.Size(317, 12);
			this.messageLabel.TabIndex = 0;
			this.messageLabel.Text = ResolveText(ref initialMessage);
			this.messageLabel.TextChanged += new System.EventHandler(this.messageLabel_TextChanged);
			this.messageLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragArea_MouseDown);
			this.messageLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragArea_MouseMove);
			this.messageLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragArea_MouseUp);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(196, 75);
			this.label2.Name = LookupString(48);
			this.label2.Size = new System.Drawing.Size(41, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = LookupString(24);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(196, 97);
			this.label3.Name = LookupString(112);
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = LookupString(24);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.closeButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = LookupString(17012);
			this.panel1.Size = new System.Drawing.Size(352, 27);
			this.panel1.TabIndex = 2;
			this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragArea_MouseDown);
			this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragArea_MouseMove);
			this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragArea_MouseUp);
			// 
			// hole1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(352, 27);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = LookupString(49018);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.hole1_FormClosing);
			this.Load += new System.EventHandler(this.hole1_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragArea_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragArea_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragArea_MouseUp);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		/// <summary>
		/// Puts the bar at the top of the primary screen, centred horizontally; e.g. screen width
		/// 1920 and form width 352 give Left = 784.
		/// </summary>
		private void hole1_Load(object sender, EventArgs e)
		{
			this.Left = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
			this.Top = 0;
			this.Height = 27;
			messageLabel.Text = ResolveText(ref loadText);
			StartSelection();
		}
		
		//선택한 홀 형상을 면에 스케치하고 컴포넌트에 컷 적용
		private int ApplyHole(int arg1, int arg2, int arg3)
		{
			// Each call handles only the current step: it checks that the first selected object
			// has the right type, stores what it needs and advances `step`; it returns 0 on every
			// path.
			selectionManager = (SelectionMgr)model.SelectionManager;
			int selectedCount = selectionManager.GetSelectedObjectCount();
			// With nothing selected, no state changes.
			if (selectedCount == 0)
			{
				return 0;
			}
			
			//단계별 선택 개체 확인
			if (step == 0)
			{
				// Only the first selected object is checked here; for step 0 it may be an edge or
				// a sketch arc.
				Edge edge = selectionManager.GetSelectedObject6(1, -1) as Edge;
				SketchArc arc = selectionManager.GetSelectedObject6(1, -1) as SketchArc;
				if (edge == null && arc == null)
				{
					return 0;
				}
			}
			else if (step == 1)
			{
				Component2 component = selectionManager.GetSelectedObject6(1, -1) as Component2;
				if (component == null)
				{
					return 0;
				}
			}
			else if (step == 2)
			{
				Face2 face = selectionManager.GetSelectedObject6(1, -1) as Face2;
				if (face == null)
				{
					return 0;
				}
			}
			else
			{
				return 0;
			}
			
			//홀 선택 ===========================================
			if (step == 0)
			{
				// Clears earlier hole data so that counts from a previous run do not leak into
				// this one.
				holeEdges = null;
				holeArcs = null;
				holeDiameter = 0;
				edgeCount = 0;
				arcCount = 0;
				
				if (autoHole1Form.ShowDialog() == DialogResult.Cancel)
				{
					return 0;
				}
				
				// Action 1 takes every selected edge and arc as is, instead of searching for
				// matching ones.
				if (autoHole1Form.selectedAction == 1)
				{
					//선택한 개체 모두
					selectionType = 1;
					try
					{
						// Both arrays are sized to the full selection count; only the first
						// `edgeCount` and `arcCount` slots count as filled.
						holeEdges = new Edge[selectedCount];
						holeArcs = new SketchArc[selectedCount];
						bool diameterFound = false;
						Curve edgeCurve = null;
						
						for (int index = 1; index <= selectedCount; index++)
						{
							// A non-circular edge stays in slot `edgeCount` without advancing it,
							// so the next object overwrites it.
							holeEdges[edgeCount] = selectionManager.GetSelectedObject6(index, -1) as Edge;
							if (holeEdges[edgeCount] != null)
							{
								edgeCurve = holeEdges[edgeCount].GetCurve() as Curve;
								if (edgeCurve.IsCircle())
								{
									edgeCount++;
									if (!diameterFound)
									{
										double[] circleParams = (double[])edgeCurve.CircleParams;
										// `CircleParams[6]` is the radius in metres; ×2000 gives
										// the diameter in millimetres, e.g. 0.0025 m becomes 5 mm.
										// Rounding to 8 places keeps later equality checks stable
										// against floating-point noise.
										holeDiameter = circleParams[6] * 2000;
										//소수점 8자리
										holeDiameter = Math.Round(holeDiameter, 8);
										diameterFound = true;
									}
								}
							}
							else
							{
								holeArcs[arcCount] = selectionManager.GetSelectedObject6(index, -1) as SketchArc;
								if (holeArcs[arcCount] != null)
								{
									SketchArc arc = holeArcs[arcCount];
									arcCount++;
									if (!diameterFound)
									{
										holeDiameter = arc.GetRadius() * 2000;
										//소수점 8자리
										holeDiameter = Math.Round(holeDiameter, 8);
										diameterFound = true;
									}
								}
							}
						}
						
						// If nothing circular was found, the wizard stays at step 0.
						if (edgeCount == 0 && arcCount == 0)
						{
							return 0;
						}
						step = 1;
					}
					catch
					{
					}
					// If an exception occurs before `step = 1`, it is swallowed and the wizard
					// stays at step 0.
					return 0;
				}
				
				selectionType = 2;
				selectedEdge = selectionManager.GetSelectedObject6(1, -1) as Edge;
				if (selectedEdge != null)
				{
					//선택한 모서리와 같은 형상
					try
					{
						curve = selectedEdge.GetCurve() as Curve;
						if (!curve.IsCircle())
						{
							return 0;
						}
						double[] circleParams = (double[])curve.CircleParams;
						holeDiameter = circleParams[6] * 2000;
						//소수점 8자리
						holeDiameter = Math.Round(holeDiameter, 8);
						
						// Of the two faces meeting at the hole edge, the code keeps the second
						// when the first is a cylinder, otherwise the first. The aim is the flat
						// face around the hole, not its wall.
						object[] adjacentFaces = (object[])selectedEdge.GetTwoAdjacentFaces2();
						Face2 firstFace = (Face2)adjacentFaces[0];
						Face2 secondFace = (Face2)adjacentFaces[1];
						Surface firstSurface = (Surface)firstFace.GetSurface();
						Surface secondSurface = (Surface)secondFace.GetSurface();
						if (firstSurface.IsCylinder())
						{
							edgeFace = secondFace;
						}
						else
						{
							edgeFace = firstFace;
						}
						
						// Sized by the face's total edge count, which bounds the number of
						// circular matches.
						int faceEdgeCount = edgeFace.GetEdgeCount();
						holeEdges = new Edge[faceEdgeCount];
						object[] faceEdges = (object[])edgeFace.GetEdges();
						for (int index = 0; index < faceEdges.Length; index++)
						{
							Edge faceEdge = (Edge)faceEdges[index];
							curve = faceEdge.GetCurve() as Curve;
							if (!curve.IsCircle())
							{
								continue;
							}
							double[] edgeParams = (double[])curve.CircleParams;
							double edgeDiameter = edgeParams[6] * 2000;
							edgeDiameter = Math.Round(edgeDiameter, 8);
							// Exact equality works because both diameters were rounded to 8 places
							// the same way; e.g. every 5 mm hole on the face is collected,
							// including the clicked one.
							if (edgeDiameter == holeDiameter)
							{
								holeEdges[edgeCount] = faceEdge;
								edgeCount++;
							}
						}
						step = 1;
					}
					catch
					{
					}
					model.ClearSelection2(true);
					return 0;
				}
				
				// Reached only when the first selected object is not an edge, so it must be a
				// sketch arc.
				selectionType = 3;
				selectedArc = selectionManager.GetSelectedObject6(1, -1) as SketchArc;
				if (selectedArc == null)
				{
					return 0;
				}
				
				//선택한 스케치 호와 같은 형상
				try
				{
					holeDiameter = selectedArc.GetRadius() * 2000;
					//소수점 8자리
					holeDiameter = Math.Round(holeDiameter, 8);
					// Every arc in the same sketch with the same rounded diameter is collected,
					// including the clicked one.
					selectedSegment = (SketchSegment)selectedArc;
					Sketch sketch = (Sketch)selectedSegment.GetSketch();
					object[] segments = (object[])sketch.GetSketchSegments();
					// The sketch's arc count bounds the array; `arcCount` tracks how many slots
					// are filled.
					int sketchArcCount = sketch.GetArcCount();
					holeArcs = new SketchArc[sketchArcCount];
					
					for (int index = 0; index < segments.Length; index++)
					{
						SketchSegment segment = (SketchSegment)segments[index];
						if (segment.GetType() == (int)swSketchSegments_e.swSketchARC)
						{
							SketchArc arc = (SketchArc)segment;
							double arcDiameter = arc.GetRadius() * 2000;
							arcDiameter = Math.Round(arcDiameter, 8);
							if (arcDiameter == holeDiameter)
							{
								holeArcs[arcCount] = arc;
								arcCount++;
							}
						}
					}
				}
				catch
				{
				}
				// Set outside the try block, so the wizard advances even if the scan threw
				// partway.
				step = 1;
				model.ClearSelection2(true);
				return 0;
			}
			
			//컴포넌트 선택 ===========================================
			if (step == 1)
			{
				// Only objects that cast to `Component2` are kept; others in the selection are
				// skipped without advancing `componentCount`.
				componentCount = 0;
				selectedComponents = new Component2[selectedCount];
				try
				{
					for (int index = 1; index <= selectedCount; index++)
					{
						selectedComponents[componentCount] = selectionManager.GetSelectedObject6(index, -1) as Component2;
						if (selectedComponents[componentCount] != null)
						{
							componentCount++;
						}
					}
					
					if (componentCount == 0)
					{
						return 0;
					}
					step = 2;
				}
				catch
				{
				}
				return 0;
			}
			
			//면 선택 후 홀 적용 ===========================================
			targetFace = selectionManager.GetSelectedObject6(1, -1) as Face2;
			// Reaching here means step 2; the first selected face becomes the sketch plane.
			if (targetFace == null)
			{
				return 0;
			}
			
			// The diameter is shown to 4 places in the dialog, e.g. 5.00000001 shows as 5, and the
			// user may edit it.
			holeDiameter = Math.Round(holeDiameter, 4);
			autoHoleForm.FirstTextBox.Text = holeDiameter.ToString();
			
			if (autoHoleForm.ShowDialog() == DialogResult.Cancel)
			{
				model.ClearSelection2(true);
				return 0;
			}
			else if (autoHoleForm.SelectedOption == 1)
			{
				//컴포넌트 다시 선택
				step = 1;
				// The option is reset to 0 so the next dialog round starts with no carried-over
				// choice.
				autoHoleForm.SelectedOption = 0;
				model.ClearSelection2(true);
				return 0;
			}
			else if (autoHoleForm.SelectedOption == 2)
			{
				//처음부터 다시
				step = 0;
				autoHoleForm.SelectedOption = 0;
				model.ClearSelection2(true);
				return 0;
			}
			
			// Dialog values are in millimetres: depth/1000 gives metres, and diameter/2000 gives
			// radius in metres, e.g. 10 gives 0.005. These conversions sit outside the try block,
			// so non-numeric text throws out of the method.
			cutDepth = Convert.ToDouble(autoHoleForm.SecondTextBox.Text) / 1000;
			holeRadius = Convert.ToDouble(autoHoleForm.FirstTextBox.Text) / 2000;
			
			try
			{
				model.ClearSelection2(true);
				
				// Selecting the face before `InsertSketch` makes the new sketch open on it.
				Entity faceEntity = (Entity)targetFace;
				faceEntity.Select(false);
				model.ShowNamedView2(ResolveText(ref sketchViewName), 0);
				model.InsertSketch();
				model.ViewDisplayWireframe();
				
				// `circleNumber` is shared by both loops and goes 1, 3, 5…, so circles for arcs
				// continue the numbering after circles for edges.
				int circleNumber = 1;
				bool firstCircleDone = false;
				((ISldWorks)ApplicationLocator.AppHost.GetSldWorks()).SetUserPreferenceToggle(10, false);
				SketchSegment firstCircle = null;
				// Zooms to a square of one radius around the origin, where every circle is first
				// created.
				model.ViewZoomTo2(-holeRadius, -holeRadius, 0, holeRadius, holeRadius, 0);
				
				//모서리 위치에 원 스케치
				if (selectionType != 3)
				{
					// Each circle is drawn at the sketch origin with the dialog radius, then
					// relocated by a relation to its matching edge. Only the first circle gets a
					// dimension; later circles are related to it.
					for (int index = 0; index < edgeCount; index++)
					{
						SketchArc circle = (SketchArc)model.CreateCircle2(0, 0, 0, holeRadius, 0, 0);
						if (!firstCircleDone)
						{
							model.AddDimension2(0, 0, 0);
							firstCircle = (SketchSegment)circle;
							firstCircleDone = true;
						}
						else
						{
							model.ClearSelection2(true);
							model.Extension.SelectByID2(LookupString(50292) + circleNumber.ToString(), LookupString(32512), 0, 0, 0, false, 0, null, 0);
							firstCircle.Select(true);
							model.SketchAddConstraints(LookupString(50302));
						}
						model.ClearSelection2(true);
						
						// The relation on the new circle's centre point is deleted so that it can
						// move to the hole position.
						SketchPoint centerPoint = (SketchPoint)circle.GetCenterPoint2();
						centerPoint.Select(false);
						model.SketchConstraintsDel(0, LookupString(32456));
						model.ClearSelection2(true);
						
						// Selects the new circle by name together with the matching hole edge,
						// then adds a relation between them.
						model.Extension.SelectByID2(LookupString(50292) + circleNumber.ToString(), LookupString(32512), 0, 0, 0, false, 0, null, 0);
						Entity edgeEntity = (Entity)holeEdges[index];
						edgeEntity.Select(true);
						model.SketchAddConstraints(LookupString(50330));
						circleNumber += 2;
					}
				}
				
				//스케치 호 위치에 원 스케치
				if (selectionType != 2)
				{
					// Same sequence as the edge loop, but each circle is tied to a collected
					// sketch arc.
					for (int index = 0; index < arcCount; index++)
					{
						SketchArc circle = (SketchArc)model.CreateCircle2(0, 0, 0, holeRadius, 0, 0);
						if (!firstCircleDone)
						{
							model.AddDimension2(0, 0, 0);
							firstCircle = (SketchSegment)circle;
							firstCircleDone = true;
						}
						else
						{
							model.ClearSelection2(true);
							model.Extension.SelectByID2(LookupString(50292) + circleNumber.ToString(), LookupString(32512), 0, 0, 0, false, 0, null, 0);
							firstCircle.Select(true);
							model.SketchAddConstraints(LookupString(50302));
						}
						model.ClearSelection2(true);
						
						SketchPoint centerPoint = (SketchPoint)circle.GetCenterPoint2();
						centerPoint.Select(false);
						model.SketchConstraintsDel(0, LookupString(32456));
						model.ClearSelection2(true);
						
						model.Extension.SelectByID2(LookupString(50292) + circleNumber.ToString(), LookupString(32512), 0, 0, 0, false, 0, null, 0);
						SketchSegment arcSegment = (SketchSegment)holeArcs[index];
						arcSegment.Select(true);
						model.SketchAddConstraints(LookupString(50330));
						circleNumber += 2;
					}
				}
				
				model.ClearSelection2(true);
				bool componentSelected = false;
				
				ISldWorks swApp = (ISldWorks)ApplicationLocator.AppHost.SwApp;
				swApp.RunCommand(10, "");
				swApp.RunCommand(-1, "");
				
				//컷 피처 생성
				Feature cutFeature = null;
				// A depth of 0 from the dialog gives a through-all cut; any other value gives a
				// blind cut of that depth in metres.
				if (cutDepth != 0)
				{
					cutFeature = (Feature)model.FeatureManager.FeatureCut2(true, false, false, (int)swEndConditions_e.swEndCondBlind, (int)swEndConditions_e.swEndCondBlind, cutDepth, 0.01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, false, true, true, true, false, true);
				}
				else
				{
					cutFeature = (Feature)model.FeatureManager.FeatureCut2(true, false, false, (int)swEndConditions_e.swEndCondThroughAll, (int)swEndConditions_e.swEndCondBlind, 10, 0.01, false, false, false, false, 0.0174532925199433, 0.0174532925199433, false, false, false, false, false, true, true, true, false, true);
				}
				
				model.ClearSelection2(true);
				// The new cut feature is selected before the command that follows.
				cutFeature.Select(false);
				swApp.RunCommand(623, "");
				
				//피처 영향 범위 컴포넌트 선택
				for (int index = 0; index < componentCount; index++)
				{
					// Only the first `componentCount` slots were filled; null slots are skipped.
					if (selectedComponents[index] == null)
					{
						continue;
					}
					
					// The first component replaces the selection and later ones append to it; a
					// failed select shows a message, but the loop continues.
					if (!componentSelected)
					{
						if (!selectedComponents[index].Select2(false, 128))
						{
							MessageBox.Show(ResolveText(ref componentSelectErrorText));
						}
						componentSelected = true;
					}
					else if (!selectedComponents[index].Select2(true, 128))
					{
						MessageBox.Show(ResolveText(ref componentSelectErrorText));
					}
				}
				
				swApp.RunCommand(-2, "");
				
				IModelView activeView = (IModelView)model.ActiveView;
				activeView.DisplayMode = 5;
				model.ShowNamedView2(ResolveText(ref finalViewName), 7);
				model.ViewZoomtofit2();
				// The wizard returns to hole selection only after the whole cut sequence succeeds;
				// an exception leaves `step` at 2.
				step = 0;
			}
			catch
			{
			}
			
			try
			{
				// Kept in its own try block so the toggle is restored even when the cut failed; it
				// runs only when `assembly` is set.
				if (assembly != null)
				{
					((ISldWorks)ApplicationLocator.AppHost.SwApp).SetUserPreferenceToggle(10, true);
				}
			}
			catch
			{
			}
			
			return 0;
		}
		
		//단계별 안내 문구 표시, 문서가 닫히면 폼 닫기
		private void stateTimer_Tick(object sender, EventArgs e)
		{
			// Runs on every tick of the design-time-enabled timer, so the prompt always follows
			// `step`.
			if (step == 0)
			{
				messageLabel.Text = ResolveText(ref holeSelectText);
			}
			else if (step == 1)
			{
				messageLabel.Text = ResolveText(ref componentSelectText);
			}
			else if (step == 2)
			{
				messageLabel.Text = ResolveText(ref faceSelectText);
			}
			
			try
			{
				// If reading the active view throws, the document is treated as gone and the bar
				// closes itself.
				object activeView = model.IActiveView;
			}
			catch
			{
				documentClosed = true;
			}
			
			if (documentClosed)
			{
				this.Close();
			}
		}
		
		private void dragArea_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// `e.X` and `e.Y` are relative to the control that was pressed (panel, label or
				// form), so dragging keeps that point under the cursor.
				int offsetX = -e.X;
				int offsetY = -e.Y;
				mouseOffset = new Point(offsetX, offsetY);
				isDragging = true;
			}
		}
		
		private void dragArea_MouseMove(object sender, MouseEventArgs e)
		{
			if (isDragging)
			{
				// Screen cursor plus the negated click offset gives the form's new top-left
				// corner.
				Point mousePosition = Control.MousePosition;
				mousePosition.Offset(mouseOffset.X, mouseOffset.Y);
				this.Location = mousePosition;
			}
		}
		
		private void dragArea_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				isDragging = false;
			}
		}
		
		private void closeButton_MouseClick(object sender, MouseEventArgs e)
		{
			// `Close` then `Dispose` also frees the timer through `components`.
			this.Close();
			this.Dispose();
		}
		
		private void messageLabel_TextChanged(object sender, EventArgs e)
		{
			// Width follows the prompt text, e.g. preferred width 300 gives 340, and the bar is
			// re-centred on the primary screen.
			this.Width = messageLabel.PreferredWidth + 40;
			this.Left = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
		}
		
		private static string LookupString(int id)
		{
			// Every text in the form is fetched by numeric id from the shared string table.
			return ResourceProvider.StringTable.GetString(id);
		}
		
		private static string ResolveText(ref string text)
		{
			// The field is passed by reference, so the resolver receives the field itself rather
			// than a copy of its value.
			return StringDecoder.Reference.Resolve(ref text);
		}
	}
}
