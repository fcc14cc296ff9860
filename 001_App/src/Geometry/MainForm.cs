/*
 * Shows figures derived from a Sample in a fixed-size dialog. The constructor keeps the sample and
 * writes its ReductionRate into the combo box text. The Load handler builds the labels from the
 * sample, computes a length from the sample length and its two dimension values, and then scales
 * it by one minus the rate it reads back from that combo box. So Load depends on the constructor
 * having left numeric text there. Both buttons close the dialog through their DialogResult, and
 * LookupText supplies display strings by numeric id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ModelSamples;
using SampleShapes;
using SampleDimensions;
namespace Geometry
{
    internal partial class MainForm : Form
    {

        #region Variables

        /// <summary>
        /// Set once in the constructor and read by every calculation in MainForm_Load.
        /// </summary>
        private Sample sample;
        private System.ComponentModel.IContainer components;
        private Label labelLength;
        private Label labelIndex;
        private TextBox textBoxLength;
        private Label labelParamInput;
        private Button buttonOk;
        internal ComboBox UnitComboBox;
        private Button buttonCancel;
        internal TextBox AmountBox;
        private Label labelVolume;
        private Label labelModelName;
        private TextBox textBoxHidden;

        #endregion

        #region Methods

        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="c"></param>
        internal MainForm(Sample c)
        {
            InitializeComponent();
            sample = c;
            // Must follow InitializeComponent, which creates the combo box, and it replaces the
            // designer's default text "Z".
            UnitComboBox.Text = sample.ReductionRate.ToString();
        }
        #endregion

        #region Events

        /// <summary>
        /// 窗体加载时实现
        /// </summary>
        /// <param name="c">object 的 Source 事件。</param>
        /// <param name="d">事件数据。</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //加载参数
            labelVolume.Text = string.Concat(new object[] { sample.SampleName, LookupText(50744), ((Shape)sample.GetShape()).Factor, LookupText(50762), sample.GetCount().ToString() });
            labelModelName.Text = "模型名称：" + sample.GetLength().ToString()
                              + "_" + sample.ModelSuffix.ToString();

            //计算燃料核块长度
            double lenk;
            double b;
            double c1;

            // Sample length minus the mean of the two dimension values, for example 10 - (4 + 2) *
            // 0.5 = 7.
            c1 = sample.GetLength() - (((Dimension2)sample.FirstDimension).Value + ((Dimension2)sample.SecondDimension).Value) * 0.5;
            // Difference of the two dimensions divided by 2π, squared on the next line.
            b = (((Dimension2)sample.FirstDimension).Value - ((Dimension2)sample.SecondDimension).Value) / 6.283185307179586;
            b *= b;

            // This is the larger root of a quadratic, scaled by the shape value. If c1*c1 < 8*b,
            // Math.Sqrt returns NaN and the box shows "NaN". For example, with GetLength() = 10
            // and dimensions 4 and 2: c1 = 7, b ≈ 0.1013, and the result is 0.25*(7+6.942) ≈ 3.486
            // times Factor.
            lenk = ((Shape)sample.GetShape()).Factor * 0.25 * (c1 + Math.Sqrt(c1 * c1 - 8 * b));
            lenk = Math.Round(lenk, 3);
            textBoxLength.Text = lenk.ToString();

            double rate = Convert.ToDouble(UnitComboBox.Text);
            double vol;
            // lenk * (1 - rate) rounded to two places, for example 3.486 with rate 0.1 gives
            // 3.1374, shown as 3.14.
            vol = Math.Round(lenk - rate * lenk, 2);
            AmountBox.Text = vol.ToString();
            AmountBox.Focus();
            DebugChecker.AppHolder.SetEnabledState(FindForm(), true);

        }
        #endregion

        #region Methods

        /// <summary>
        /// 掷放资产释放（如果为true）是否需要释放托管资源。
        /// </summary>
        /// <param name="c">true泽释放托管资源还有非托管，否则只免费非托管资源。</param>
        protected override void Dispose(bool c)
        {
            // Only an explicit dispose releases the designer container, and then the base form is
            // disposed either way.
            if (c && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(c);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Display strings come from the resource table by numeric id.
        /// </summary>
        private static string LookupText(int id)
        {
            return StringTable.ResourceStrings.GetString(id);
        }

        /// <summary>
        /// 采用设计器，不要修改这个方法的内容
        /// 使用代码编辑器修改这个方法
        /// 方法初始化c#的components
        /// 初始化这个方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            labelLength = new Label();
            labelIndex = new Label();
            textBoxLength = new TextBox();
            AmountBox = new TextBox();
            labelParamInput = new Label();
            UnitComboBox = new ComboBox();
            buttonOk = new Button();
            buttonCancel = new Button();
            labelVolume = new Label();
            labelModelName = new Label();
            textBoxHidden = new TextBox();
            SuspendLayout();
            //
            // label_length
            //
            labelLength.AutoSize = true;
            labelLength.Location = new Point(157, 113);
            labelLength.Name = "label_length";
            labelLength.Size = new Size(101, 12);
            labelLength.TabIndex = 1;
            labelLength.Text = "燃料核块长度(mm)";
            //
            // label_index
            //
            labelIndex.AutoSize = true;
            labelIndex.Location = new Point(30, 113);
            labelIndex.Name = "label1";
            labelIndex.Size = new Size(107, 12);
            labelIndex.TabIndex = 2;
            labelIndex.Text = "选择核块参数文件";
            labelIndex.TextAlign = ContentAlignment.TopCenter;
            //
            // XUQ4fxjtRja1XTbqmfb
            //
            textBoxLength.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            textBoxLength.Location = new Point(152, 149);
            textBoxLength.Name = "XUQ4fxjtRja1XTbqmfb";
            textBoxLength.ReadOnly = true;
            textBoxLength.Size = new Size(85, 21);
            textBoxLength.TabIndex = 53; ;
            //
            // textbox_volume
            //
            AmountBox.BackColor = Color.FromArgb(255, 192, 255);
            AmountBox.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            AmountBox.Location = new Point(32, 148);
            AmountBox.Name = "textbox_volume";
            AmountBox.ReadOnly = true;
            AmountBox.Size = new Size(80, 21);
            AmountBox.TabIndex = 51;
            //
            // label_Paraminput
            //
            labelParamInput.AutoSize = true;
            labelParamInput.Location = new Point(269, 113);
            labelParamInput.Name = "label_Paraminput";
            labelParamInput.Size = new Size(125, 12);
            labelParamInput.TabIndex = 14;
            labelParamInput.Text = "燃料核块参数文件输出:";
            //
            // combobox1
            //
            UnitComboBox.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            UnitComboBox.FormattingEnabled = true;
            UnitComboBox.ItemHeight = 12;
            UnitComboBox.Items.AddRange(new object[] { "X", "Y", "Z" });
            UnitComboBox.Location = new Point(271, 149);
            UnitComboBox.Name = "combobox1";
            UnitComboBox.Size = new Size(106, 20);
            UnitComboBox.TabIndex = 54;
            UnitComboBox.Text = "Z";
            //
            //buttonOk
            //
            buttonOk.Anchor = AnchorStyles.Bottom;
            buttonOk.BackColor = Color.FromArgb(180, 250, 180);
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.FlatStyle = FlatStyle.Flat;
            buttonOk.Location = new Point(107, 202);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(92, 23);
            buttonOk.TabIndex = 59;
            buttonOk.Text = "打开(&B)";
            buttonOk.UseVisualStyleBackColor = false;
            //
            // buttonCancel
            //
            buttonCancel.Anchor = AnchorStyles.Bottom;
            buttonCancel.BackColor = Color.FromArgb(180, 250, 180);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.Location = new Point(205, 202);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(92, 23);
            buttonCancel.TabIndex = 60;
            buttonCancel.Text = "退出(&E)";
            buttonCancel.UseVisualStyleBackColor = false;
            //
            // label_volume
            //
            labelVolume.AutoSize = true;
            labelVolume.Location = new Point(30, 35);
            labelVolume.Name = "label_volume";
            labelVolume.Size = new Size(23, 12);
            labelVolume.TabIndex = 61;
            labelVolume.Text = "体积";
            //
            // label_Approximate
            //
            labelModelName.AutoSize = true;
            labelModelName.Location = new Point(30, 73);
            labelModelName.Name = "label5";
            labelModelName.Size = new Size(53, 12);
            labelModelName.TabIndex = 62;
            labelModelName.Text = "模型名称：";
            //
            // textBoxHidden
            //
            textBoxHidden.Location = new Point(1, 382);
            textBoxHidden.Name = LookupText(1864);
            textBoxHidden.Size = new Size(100, 21);
            textBoxHidden.TabIndex = 63;
            //
            // MainForm
            //
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 249, 255);
            ClientSize = new Size(412, 252);
            Controls.Add(textBoxHidden);
            Controls.Add(labelModelName);
            Controls.Add(labelVolume);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            Controls.Add(UnitComboBox);
            Controls.Add(AmountBox);
            Controls.Add(labelParamInput);
            Controls.Add(textBoxLength);
            Controls.Add(labelIndex);
            Controls.Add(labelLength);
            MaximizeBox = false;
            Name = "MainForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = LookupText(51058);
            Load += new EventHandler(MainForm_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
