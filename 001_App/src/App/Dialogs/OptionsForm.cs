/*
 * Builds and lays out a Windows Forms options dialog. Each control is created into an object-typed
 * field and then set up through small static helpers, each of which casts its target to the needed
 * WinForms type and sets one property or event. Layout stays suspended on the panel and the form,
 * and the three numeric boxes stay in init mode, while properties are set and children are added.
 * Afterwards each one is resumed and laid out once. Every name, caption and font-family string is
 * fetched from a string table by integer id.
 */
namespace App.Dialogs
{
  internal partial class OptionsForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Dispose releases this only when it is non-null, and DisposeComponent then requires it to
    /// implement IDisposable.
    /// </summary>
    private object components;
    /// <summary>
    /// These fields are typed as object, so a type mismatch surfaces only as an
    /// InvalidCastException inside the helper that casts the field back to its control type.
    /// </summary>
    private object listBox1;
    private object checkBox1;
    private object panel1;
    private object label1;
    private object checkBox2;
    private object radioButton1;
    private object radioButton2;
    private object radioButton3;
    private object radioButton4;
    private object checkBox3;
    private object checkBox4;
    private object numericUpDown1;
    private object numericUpDown2;
    private object numericUpDown3;
    private object label2;
    private object linkLabel1;
    private object radioButton5;
    private object radioButton6;
    private object checkBox5;
    private object button1;
    private object checkBox6;
    private object textBox1;
    private object button2;
    private object textBox2;
    private object textBox3;
    private object textBox4;
    private object button3;
    private object button4;
    private object button5;
    private object checkBox7;
    private object checkBox8;
    private object label3;
    private object label4;
    private object label5;
    private object checkBox9;
    private object checkBox10;

    /// <summary>
    /// Frees components only when disposing is true, and does so before base.Dispose tears down the
    /// form's own controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if ( disposing && components != null )
        DisposeComponent ( components ) ;
      base.Dispose ( disposing ) ;
    }

    /// <summary>
    /// Setup runs in a fixed order: create every control, suspend layout, set properties, add
    /// children to the panel and then the form, and finally resume and lay out. The decimal(int[])
    /// arrays carry the scale in the fourth element's bits 16 to 23, and 196608 is 3 &lt;&lt; 16, a
    /// scale of 3. So { 55, 0, 0, 196608 } is 0.055. numericUpDown1 therefore starts at 0.005 and
    /// numericUpDown3 at 0.056 within 0 to 0.099, and all three step by 0.001.
    /// </summary>
    private void InitializeComponent()
    {
      listBox1 = new System.Windows.Forms.ListBox();
      checkBox1 = new System.Windows.Forms.CheckBox();
      panel1 = new System.Windows.Forms.Panel();
      label1 = new System.Windows.Forms.Label();
      checkBox2 = new System.Windows.Forms.CheckBox();
      radioButton1 = new System.Windows.Forms.RadioButton();
      radioButton2 = new System.Windows.Forms.RadioButton();
      radioButton3 = new System.Windows.Forms.RadioButton();
      radioButton4 = new System.Windows.Forms.RadioButton();
      checkBox3 = new System.Windows.Forms.CheckBox();
      checkBox4 = new System.Windows.Forms.CheckBox();
      numericUpDown1 = new System.Windows.Forms.NumericUpDown();
      numericUpDown2 = new System.Windows.Forms.NumericUpDown();
      numericUpDown3 = new System.Windows.Forms.NumericUpDown();
      label2 = new System.Windows.Forms.Label();
      linkLabel1 = new System.Windows.Forms.LinkLabel();
      radioButton5 = new System.Windows.Forms.RadioButton();
      radioButton6 = new System.Windows.Forms.RadioButton();
      checkBox5 = new System.Windows.Forms.CheckBox();
      button1 = new System.Windows.Forms.Button();
      checkBox6 = new System.Windows.Forms.CheckBox();
      textBox1 = new System.Windows.Forms.TextBox();
      button2 = new System.Windows.Forms.Button();
      textBox2 = new System.Windows.Forms.TextBox();
      textBox3 = new System.Windows.Forms.TextBox();
      textBox4 = new System.Windows.Forms.TextBox();
      button3 = new System.Windows.Forms.Button();
      button4 = new System.Windows.Forms.Button();
      button5 = new System.Windows.Forms.Button();
      checkBox7 = new System.Windows.Forms.CheckBox();
      checkBox8 = new System.Windows.Forms.CheckBox();
      label3 = new System.Windows.Forms.Label();
      label4 = new System.Windows.Forms.Label();
      label5 = new System.Windows.Forms.Label();
      checkBox9 = new System.Windows.Forms.CheckBox();
      checkBox10 = new System.Windows.Forms.CheckBox();
      SuspendControlLayout ( panel1 ) ;
      BeginControlInit ( numericUpDown1 ) ;
      BeginControlInit ( numericUpDown2 ) ;
      BeginControlInit ( numericUpDown3 ) ;
      SuspendFormLayout ( this ) ;

      SetAllowDrop ( listBox1 , true ) ;
      SetAnchor ( listBox1 , System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ;
      SetFormattingEnabled ( listBox1 , true ) ;
      SetItemHeight ( listBox1 , 12 ) ;
      SetLocation ( listBox1 , new System.Drawing.Point ( 12 , 12 ) ) ;
      SetName ( listBox1 , GetText ( 110240 ) ) ;
      SetSelectionMode ( listBox1 , System.Windows.Forms.SelectionMode.MultiSimple ) ;
      SetSize ( listBox1 , new System.Drawing.Size ( 619 , 196 ) ) ;
      SetTabIndex ( listBox1 , 2 ) ;

      SetAnchor ( checkBox1 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( checkBox1 , true ) ;
      SetLocation ( checkBox1 , new System.Drawing.Point ( 97 , 388 ) ) ;
      SetName ( checkBox1 , GetText ( 104554 ) ) ;
      SetSize ( checkBox1 , new System.Drawing.Size ( 60 , 16 ) ) ;
      SetTabIndex ( checkBox1 , 97 ) ;
      SetText ( checkBox1 , GetText ( 110268 ) ) ;
      SetUseVisualStyleBackColor ( checkBox1 , true ) ;

      SetAnchor ( panel1 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ;
      SetBackColor ( panel1 , MakeColor ( 220 , 239 , 255 ) ) ;
      AddControl ( GetPanelControls ( panel1 ) , label1 ) ;
      AddControl ( GetPanelControls ( panel1 ) , checkBox2 ) ;
      AddControl ( GetPanelControls ( panel1 ) , radioButton1 ) ;
      AddControl ( GetPanelControls ( panel1 ) , radioButton2 ) ;
      AddControl ( GetPanelControls ( panel1 ) , radioButton3 ) ;
      AddControl ( GetPanelControls ( panel1 ) , radioButton4 ) ;
      SetLocation ( panel1 , new System.Drawing.Point ( 163 , 412 ) ) ;
      SetName ( panel1 , GetText ( 16622 ) ) ;
      SetSize ( panel1 , new System.Drawing.Size ( 373 , 31 ) ) ;
      SetTabIndex ( panel1 , 96 ) ;

      SetAutoSize ( label1 , true ) ;
      SetLocation ( label1 , new System.Drawing.Point ( 440 , 10 ) ) ;
      SetName ( label1 , GetText ( 6796 ) ) ;
      SetSize ( label1 , new System.Drawing.Size ( 137 , 12 ) ) ;
      SetTabIndex ( label1 , 60 ) ;
      SetText ( label1 , GetText ( 110278 ) ) ;

      SetAutoSize ( checkBox2 , true ) ;
      SetLocation ( checkBox2 , new System.Drawing.Point ( 374 , 9 ) ) ;
      SetName ( checkBox2 , GetText ( 105538 ) ) ;
      SetSize ( checkBox2 , new System.Drawing.Size ( 72 , 16 ) ) ;
      SetTabIndex ( checkBox2 , 32 ) ;
      SetText ( checkBox2 , GetText ( 110304 ) ) ;
      SetUseVisualStyleBackColor ( checkBox2 , true ) ;

      SetAutoSize ( radioButton1 , true ) ;
      SetLocation ( radioButton1 , new System.Drawing.Point ( 278 , 7 ) ) ;
      SetName ( radioButton1 , GetText ( 105614 ) ) ;
      SetSize ( radioButton1 , new System.Drawing.Size ( 47 , 16 ) ) ;
      SetTabIndex ( radioButton1 , 59 ) ;
      SetText ( radioButton1 , GetText ( 110316 ) ) ;
      SetUseVisualStyleBackColor ( radioButton1 , true ) ;

      SetAutoSize ( radioButton2 , true ) ;
      SetLocation ( radioButton2 , new System.Drawing.Point ( 210 , 7 ) ) ;
      SetName ( radioButton2 , GetText ( 105594 ) ) ;
      SetSize ( radioButton2 , new System.Drawing.Size ( 47 , 16 ) ) ;
      SetTabIndex ( radioButton2 , 57 ) ;
      SetText ( radioButton2 , GetText ( 110324 ) ) ;
      SetUseVisualStyleBackColor ( radioButton2 , true ) ;

      SetAutoSize ( radioButton3 , true ) ;
      SetLocation ( radioButton3 , new System.Drawing.Point ( 109 , 7 ) ) ;
      SetName ( radioButton3 , GetText ( 105634 ) ) ;
      SetSize ( radioButton3 , new System.Drawing.Size ( 83 , 16 ) ) ;
      SetTabIndex ( radioButton3 , 58 ) ;
      SetText ( radioButton3 , GetText ( 110332 ) ) ;
      SetUseVisualStyleBackColor ( radioButton3 , true ) ;

      SetAutoSize ( radioButton4 , true ) ;
      SetRadioChecked ( radioButton4 , true ) ;
      SetLocation ( radioButton4 , new System.Drawing.Point ( 15 , 7 ) ) ;
      SetName ( radioButton4 , GetText ( 105574 ) ) ;
      SetSize ( radioButton4 , new System.Drawing.Size ( 83 , 16 ) ) ;
      SetTabIndex ( radioButton4 , 56 ) ;
      SetTabStop ( radioButton4 , true ) ;
      SetText ( radioButton4 , GetText ( 110346 ) ) ;
      SetUseVisualStyleBackColor ( radioButton4 , true ) ;

      SetAnchor ( checkBox3 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( checkBox3 , true ) ;
      SetLocation ( checkBox3 , new System.Drawing.Point ( 505 , 231 ) ) ;
      SetName ( checkBox3 , GetText ( 110360 ) ) ;
      SetSize ( checkBox3 , new System.Drawing.Size ( 15 , 14 ) ) ;
      SetTabIndex ( checkBox3 , 95 ) ;
      SetUseVisualStyleBackColor ( checkBox3 , true ) ;

      SetAnchor ( checkBox4 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( checkBox4 , true ) ;
      SetImage ( checkBox4 , GetIconResource ( ) ) ;
      SetImageAlign ( checkBox4 , System.Drawing.ContentAlignment.TopLeft ) ;
      SetLocation ( checkBox4 , new System.Drawing.Point ( 528 , 230 ) ) ;
      SetName ( checkBox4 , GetText ( 104264 ) ) ;
      SetSize ( checkBox4 , new System.Drawing.Size ( 88 , 16 ) ) ;
      SetTabIndex ( checkBox4 , 94 ) ;
      SetText ( checkBox4 , GetText ( 110380 ) ) ;
      SetTextImageRelation ( checkBox4 , System.Windows.Forms.TextImageRelation.ImageBeforeText ) ;
      SetUseVisualStyleBackColor ( checkBox4 , true ) ;

      SetAnchor ( numericUpDown1 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetDecimalPlaces ( numericUpDown1 , 3 ) ;
      SetIncrement ( numericUpDown1 , new decimal ( new int[] { 1 , 0 , 0 , 196608 } ) ) ;
      SetLocation ( numericUpDown1 , new System.Drawing.Point ( 256 , 257 ) ) ;
      SetMaximum ( numericUpDown1 , new decimal ( new int[] { 55 , 0 , 0 , 196608 } ) ) ;
      SetName ( numericUpDown1 , GetText ( 104874 ) ) ;
      SetSize ( numericUpDown1 , new System.Drawing.Size ( 58 , 21 ) ) ;
      SetTabIndex ( numericUpDown1 , 93 ) ;
      SetValue ( numericUpDown1 , new decimal ( new int[] { 5 , 0 , 0 , 196608 } ) ) ;
      AddValueChanged ( numericUpDown1 , new System.EventHandler ( numericUpDown1_ValueChanged ) ) ;

      SetAnchor ( numericUpDown2 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetDecimalPlaces ( numericUpDown2 , 3 ) ;
      SetIncrement ( numericUpDown2 , new decimal ( new int[] { 1 , 0 , 0 , 196608 } ) ) ;
      SetLocation ( numericUpDown2 , new System.Drawing.Point ( 256 , 227 ) ) ;
      SetMaximum ( numericUpDown2 , new decimal ( new int[] { 55 , 0 , 0 , 196608 } ) ) ;
      SetName ( numericUpDown2 , GetText ( 104844 ) ) ;
      SetSize ( numericUpDown2 , new System.Drawing.Size ( 58 , 21 ) ) ;
      SetTabIndex ( numericUpDown2 , 92 ) ;
      SetValue ( numericUpDown2 , new decimal ( new int[] { 25 , 0 , 0 , 196608 } ) ) ;
      AddValueChanged ( numericUpDown2 , new System.EventHandler ( numericUpDown2_ValueChanged ) ) ;

      SetAnchor ( numericUpDown3 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetDecimalPlaces ( numericUpDown3 , 3 ) ;
      SetIncrement ( numericUpDown3 , new decimal ( new int[] { 1 , 0 , 0 , 196608 } ) ) ;
      SetLocation ( numericUpDown3 , new System.Drawing.Point ( 437 , 227 ) ) ;
      SetMaximum ( numericUpDown3 , new decimal ( new int[] { 99 , 0 , 0 , 196608 } ) ) ;
      SetName ( numericUpDown3 , GetText ( 104780 ) ) ;
      SetSize ( numericUpDown3 , new System.Drawing.Size ( 58 , 21 ) ) ;
      SetTabIndex ( numericUpDown3 , 91 ) ;
      SetValue ( numericUpDown3 , new decimal ( new int[] { 56 , 0 , 0 , 196608 } ) ) ;
      AddValueChanged ( numericUpDown3 , new System.EventHandler ( numericUpDown3_ValueChanged ) ) ;

      SetAnchor ( label2 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ;
      SetAutoSize ( label2 , true ) ;
      SetForeColor ( label2 , BlueColor ( ) ) ;
      SetLocation ( label2 , new System.Drawing.Point ( 562 , 406 ) ) ;
      SetName ( label2 , GetText ( 110392 ) ) ;
      SetSize ( label2 , new System.Drawing.Size ( 41 , 12 ) ) ;
      SetTabIndex ( label2 , 90 ) ;
      SetText ( label2 , GetText ( 110416 ) ) ;
      SetVisible ( label2 , false ) ;

      SetAnchor ( linkLabel1 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( linkLabel1 , true ) ;
      SetFont ( linkLabel1 , new System.Drawing.Font ( (string) GetText ( 11588 ) , 10f , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , (byte) 134 ) ) ;
      SetLocation ( linkLabel1 , new System.Drawing.Point ( 334 , 260 ) ) ;
      SetName ( linkLabel1 , GetText ( 78492 ) ) ;
      SetSize ( linkLabel1 , new System.Drawing.Size ( 133 , 14 ) ) ;
      SetTabIndex ( linkLabel1 , 88 ) ;
      SetLinkTabStop ( linkLabel1 , true ) ;
      SetText ( linkLabel1 , GetText ( 110426 ) ) ;

      SetAnchor ( radioButton5 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( radioButton5 , true ) ;
      SetLocation ( radioButton5 , new System.Drawing.Point ( 26 , 259 ) ) ;
      SetName ( radioButton5 , GetText ( 104212 ) ) ;
      SetSize ( radioButton5 , new System.Drawing.Size ( 95 , 16 ) ) ;
      SetTabIndex ( radioButton5 , 87 ) ;
      SetText ( radioButton5 , GetText ( 110448 ) ) ;
      SetUseVisualStyleBackColor ( radioButton5 , true ) ;

      SetAnchor ( radioButton6 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( radioButton6 , true ) ;
      SetRadioChecked ( radioButton6 , true ) ;
      SetLocation ( radioButton6 , new System.Drawing.Point ( 26 , 229 ) ) ;
      SetName ( radioButton6 , GetText ( 104182 ) ) ;
      SetSize ( radioButton6 , new System.Drawing.Size ( 95 , 16 ) ) ;
      SetTabIndex ( radioButton6 , 86 ) ;
      SetTabStop ( radioButton6 , true ) ;
      SetText ( radioButton6 , GetText ( 110464 ) ) ;
      SetUseVisualStyleBackColor ( radioButton6 , true ) ;

      SetAnchor ( checkBox5 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( checkBox5 , true ) ;
      SetCheckBoxChecked ( checkBox5 , true ) ;
      SetCheckState ( checkBox5 , System.Windows.Forms.CheckState.Checked ) ;
      SetLocation ( checkBox5 , new System.Drawing.Point ( 27 , 294 ) ) ;
      SetName ( checkBox5 , GetText ( 104332 ) ) ;
      SetSize ( checkBox5 , new System.Drawing.Size ( 84 , 16 ) ) ;
      SetTabIndex ( checkBox5 , 82 ) ;
      SetText ( checkBox5 , GetText ( 110480 ) ) ;
      SetUseVisualStyleBackColor ( checkBox5 , true ) ;

      SetAnchor ( button1 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ;
      SetBackColor ( button1 , MakeColor ( 180 , 240 , 90 ) ) ;
      SetFlatStyle ( button1 , System.Windows.Forms.FlatStyle.Flat ) ;
      SetFont ( button1 , new System.Drawing.Font ( (string) GetText ( 11588 ) , 9f , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , (byte) 134 ) ) ;
      SetImageAlign ( button1 , System.Drawing.ContentAlignment.MiddleLeft ) ;
      SetLocation ( button1 , new System.Drawing.Point ( 542 , 418 ) ) ;
      SetName ( button1 , GetText ( 14180 ) ) ;
      SetSize ( button1 , new System.Drawing.Size ( 89 , 24 ) ) ;
      SetTabIndex ( button1 , 71 ) ;
      SetText ( button1 , GetText ( 110494 ) ) ;
      SetUseVisualStyleBackColor ( button1 , false ) ;
      AddClickHandler ( button1 , new System.EventHandler ( button1_Click ) ) ;

      SetAnchor ( checkBox6 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( checkBox6 , true ) ;
      SetCheckBoxChecked ( checkBox6 , true ) ;
      SetCheckState ( checkBox6 , System.Windows.Forms.CheckState.Checked ) ;
      SetLocation ( checkBox6 , new System.Drawing.Point ( 27 , 421 ) ) ;
      SetName ( checkBox6 , GetText ( 110502 ) ) ;
      SetSize ( checkBox6 , new System.Drawing.Size ( 132 , 16 ) ) ;
      SetTabIndex ( checkBox6 , 81 ) ;
      SetText ( checkBox6 , GetText ( 110522 ) ) ;
      SetUseVisualStyleBackColor ( checkBox6 , true ) ;

      SetAllowDrop ( textBox1 , true ) ;
      SetAnchor ( textBox1 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ;
      SetBorderStyle ( textBox1 , System.Windows.Forms.BorderStyle.FixedSingle ) ;
      SetLocation ( textBox1 , new System.Drawing.Point ( 163 , 385 ) ) ;
      SetName ( textBox1 , GetText ( 110544 ) ) ;
      SetSize ( textBox1 , new System.Drawing.Size ( 373 , 21 ) ) ;
      SetTabIndex ( textBox1 , 79 ) ;

      SetAnchor ( button2 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ;
      SetBackColor ( button2 , MakeColor ( 180 , 240 , 90 ) ) ;
      SetFlatStyle ( button2 , System.Windows.Forms.FlatStyle.Flat ) ;
      SetFont ( button2 , new System.Drawing.Font ( (string) GetText ( 11588 ) , 9f , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , (byte) 134 ) ) ;
      SetImageAlign ( button2 , System.Drawing.ContentAlignment.MiddleLeft ) ;
      SetLocation ( button2 , new System.Drawing.Point ( 542 , 383 ) ) ;
      SetName ( button2 , GetText ( 104678 ) ) ;
      SetSize ( button2 , new System.Drawing.Size ( 89 , 23 ) ) ;
      SetTabIndex ( button2 , 78 ) ;
      SetTag ( button2 , GetText ( 528 ) ) ;
      SetText ( button2 , GetText ( 110572 ) ) ;
      SetUseVisualStyleBackColor ( button2 , false ) ;
      AddClickHandler ( button2 , new System.EventHandler ( button2_Click ) ) ;

      SetAllowDrop ( textBox2 , true ) ;
      SetAnchor ( textBox2 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ;
      SetBorderStyle ( textBox2 , System.Windows.Forms.BorderStyle.FixedSingle ) ;
      SetLocation ( textBox2 , new System.Drawing.Point ( 163 , 292 ) ) ;
      SetName ( textBox2 , GetText ( 110586 ) ) ;
      SetSize ( textBox2 , new System.Drawing.Size ( 373 , 21 ) ) ;
      SetTabIndex ( textBox2 , 75 ) ;

      SetAllowDrop ( textBox3 , true ) ;
      SetAnchor ( textBox3 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ;
      SetBorderStyle ( textBox3 , System.Windows.Forms.BorderStyle.FixedSingle ) ;
      SetLocation ( textBox3 , new System.Drawing.Point ( 163 , 355 ) ) ;
      SetName ( textBox3 , GetText ( 110614 ) ) ;
      SetSize ( textBox3 , new System.Drawing.Size ( 373 , 21 ) ) ;
      SetTabIndex ( textBox3 , 74 ) ;

      SetAllowDrop ( textBox4 , true ) ;
      SetAnchor ( textBox4 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ;
      SetBorderStyle ( textBox4 , System.Windows.Forms.BorderStyle.FixedSingle ) ;
      SetLocation ( textBox4 , new System.Drawing.Point ( 163 , 324 ) ) ;
      SetName ( textBox4 , GetText ( 110642 ) ) ;
      SetSize ( textBox4 , new System.Drawing.Size ( 373 , 21 ) ) ;
      SetTabIndex ( textBox4 , 73 ) ;

      SetAnchor ( button3 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ;
      SetBackColor ( button3 , MakeColor ( 180 , 240 , 90 ) ) ;
      SetFlatStyle ( button3 , System.Windows.Forms.FlatStyle.Flat ) ;
      SetFont ( button3 , new System.Drawing.Font ( (string) GetText ( 11588 ) , 9f , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , (byte) 134 ) ) ;
      SetImageAlign ( button3 , System.Drawing.ContentAlignment.MiddleLeft ) ;
      SetLocation ( button3 , new System.Drawing.Point ( 542 , 353 ) ) ;
      SetName ( button3 , GetText ( 110670 ) ) ;
      SetSize ( button3 , new System.Drawing.Size ( 89 , 23 ) ) ;
      SetTabIndex ( button3 , 72 ) ;
      SetTag ( button3 , GetText ( 528 ) ) ;
      SetText ( button3 , GetText ( 110696 ) ) ;
      SetUseVisualStyleBackColor ( button3 , false ) ;
      AddClickHandler ( button3 , new System.EventHandler ( button3_Click ) ) ;

      SetAnchor ( button4 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ;
      SetBackColor ( button4 , MakeColor ( 180 , 240 , 90 ) ) ;
      SetFlatStyle ( button4 , System.Windows.Forms.FlatStyle.Flat ) ;
      SetFont ( button4 , new System.Drawing.Font ( (string) GetText ( 11588 ) , 9f , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , (byte) 134 ) ) ;
      SetImageAlign ( button4 , System.Drawing.ContentAlignment.MiddleLeft ) ;
      SetLocation ( button4 , new System.Drawing.Point ( 542 , 322 ) ) ;
      SetName ( button4 , GetText ( 110710 ) ) ;
      SetSize ( button4 , new System.Drawing.Size ( 89 , 23 ) ) ;
      SetTabIndex ( button4 , 70 ) ;
      SetTag ( button4 , GetText ( 508 ) ) ;
      SetText ( button4 , GetText ( 110736 ) ) ;
      SetUseVisualStyleBackColor ( button4 , false ) ;
      AddClickHandler ( button4 , new System.EventHandler ( button4_Click ) ) ;

      SetAnchor ( button5 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ;
      SetBackColor ( button5 , MakeColor ( 180 , 240 , 90 ) ) ;
      SetFlatStyle ( button5 , System.Windows.Forms.FlatStyle.Flat ) ;
      SetFont ( button5 , new System.Drawing.Font ( (string) GetText ( 11588 ) , 9f , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , (byte) 134 ) ) ;
      SetForeColor ( button5 , BlackColor ( ) ) ;
      SetLocation ( button5 , new System.Drawing.Point ( 542 , 290 ) ) ;
      SetName ( button5 , GetText ( 110750 ) ) ;
      SetSize ( button5 , new System.Drawing.Size ( 89 , 23 ) ) ;
      SetTabIndex ( button5 , 69 ) ;
      SetTag ( button5 , GetText ( 488 ) ) ;
      SetText ( button5 , GetText ( 110776 ) ) ;
      SetUseVisualStyleBackColor ( button5 , false ) ;
      AddClickHandler ( button5 , new System.EventHandler ( button5_Click ) ) ;

      SetAnchor ( checkBox7 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( checkBox7 , true ) ;
      SetCheckBoxChecked ( checkBox7 , true ) ;
      SetCheckState ( checkBox7 , System.Windows.Forms.CheckState.Checked ) ;
      SetLocation ( checkBox7 , new System.Drawing.Point ( 27 , 325 ) ) ;
      SetName ( checkBox7 , GetText ( 104316 ) ) ;
      SetSize ( checkBox7 , new System.Drawing.Size ( 84 , 16 ) ) ;
      SetTabIndex ( checkBox7 , 80 ) ;
      SetText ( checkBox7 , GetText ( 110790 ) ) ;
      SetUseVisualStyleBackColor ( checkBox7 , true ) ;

      SetAnchor ( checkBox8 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( checkBox8 , true ) ;
      SetCheckBoxChecked ( checkBox8 , true ) ;
      SetCheckState ( checkBox8 , System.Windows.Forms.CheckState.Checked ) ;
      SetLocation ( checkBox8 , new System.Drawing.Point ( 27 , 388 ) ) ;
      SetName ( checkBox8 , GetText ( 104584 ) ) ;
      SetSize ( checkBox8 , new System.Drawing.Size ( 60 , 16 ) ) ;
      SetTabIndex ( checkBox8 , 77 ) ;
      SetText ( checkBox8 , GetText ( 110804 ) ) ;
      SetUseVisualStyleBackColor ( checkBox8 , true ) ;

      SetAnchor ( label3 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( label3 , true ) ;
      SetLocation ( label3 , new System.Drawing.Point ( 335 , 231 ) ) ;
      SetName ( label3 , GetText ( 4770 ) ) ;
      SetSize ( label3 , new System.Drawing.Size ( 89 , 12 ) ) ;
      SetTabIndex ( label3 , 85 ) ;
      SetText ( label3 , GetText ( 110814 ) ) ;

      SetAnchor ( label4 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( label4 , true ) ;
      SetLocation ( label4 , new System.Drawing.Point ( 161 , 261 ) ) ;
      SetName ( label4 , GetText ( 4734 ) ) ;
      SetSize ( label4 , new System.Drawing.Size ( 89 , 12 ) ) ;
      SetTabIndex ( label4 , 84 ) ;
      SetText ( label4 , GetText ( 110832 ) ) ;

      SetAnchor ( label5 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( label5 , true ) ;
      SetLocation ( label5 , new System.Drawing.Point ( 161 , 231 ) ) ;
      SetName ( label5 , GetText ( 4674 ) ) ;
      SetSize ( label5 , new System.Drawing.Size ( 89 , 12 ) ) ;
      SetTabIndex ( label5 , 83 ) ;
      SetText ( label5 , GetText ( 110850 ) ) ;

      SetAnchor ( checkBox9 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( checkBox9 , true ) ;
      SetCheckBoxChecked ( checkBox9 , true ) ;
      SetCheckState ( checkBox9 , System.Windows.Forms.CheckState.Checked ) ;
      SetLocation ( checkBox9 , new System.Drawing.Point ( 113 , 354 ) ) ;
      SetName ( checkBox9 , GetText ( 104298 ) ) ;
      SetSize ( checkBox9 , new System.Drawing.Size ( 48 , 16 ) ) ;
      SetTabIndex ( checkBox9 , 89 ) ;
      SetText ( checkBox9 , GetText ( 110868 ) ) ;
      SetUseVisualStyleBackColor ( checkBox9 , true ) ;

      SetAnchor ( checkBox10 , System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ;
      SetAutoSize ( checkBox10 , true ) ;
      SetCheckBoxChecked ( checkBox10 , true ) ;
      SetCheckState ( checkBox10 , System.Windows.Forms.CheckState.Checked ) ;
      SetLocation ( checkBox10 , new System.Drawing.Point ( 27 , 356 ) ) ;
      SetName ( checkBox10 , GetText ( 104242 ) ) ;
      SetSize ( checkBox10 , new System.Drawing.Size ( 84 , 16 ) ) ;
      SetTabIndex ( checkBox10 , 76 ) ;
      SetText ( checkBox10 , GetText ( 110876 ) ) ;
      SetUseVisualStyleBackColor ( checkBox10 , true ) ;

      SetAutoScaleDimensions ( this , new System.Drawing.SizeF ( 6f , 12f ) ) ;
      SetAutoScaleMode ( this , System.Windows.Forms.AutoScaleMode.Font ) ;
      SetClientSize ( this , new System.Drawing.Size ( 643 , 462 ) ) ;
      AddControl ( GetControls ( this ) , checkBox1 ) ;
      AddControl ( GetControls ( this ) , panel1 ) ;
      AddControl ( GetControls ( this ) , checkBox3 ) ;
      AddControl ( GetControls ( this ) , checkBox4 ) ;
      AddControl ( GetControls ( this ) , numericUpDown1 ) ;
      AddControl ( GetControls ( this ) , numericUpDown2 ) ;
      AddControl ( GetControls ( this ) , numericUpDown3 ) ;
      AddControl ( GetControls ( this ) , label2 ) ;
      AddControl ( GetControls ( this ) , linkLabel1 ) ;
      AddControl ( GetControls ( this ) , radioButton5 ) ;
      AddControl ( GetControls ( this ) , radioButton6 ) ;
      AddControl ( GetControls ( this ) , checkBox5 ) ;
      AddControl ( GetControls ( this ) , button1 ) ;
      AddControl ( GetControls ( this ) , checkBox6 ) ;
      AddControl ( GetControls ( this ) , textBox1 ) ;
      AddControl ( GetControls ( this ) , button2 ) ;
      AddControl ( GetControls ( this ) , textBox2 ) ;
      AddControl ( GetControls ( this ) , textBox3 ) ;
      AddControl ( GetControls ( this ) , textBox4 ) ;
      AddControl ( GetControls ( this ) , button3 ) ;
      AddControl ( GetControls ( this ) , button4 ) ;
      AddControl ( GetControls ( this ) , button5 ) ;
      AddControl ( GetControls ( this ) , checkBox7 ) ;
      AddControl ( GetControls ( this ) , checkBox8 ) ;
      AddControl ( GetControls ( this ) , label3 ) ;
      AddControl ( GetControls ( this ) , label4 ) ;
      AddControl ( GetControls ( this ) , label5 ) ;
      AddControl ( GetControls ( this ) , checkBox9 ) ;
      AddControl ( GetControls ( this ) , checkBox10 ) ;
      AddControl ( GetControls ( this ) , listBox1 ) ;
      SetFormName ( this , GetText ( 110890 ) ) ;
      SetText ( this , GetText ( 110890 ) ) ;
      ResumeControlLayout ( panel1 , false ) ;
      PerformControlLayout ( panel1 ) ;
      EndControlInit ( numericUpDown1 ) ;
      EndControlInit ( numericUpDown2 ) ;
      EndControlInit ( numericUpDown3 ) ;
      ResumeFormLayout ( this , false ) ;
      PerformFormLayout ( this ) ;
    }

    /// <summary>
    /// The static constructor has already run by the time this instance constructor starts.
    /// </summary>
    internal OptionsForm()
    {
      // Runs the loader hook before any control exists.
      InitializeStartup ( ) ;
      InitializeComponent ( ) ;
    }

    /// <summary>
    /// Subscribed to button5's Click in InitializeComponent, and likewise for the four button
    /// handlers below.
    /// </summary>
    private void button5_Click(object sender, System.EventArgs e)
    {
    }

    private void button4_Click(object sender, System.EventArgs e)
    {
    }

    private void button3_Click(object sender, System.EventArgs e)
    {
    }

    private void button2_Click(object sender, System.EventArgs e)
    {
    }

    private void button1_Click(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// ValueChanged is subscribed only after SetValue, so the initial values assigned in
    /// InitializeComponent do not invoke this handler.
    /// </summary>
    private void numericUpDown2_ValueChanged(object sender, System.EventArgs e)
    {
    }

    private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
    {
    }

    private void numericUpDown3_ValueChanged(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Runs once, before the first instance is created or a static member is used.
    /// </summary>
    static OptionsForm() => InitializeStatics();
    internal static void DisposeComponent(object target) => ((System.IDisposable) target).Dispose();
    internal static void SuspendControlLayout(object target) => ((System.Windows.Forms.Control) target).SuspendLayout();
    /// <summary>
    /// Must pair with EndControlInit; between the two calls NumericUpDown defers its range checks
    /// on Value.
    /// </summary>
    internal static void BeginControlInit(object target) => ((System.ComponentModel.ISupportInitialize) target).BeginInit();
    internal static void SuspendFormLayout(object target) => ((System.Windows.Forms.Control) target).SuspendLayout();
    internal static void SetAllowDrop(object target, bool value) => ((System.Windows.Forms.Control) target).AllowDrop = value;
    internal static void SetAnchor(object target, System.Windows.Forms.AnchorStyles value) => ((System.Windows.Forms.Control) target).Anchor = value;
    internal static void SetFormattingEnabled(object target, bool value) => ((System.Windows.Forms.ListControl) target).FormattingEnabled = value;
    internal static void SetItemHeight(object target, int value) => ((System.Windows.Forms.ListBox) target).ItemHeight = value;
    internal static void SetLocation(object target, System.Drawing.Point value) => ((System.Windows.Forms.Control) target).Location = value;
    /// <summary>
    /// Returns object; SetName, SetText and the Font constructor cast the result to string, while
    /// SetTag stores it uncast.
    /// </summary>
    internal static object GetText(int id) => StringResources.StringTable.GetString(id);
    /// <summary>
    /// A null string-table entry passes the cast and is assigned as-is.
    /// </summary>
    internal static void SetName(object target, object value) => ((System.Windows.Forms.Control) target).Name = (string) value;
    internal static void SetSelectionMode(object target, System.Windows.Forms.SelectionMode value) => ((System.Windows.Forms.ListBox) target).SelectionMode = value;
    internal static void SetSize(object target, System.Drawing.Size value) => ((System.Windows.Forms.Control) target).Size = value;
    internal static void SetTabIndex(object target, int value) => ((System.Windows.Forms.Control) target).TabIndex = value;
    internal static void SetAutoSize(object target, bool value) => ((System.Windows.Forms.Control) target).AutoSize = value;
    internal static void SetText(object target, object value) => ((System.Windows.Forms.Control) target).Text = (string) value;
    internal static void SetUseVisualStyleBackColor(object target, bool value) => ((System.Windows.Forms.ButtonBase) target).UseVisualStyleBackColor = value;
    /// <summary>
    /// The three-argument FromArgb gives full alpha 255, and any component outside 0 to 255 throws
    /// ArgumentException.
    /// </summary>
    internal static System.Drawing.Color MakeColor(int red, int green, int blue) => System.Drawing.Color.FromArgb(red, green, blue);
    internal static void SetBackColor(object target, System.Drawing.Color value) => ((System.Windows.Forms.Control) target).BackColor = value;
    internal static object GetPanelControls(object target) => ((System.Windows.Forms.Control) target).Controls;
    /// <summary>
    /// Adding a control to a collection makes that collection's owner the control's parent, so the
    /// six panel children are positioned relative to panel1.
    /// </summary>
    internal static void AddControl(object collection, object control) => ((System.Windows.Forms.Control.ControlCollection) collection).Add((System.Windows.Forms.Control) control);
    internal static void SetRadioChecked(object target, bool value) => ((System.Windows.Forms.RadioButton) target).Checked = value;
    /// <summary>
    /// Casts to RadioButton, so it cannot serve the link label; SetLinkTabStop covers that case.
    /// </summary>
    internal static void SetTabStop(object target, bool value) => ((System.Windows.Forms.RadioButton) target).TabStop = value;
    internal static object GetIconResource() => swtoolbar.Properties.Resources.GetImage();
    /// <summary>
    /// The value must be an Image or null, otherwise the cast throws.
    /// </summary>
    internal static void SetImage(object target, object value) => ((System.Windows.Forms.ButtonBase) target).Image = (System.Drawing.Image) value;
    internal static void SetImageAlign(object target, System.Drawing.ContentAlignment value) => ((System.Windows.Forms.ButtonBase) target).ImageAlign = value;
    internal static void SetTextImageRelation(object target, System.Windows.Forms.TextImageRelation value) => ((System.Windows.Forms.ButtonBase) target).TextImageRelation = value;
    internal static void SetDecimalPlaces(object target, int value) => ((System.Windows.Forms.NumericUpDown) target).DecimalPlaces = value;
    internal static void SetIncrement(object target, decimal value) => ((System.Windows.Forms.NumericUpDown) target).Increment = value;
    /// <summary>
    /// Minimum is never set here, so it keeps NumericUpDown's default of 0.
    /// </summary>
    internal static void SetMaximum(object target, decimal value) => ((System.Windows.Forms.NumericUpDown) target).Maximum = value;
    /// <summary>
    /// Outside init mode, a value outside Minimum to Maximum throws ArgumentOutOfRangeException.
    /// </summary>
    internal static void SetValue(object target, decimal value) => ((System.Windows.Forms.NumericUpDown) target).Value = value;
    internal static void AddValueChanged(object target, object handler) => ((System.Windows.Forms.NumericUpDown) target).ValueChanged += (System.EventHandler) handler;
    internal static System.Drawing.Color BlueColor() => System.Drawing.Color.Blue;
    internal static void SetForeColor(object target, System.Drawing.Color value) => ((System.Windows.Forms.Control) target).ForeColor = value;
    internal static void SetVisible(object target, bool value) => ((System.Windows.Forms.Control) target).Visible = value;
    internal static void SetFont(object target, object value) => ((System.Windows.Forms.Control) target).Font = (System.Drawing.Font) value;
    internal static void SetLinkTabStop(object target, bool value) => ((System.Windows.Forms.LinkLabel) target).TabStop = value;
    /// <summary>
    /// Checked = true already yields CheckState.Checked, so the SetCheckState call that follows
    /// agrees with it.
    /// </summary>
    internal static void SetCheckBoxChecked(object target, bool value) => ((System.Windows.Forms.CheckBox) target).Checked = value;
    internal static void SetCheckState(object target, System.Windows.Forms.CheckState value) => ((System.Windows.Forms.CheckBox) target).CheckState = value;
    internal static void SetFlatStyle(object target, System.Windows.Forms.FlatStyle value) => ((System.Windows.Forms.ButtonBase) target).FlatStyle = value;
    internal static void AddClickHandler(object target, object handler) => ((System.Windows.Forms.Control) target).Click += (System.EventHandler) handler;
    internal static void SetBorderStyle(object target, System.Windows.Forms.BorderStyle value) => ((System.Windows.Forms.TextBoxBase) target).BorderStyle = value;
    internal static void SetTag(object target, object value) => ((System.Windows.Forms.Control) target).Tag = value;
    internal static System.Drawing.Color BlackColor() => System.Drawing.Color.Black;
    /// <summary>
    /// With AutoScaleMode.Font, the 6 by 12 design-time font size is compared with the runtime
    /// font, and the form is scaled by that ratio.
    /// </summary>
    internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value) => ((System.Windows.Forms.ContainerControl) target).AutoScaleDimensions = value;
    internal static void SetAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value) => ((System.Windows.Forms.ContainerControl) target).AutoScaleMode = value;
    /// <summary>
    /// ClientSize excludes the borders and title bar, so the 643 by 462 outer window ends up
    /// larger.
    /// </summary>
    internal static void SetClientSize(object target, System.Drawing.Size value) => ((System.Windows.Forms.Form) target).ClientSize = value;
    internal static object GetControls(object target) => ((System.Windows.Forms.Control) target).Controls;
    internal static void SetFormName(object target, object value) => ((System.Windows.Forms.Control) target).Name = (string) value;
    /// <summary>
    /// Passing false skips the immediate layout, which PerformControlLayout then runs explicitly.
    /// </summary>
    internal static void ResumeControlLayout(object target, bool performLayout) => ((System.Windows.Forms.Control) target).ResumeLayout(performLayout);
    internal static void PerformControlLayout(object target) => ((System.Windows.Forms.Control) target).PerformLayout();
    internal static void EndControlInit(object target) => ((System.ComponentModel.ISupportInitialize) target).EndInit();
    /// <summary>
    /// Resumed only after the panel is resumed and all three numeric boxes have ended init, so the
    /// form lays out children that are fully set up.
    /// </summary>
    internal static void ResumeFormLayout(object target, bool performLayout) => ((System.Windows.Forms.Control) target).ResumeLayout(performLayout);
    internal static void PerformFormLayout(object target) => ((System.Windows.Forms.Control) target).PerformLayout();
    internal static void InitializeStartup() => Bootstrap2.Loader2.DoNothing();
    /// <summary>
    /// Called only from the static constructor, so the embedded resources are initialized before
    /// any instance exists.
    /// </summary>
    internal static void InitializeStatics() => EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
  }
}
