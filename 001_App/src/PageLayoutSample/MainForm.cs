/*
 * Builds a fixed 840 by 555 Windows Forms window holding captions, value labels, combo boxes,
 * radio buttons, a check box, a text box and a picture box. InitializeComponent creates and places
 * all of them, and LookupString supplies every name, display text and combo item by integer id.
 * The static constructor runs before the instance constructor, so EnsureInitialized precedes every
 * LookupString call made through this class.
 */
namespace PageLayoutSample
{
  internal partial class MainForm : global::System.Windows.Forms.Form
  {
    private global::System.ComponentModel.IContainer components;
    private global::System.Windows.Forms.PictureBox pictureBox;
    private global::System.Windows.Forms.Label warningLabel;
    private global::System.Windows.Forms.ComboBox comboBox4;
    private global::System.Windows.Forms.ComboBox comboBox3;
    private global::System.Windows.Forms.ComboBox comboBox2;
    private global::System.Windows.Forms.ComboBox comboBox1;
    private global::System.Windows.Forms.ComboBox comboBox6;
    private global::System.Windows.Forms.ComboBox comboBox5;
    private global::System.Windows.Forms.TextBox textBox;
    private global::System.Windows.Forms.Label infoLabel;
    private global::System.Windows.Forms.RadioButton radioButton3;
    private global::System.Windows.Forms.RadioButton radioButton1;
    private global::System.Windows.Forms.RadioButton radioButton2;
    private global::System.Windows.Forms.CheckBox checkBox;
    private global::System.Windows.Forms.Label valueLabel2;
    private global::System.Windows.Forms.Label valueLabel4;
    private global::System.Windows.Forms.Label valueLabel1;
    private global::System.Windows.Forms.Label captionLabel4;
    private global::System.Windows.Forms.Label captionLabel5;
    private global::System.Windows.Forms.Label valueLabel3;
    private global::System.Windows.Forms.Label valueLabel5;
    private global::System.Windows.Forms.Label captionLabel1;
    private global::System.Windows.Forms.Label captionLabel2;
    private global::System.Windows.Forms.Label captionLabel6;
    private global::System.Windows.Forms.Label captionLabel3;
    private global::System.Windows.Forms.Label valueLabel6;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      // Only an explicit dispose releases components, not a finalizer pass, and it is null-checked
      // because nothing here requires the container to exist.
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      // The base call also disposes the child controls added to Controls.
      base.Dispose(disposing);
    }

    /// <summary>
    /// SuspendLayout and the picture box's BeginInit defer layout and initialization until all
    /// properties are set. Each combo box's starting Text reuses one of its item ids: comboBox6
    /// starts on id 488, its sixth item, and comboBox5 on 11050, its second. The radio buttons
    /// share the form as container, so they act as one group with radioButton1 checked.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      this.pictureBox = new global::System.Windows.Forms.PictureBox();
      this.warningLabel = new global::System.Windows.Forms.Label();
      this.comboBox4 = new global::System.Windows.Forms.ComboBox();
      this.comboBox3 = new global::System.Windows.Forms.ComboBox();
      this.comboBox2 = new global::System.Windows.Forms.ComboBox();
      this.comboBox1 = new global::System.Windows.Forms.ComboBox();
      this.comboBox6 = new global::System.Windows.Forms.ComboBox();
      this.comboBox5 = new global::System.Windows.Forms.ComboBox();
      this.textBox = new global::System.Windows.Forms.TextBox();
      this.infoLabel = new global::System.Windows.Forms.Label();
      this.radioButton3 = new global::System.Windows.Forms.RadioButton();
      this.radioButton1 = new global::System.Windows.Forms.RadioButton();
      this.radioButton2 = new global::System.Windows.Forms.RadioButton();
      this.checkBox = new global::System.Windows.Forms.CheckBox();
      this.valueLabel2 = new global::System.Windows.Forms.Label();
      this.valueLabel4 = new global::System.Windows.Forms.Label();
      this.valueLabel1 = new global::System.Windows.Forms.Label();
      this.captionLabel4 = new global::System.Windows.Forms.Label();
      this.captionLabel5 = new global::System.Windows.Forms.Label();
      this.valueLabel3 = new global::System.Windows.Forms.Label();
      this.valueLabel5 = new global::System.Windows.Forms.Label();
      this.captionLabel1 = new global::System.Windows.Forms.Label();
      this.captionLabel2 = new global::System.Windows.Forms.Label();
      this.captionLabel6 = new global::System.Windows.Forms.Label();
      this.captionLabel3 = new global::System.Windows.Forms.Label();
      this.valueLabel6 = new global::System.Windows.Forms.Label();
      ((global::System.ComponentModel.ISupportInitialize)this.pictureBox).BeginInit();
      this.SuspendLayout();

      this.pictureBox.BackColor = global::System.Drawing.Color.White;
      this.pictureBox.Cursor = global::System.Windows.Forms.Cursors.Hand;
      this.pictureBox.Location = new global::System.Drawing.Point(246, 49);
      this.pictureBox.Name = LookupString(10738);
      this.pictureBox.Size = new global::System.Drawing.Size(209, 141);
      this.pictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox.TabIndex = 374;
      this.pictureBox.TabStop = false;
      this.pictureBox.Click += new global::System.EventHandler(this.pictureBox_Click);

      this.warningLabel.AutoSize = true;
      this.warningLabel.ForeColor = global::System.Drawing.Color.Red;
      this.warningLabel.Location = new global::System.Drawing.Point(-39, 17);
      this.warningLabel.Name = LookupString(10752);
      this.warningLabel.Size = new global::System.Drawing.Size(161, 14);
      this.warningLabel.TabIndex = 389;
      this.warningLabel.Text = LookupString(10782);
      this.warningLabel.Visible = false;

      this.comboBox4.Location = new global::System.Drawing.Point(-41, 156);
      this.comboBox4.Name = LookupString(10808);
      this.comboBox4.Size = new global::System.Drawing.Size(98, 20);
      this.comboBox4.TabIndex = 388;
      this.comboBox4.Text = LookupString(10826);

      this.comboBox3.Location = new global::System.Drawing.Point(-41, 122);
      this.comboBox3.Name = LookupString(10836);
      this.comboBox3.Size = new global::System.Drawing.Size(98, 20);
      this.comboBox3.TabIndex = 387;
      this.comboBox3.Text = LookupString(10856);

      this.comboBox2.Location = new global::System.Drawing.Point(-41, 88);
      this.comboBox2.Name = LookupString(10866);
      this.comboBox2.Size = new global::System.Drawing.Size(98, 20);
      this.comboBox2.TabIndex = 386;
      this.comboBox2.Text = LookupString(10884);

      this.comboBox1.Location = new global::System.Drawing.Point(-41, 54);
      this.comboBox1.Name = LookupString(10902);
      this.comboBox1.Size = new global::System.Drawing.Size(98, 20);
      this.comboBox1.TabIndex = 385;
      this.comboBox1.Text = LookupString(10920);

      this.comboBox6.Items.AddRange(new object[] {
        LookupString(10934),
        LookupString(10944),
        LookupString(10954),
        LookupString(10964),
        LookupString(10974),
        LookupString(488),
        LookupString(10984),
        LookupString(10994),
        LookupString(11004),
        LookupString(508),
        LookupString(528),
        LookupString(11014)});
      this.comboBox6.Location = new global::System.Drawing.Point(-41, 225);
      this.comboBox6.Name = LookupString(11026);
      this.comboBox6.Size = new global::System.Drawing.Size(98, 20);
      this.comboBox6.TabIndex = 384;
      this.comboBox6.Text = LookupString(488);

      this.comboBox5.Items.AddRange(new object[] {
        LookupString(11044),
        LookupString(11050),
        LookupString(11056),
        LookupString(11062),
        LookupString(11068),
        LookupString(11074),
        LookupString(11014)});
      this.comboBox5.Location = new global::System.Drawing.Point(-41, 191);
      this.comboBox5.Name = LookupString(11082);
      this.comboBox5.Size = new global::System.Drawing.Size(98, 20);
      this.comboBox5.TabIndex = 383;
      this.comboBox5.Text = LookupString(11050);

      this.textBox.Location = new global::System.Drawing.Point(314, 116);
      this.textBox.Name = LookupString(5344);
      this.textBox.Size = new global::System.Drawing.Size(10, 21);
      this.textBox.TabIndex = 382;

      this.infoLabel.AutoSize = true;
      this.infoLabel.ForeColor = global::System.Drawing.Color.Blue;
      this.infoLabel.Location = new global::System.Drawing.Point(-170, 17);
      this.infoLabel.Name = LookupString(6796);
      this.infoLabel.Size = new global::System.Drawing.Size(105, 14);
      this.infoLabel.TabIndex = 381;
      this.infoLabel.Text = LookupString(11100);

      this.radioButton3.AutoSize = true;
      this.radioButton3.Location = new global::System.Drawing.Point(152, 125);
      this.radioButton3.Name = LookupString(11118);
      this.radioButton3.Size = new global::System.Drawing.Size(59, 16);
      this.radioButton3.TabIndex = 373;
      this.radioButton3.Text = LookupString(11138);
      this.radioButton3.UseVisualStyleBackColor = true;

      this.radioButton1.AutoSize = true;
      this.radioButton1.Checked = true;
      this.radioButton1.Location = new global::System.Drawing.Point(152, 57);
      this.radioButton1.Name = LookupString(11148);
      this.radioButton1.Size = new global::System.Drawing.Size(59, 16);
      this.radioButton1.TabIndex = 371;
      this.radioButton1.TabStop = true;
      this.radioButton1.Text = LookupString(11168);
      this.radioButton1.UseVisualStyleBackColor = true;

      this.radioButton2.AutoSize = true;
      this.radioButton2.Location = new global::System.Drawing.Point(152, 91);
      this.radioButton2.Name = LookupString(11178);
      this.radioButton2.Size = new global::System.Drawing.Size(59, 16);
      this.radioButton2.TabIndex = 372;
      this.radioButton2.Text = LookupString(11198);
      this.radioButton2.UseVisualStyleBackColor = true;

      this.checkBox.AutoSize = true;
      this.checkBox.Location = new global::System.Drawing.Point(115, 160);
      this.checkBox.Name = LookupString(11208);
      this.checkBox.Size = new global::System.Drawing.Size(96, 16);
      this.checkBox.TabIndex = 369;
      this.checkBox.Text = LookupString(11232);
      this.checkBox.UseVisualStyleBackColor = true;

      this.valueLabel2.AutoSize = true;
      this.valueLabel2.Location = new global::System.Drawing.Point(63, 91);
      this.valueLabel2.Name = LookupString(11248);
      this.valueLabel2.Size = new global::System.Drawing.Size(11, 12);
      this.valueLabel2.TabIndex = 375;
      this.valueLabel2.Text = LookupString(11266);

      this.valueLabel4.AutoSize = true;
      this.valueLabel4.Location = new global::System.Drawing.Point(63, 159);
      this.valueLabel4.Name = LookupString(4878);
      this.valueLabel4.Size = new global::System.Drawing.Size(17, 12);
      this.valueLabel4.TabIndex = 376;
      this.valueLabel4.Text = LookupString(11272);

      this.valueLabel1.AutoSize = true;
      this.valueLabel1.Location = new global::System.Drawing.Point(63, 57);
      this.valueLabel1.Name = LookupString(11280);
      this.valueLabel1.Size = new global::System.Drawing.Size(11, 12);
      this.valueLabel1.TabIndex = 377;
      this.valueLabel1.Text = LookupString(11266);

      this.captionLabel4.AutoSize = true;
      this.captionLabel4.Location = new global::System.Drawing.Point(-157, 159);
      this.captionLabel4.Name = LookupString(11298);
      this.captionLabel4.Size = new global::System.Drawing.Size(71, 12);
      this.captionLabel4.TabIndex = 368;
      this.captionLabel4.Text = LookupString(11318);

      this.captionLabel5.AutoSize = true;
      this.captionLabel5.Location = new global::System.Drawing.Point(-157, 194);
      this.captionLabel5.Name = LookupString(11336);
      this.captionLabel5.Size = new global::System.Drawing.Size(101, 12);
      this.captionLabel5.TabIndex = 367;
      this.captionLabel5.Text = LookupString(11356);

      this.valueLabel3.AutoSize = true;
      this.valueLabel3.Location = new global::System.Drawing.Point(63, 125);
      this.valueLabel3.Name = LookupString(11380);
      this.valueLabel3.Size = new global::System.Drawing.Size(17, 12);
      this.valueLabel3.TabIndex = 380;
      this.valueLabel3.Text = LookupString(11272);

      this.valueLabel5.AutoSize = true;
      this.valueLabel5.Location = new global::System.Drawing.Point(63, 194);
      this.valueLabel5.Name = LookupString(11398);
      this.valueLabel5.Size = new global::System.Drawing.Size(17, 12);
      this.valueLabel5.TabIndex = 379;
      this.valueLabel5.Text = LookupString(11272);

      this.captionLabel1.AutoSize = true;
      this.captionLabel1.Location = new global::System.Drawing.Point(-157, 57);
      this.captionLabel1.Name = LookupString(11416);
      this.captionLabel1.Size = new global::System.Drawing.Size(47, 12);
      this.captionLabel1.TabIndex = 365;
      this.captionLabel1.Text = LookupString(11436);

      this.captionLabel2.AutoSize = true;
      this.captionLabel2.Location = new global::System.Drawing.Point(-157, 91);
      this.captionLabel2.Name = LookupString(11450);
      this.captionLabel2.Size = new global::System.Drawing.Size(95, 12);
      this.captionLabel2.TabIndex = 364;
      this.captionLabel2.Text = LookupString(11470);

      this.captionLabel6.AutoSize = true;
      this.captionLabel6.Location = new global::System.Drawing.Point(-157, 228);
      this.captionLabel6.Name = LookupString(11492);
      this.captionLabel6.Size = new global::System.Drawing.Size(83, 12);
      this.captionLabel6.TabIndex = 370;
      this.captionLabel6.Text = LookupString(11512);

      this.captionLabel3.AutoSize = true;
      this.captionLabel3.Location = new global::System.Drawing.Point(-157, 125);
      this.captionLabel3.Name = LookupString(11532);
      this.captionLabel3.Size = new global::System.Drawing.Size(65, 12);
      this.captionLabel3.TabIndex = 366;
      this.captionLabel3.Text = LookupString(11552);

      this.valueLabel6.AutoSize = true;
      this.valueLabel6.Location = new global::System.Drawing.Point(63, 228);
      this.valueLabel6.Name = LookupString(9710);
      this.valueLabel6.Size = new global::System.Drawing.Size(17, 12);
      this.valueLabel6.TabIndex = 378;
      this.valueLabel6.Text = LookupString(11272);

      this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
      this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new global::System.Drawing.Size(840, 555);
      this.Controls.Add(this.pictureBox);
      this.Controls.Add(this.warningLabel);
      this.Controls.Add(this.comboBox4);
      this.Controls.Add(this.comboBox3);
      this.Controls.Add(this.comboBox2);
      this.Controls.Add(this.comboBox1);
      this.Controls.Add(this.comboBox6);
      this.Controls.Add(this.comboBox5);
      this.Controls.Add(this.textBox);
      this.Controls.Add(this.infoLabel);
      this.Controls.Add(this.radioButton3);
      this.Controls.Add(this.radioButton1);
      this.Controls.Add(this.radioButton2);
      this.Controls.Add(this.checkBox);
      this.Controls.Add(this.valueLabel2);
      this.Controls.Add(this.valueLabel4);
      this.Controls.Add(this.valueLabel1);
      this.Controls.Add(this.captionLabel4);
      this.Controls.Add(this.captionLabel5);
      this.Controls.Add(this.valueLabel3);
      this.Controls.Add(this.valueLabel5);
      this.Controls.Add(this.captionLabel1);
      this.Controls.Add(this.captionLabel2);
      this.Controls.Add(this.captionLabel6);
      this.Controls.Add(this.captionLabel3);
      this.Controls.Add(this.valueLabel6);
      this.Name = LookupString(11570);
      this.Text = LookupString(11570);
      this.Load += new global::System.EventHandler(this.MainForm_Load);
      ((global::System.ComponentModel.ISupportInitialize)this.pictureBox).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal MainForm()
    {
      InitializeComponent();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void pictureBox_Click(object sender, global::System.EventArgs e)
    {
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void MainForm_Load(object sender, global::System.EventArgs e)
    {
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static MainForm()
    {
      global::EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string LookupString(int id)
    {
      // Each id maps to one string, and duplicates such as 11272 give several labels the same
      // text.
      return global::StringResources.StringTable.GetString(id);
    }
  }
}
