// Pieces of the chain-drive calculator that no file holds: the layout (written from the fields and handlers), the
// solver holder, the chain-size handler, the preview and the model writers (inferred from their callers).
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using OrbitSolver = global::Orbital.OrbitSolver;
using SectorCalculator = global::Sectors.SectorCalculator;
using RatingParameters = global::Rating.RatingParameters;
using Dimension = SolidWorks.Interop.sldworks.Dimension;

namespace App.Dimensions
{
    internal partial class DimensionMainForm
    {
        private OrbitSolver solver;

        private ComboBox ChainSizeBox => (ComboBox) control1;
        private Panel DiagramPanel => (Panel) control2;

        private void InitializeComponent()
        {
            control1 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            control2 = new Panel { BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
            firstTeethTextBox = new TextBox { Text = "20" };
            secondTeethTextBox = new TextBox { Text = "20" };
            firstOffsetComboBox = new ComboBox { Text = "0" };
            secondOffsetComboBox = new ComboBox { Text = "0" };
            chainLengthTextBox = new TextBox { Text = "100" };
            centerDistanceTextBox = new TextBox();
            linkCountLabel = new Label { AutoSize = true };
            roundedValueLabel = new Label { AutoSize = true };
            control3 = new Button { Text = (string) text4 };
            control4 = new Button { Text = (string) text5 };
            control5 = new Button { Text = (string) text6 };
            control6 = new Button { Text = (string) text7 };
            control7 = new Button { Text = (string) text8 };
            control8 = new Button { Text = (string) text9 };
            defaultFocusControl = firstTeethTextBox;
            loadMessage = text1;
            SuspendLayout();
            Control[] inputs = { ChainSizeBox, (Control) firstTeethTextBox, (Control) secondTeethTextBox, (Control) firstOffsetComboBox, (Control) secondOffsetComboBox, (Control) chainLengthTextBox, (Control) centerDistanceTextBox, (Control) linkCountLabel, (Control) roundedValueLabel };
            for (int i = 0; i < inputs.Length; i++)
            {
                inputs[i].Location = new Point(12, 12 + i * 28);
                inputs[i].Size = new Size(150, 22);
                inputs[i].TabIndex = i;
                Controls.Add(inputs[i]);
            }
            Control[] buttons = { (Control) control3, (Control) control4, (Control) control5, (Control) control6, (Control) control7, (Control) control8 };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new Point(12 + i * 90, 272);
                buttons[i].Size = new Size(84, 26);
                Controls.Add(buttons[i]);
            }
            DiagramPanel.Location = new Point(180, 12);
            DiagramPanel.Size = new Size(380, 250);
            DiagramPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            Controls.Add(DiagramPanel);
            ChainSizeBox.SelectedIndexChanged += OnChainSizeChanged;
            ((Control) firstTeethTextBox).TextChanged += OnFirstTeethChanged;
            ((Control) secondTeethTextBox).TextChanged += OnSecondTeethChanged;
            ((Control) firstOffsetComboBox).TextChanged += OnFirstOffsetChanged;
            ((Control) secondOffsetComboBox).TextChanged += OnSecondOffsetChanged;
            ((Control) centerDistanceTextBox).TextChanged += OnCenterDistanceChanged;
            ((Control) control3).Click += CalculateCenterDistance;
            ((Control) control4).Click += OnToleranceButtonClick;
            ((Control) control5).Click += OnEditFirstSprocketClick;
            ((Control) control6).Click += OnEditSecondSprocketClick;
            ((Control) control7).Click += OnApplyPrimaryClick;
            ((Control) control8).Click += OnApplySecondaryClick;
            DiagramPanel.Paint += OnDiagramPaint;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(572, 310);
            Name = "DimensionMainForm";
            Text = (string) text2;
            Load += OnFormLoad;
            Shown += OnFocusDefault;
            ResumeLayout(false);
            PerformLayout();
            FillChainSizes();
        }

        /// <summary>The chain table: the user's table file when there is one, else one row of the 12.7 mm chain the
        /// comments take as their example (columns as RatingParameters names them).</summary>
        internal DataTable LoadChainTable()
        {
            DataTable table = new DataTable("Chains");
            if (FileExists(DataFilePath))
            {
                try
                {
                    table.ReadXml(DataFilePath);
                    if (GetItemCount(GetDataRows(table)) > 0)
                        return table;
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
                table = new DataTable("Chains");
            }
            foreach (string name in new[] { "Name", "NominalSize", "Limit", "BaseValue", "Coefficient", "Reference", "Margin", "Grade" })
                AddDataColumn(GetDataColumns(table), name, name == "Name" ? typeof(string) : typeof(double));
            DataRow row = (DataRow) NewDataRow(table);
            object[] values = { "12.7", 12.7, 8.51, 7.75, 4.45, 12.07, 11.18, 1d };
            for (int i = 0; i < values.Length; i++)
                SetDataRowValue(row, i, values[i]);
            AddDataRow(GetDataRows(table), row);
            return table;
        }

        private DataTable chainTable;

        private void FillChainSizes()
        {
            chainTable = LoadChainTable();
            ClearComboItems(GetComboItems(ChainSizeBox));
            foreach (DataRow row in chainTable.Rows)
                AddComboItem(GetComboItems(ChainSizeBox), Convert.ToString(row[0]));
            if (ChainSizeBox.Items.Count > 0)
                ChainSizeBox.SelectedIndex = 0;
        }

        /// <summary>The one solver the form works on, made on first use from the selected chain.</summary>
        internal OrbitSolver GetSolver()
        {
            if (solver == null)
            {
                RatingParameters parameters = new RatingParameters { NominalSize = 12.7, Grade = 1 };
                solver = new OrbitSolver(parameters, new SectorCalculator(parameters, 20d), new SectorCalculator(parameters, 20d), 100d);
            }
            return solver;
        }

        /// <summary>Fills the chain parameters from the selected table row and recalculates.</summary>
        private void OnChainSizeChanged(object sender, EventArgs e)
        {
            if (chainTable == null || ChainSizeBox.SelectedIndex < 0 || ChainSizeBox.SelectedIndex >= GetItemCount(GetDataRows(chainTable)))
                return;
            DataRow row = (DataRow) GetDataRow(GetDataRows(chainTable), ChainSizeBox.SelectedIndex);
            RatingParameters parameters = new RatingParameters
            {
                Kind = row[0],
                NominalSize = Convert.ToDouble(row["NominalSize"]),
                Limit = Convert.ToDouble(row["Limit"]),
                BaseValue = Convert.ToDouble(row["BaseValue"]),
                Coefficient = Convert.ToDouble(row["Coefficient"]),
                Reference = Convert.ToDouble(row["Reference"]),
                Margin = Convert.ToDouble(row["Margin"]),
                Grade = Convert.ToInt32(row["Grade"]),
            };
            SetSelectionMode(GetSolver(), parameters);
            RecalculateIfPitchSet();
        }

        /// <summary>Draws both sprockets (pitch circles to scale) at the centre distance around a dash-dot centre line.</summary>
        private void RedrawDiagram()
        {
            if (DiagramPanel == null || GetWidth(DiagramPanel) <= 0 || GetHeight(DiagramPanel) <= 0)
                return;
            double first = GetWidthValue(GetSolver().FirstPoint);
            double second = GetWidthValue(GetSolver().SecondPoint);
            double distance = GetSolver().Velocity;
            double extent = first * 0.5 + distance + second * 0.5;
            if (!(extent > 0d) || double.IsNaN(extent))
                return;
            float scale = MinFloat((float) ((GetWidth(DiagramPanel) - 20) / extent), (float) ((GetHeight(DiagramPanel) - 20) / MaxOf(first, second)));
            if (scale <= 0f)
                return;
            int middle = GetHeight(DiagramPanel) / 2;
            using (Graphics graphics = (Graphics) CreateGraphics2(DiagramPanel))
            {
                ClearGraphics(graphics, GetWhiteColor());
                DrawDashDotLine(graphics, (Pen) grayPen, 0, GetWidth(DiagramPanel), middle);
                float x1 = 10f + ToSingle(first * 0.5 * scale);
                float x2 = x1 + ToSingle(distance * scale);
                DrawEllipse2(graphics, blackPen, x1 - ToSingle(first * 0.5 * scale), middle - ToSingle(first * 0.5 * scale), ToSingle(first * scale), ToSingle(first * scale));
                DrawEllipse2(graphics, blackPen, x2 - ToSingle(second * 0.5 * scale), middle - ToSingle(second * 0.5 * scale), ToSingle(second * scale), ToSingle(second * scale));
            }
        }

        /// <summary>Writes one sprocket's tooth form into the active part and rebuilds it.</summary>
        private void EditSprocket(SectorCalculator sprocket)
        {
            ModelDoc2 model = GetActiveModel();
            if (model == null)
                return;
            ApplySprocketDimensions(model, sprocket);
            EditRebuild(model);
            ZoomToFit(model);
        }

        /// <summary>Writes the chain settings into the active chain model; the primary button also saves it.</summary>
        private void ApplyToModel(bool primary)
        {
            ModelDoc2 model = GetActiveModel();
            if (model == null)
                return;
            try
            {
                model = ApplyChainDimensions(model);
                if (primary)
                    SaveModel(model);
            }
            catch (Exception ex)
            {
                ShowMessageBox(GetExceptionMessage(ex));
            }
        }

        private ModelDoc2 GetActiveModel()
        {
            ModelDoc2 model = (GetSolidWorksApplication() as ISldWorks)?.ActiveDoc as ModelDoc2;
            if (model == null)
                ShowMessageBox(text3);
            return model;
        }

        /// <summary>Sets the named dimension (system units) in the active configuration; an unknown name is skipped.</summary>
        private void SetDimensionValue(ModelDoc2 model, double value, string name)
        {
            Dimension dimension = model.Parameter(name) as Dimension;
            if (dimension != null)
                dimension.SetSystemValue2(value, ThisConfigurationOption);
        }
    }
}
