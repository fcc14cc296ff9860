/*
 * Shows a result grid whose cells are linked, through the float keys in SideScoreList, to cells of
 * the source DataGridView passed to the constructor, and lets the user rewrite those result cells
 * in bulk. Each key is looked up in ColKeyValue to find its result cell, and GetRowKeyValue
 * decodes the same key into a source-grid column and row. The bulk actions fill a number range or
 * a fixed value, apply a text transform chosen by a button's Tag, or wrap the source text in a
 * prefix and suffix, and each of them ends with RefreshCellStyles. Loading hands the settings
 * controls to SettingsManager, builds the summary tab on demand and calls ReloadData, and closing
 * hands them back and unloads the summary tab if it was built. A separate handler totals the
 * numeric cells of the result grid into the sum, max, average and count labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using App.GridHelpers;
using AppHelpers;
using ComboTools;
using GridStyling;
using Resources;
using SettingsStore;
using Toolkit.Reporting;
using ValueComparison;

namespace GridForms
{
    internal partial class GridReportForm : Form
    {
        #region RandomVariables
        /// <summary>
        /// Display strings fetched by numeric resource id; field initializers run before the
        /// constructor body, so these are set before InitializeComponent.
        /// </summary>
        private string text01 = ResourceLookup.GetString( 460858 );
        private string text02 = ResourceLookup.GetString( 460950 );
        private string text03 = ResourceLookup.GetString( 461018 );
        private string text04 = ResourceLookup.GetString( 461070 );
        private string text05 = ResourceLookup.GetString( 461122 );
        private string text06 = ResourceLookup.GetString( 461174 );
        private string text07 = ResourceLookup.GetString( 58690 );
        private string text08 = ResourceLookup.GetString( 461226 );
        private string text09 = ResourceLookup.GetString( 461294 );
        private string text10 = ResourceLookup.GetString( 225850 );
        private string text11 = ResourceLookup.GetString( 461322 );
        private string text12 = ResourceLookup.GetString( 461374 );
        private string text13 = ResourceLookup.GetString( 461426 );
        private string text14 = ResourceLookup.GetString( 461478 );
        private string text15 = ResourceLookup.GetString( 461530 );
        private string text16 = ResourceLookup.GetString( 461598 );
        private string text17 = ResourceLookup.GetString( 15400 );
        private string text18 = ResourceLookup.GetString( 10972 );
        private string text19 = ResourceLookup.GetString( 461650 );
        private string text20 = ResourceLookup.GetString( 461678 );
        private string text21 = ResourceLookup.GetString( 461730 );
        private string text22 = ResourceLookup.GetString( 461782 );
        private string text23 = ResourceLookup.GetString( 233642 );
        private string text24 = ResourceLookup.GetString( 233710 );
        private string text25 = ResourceLookup.GetString( 14688 );
        private string text26 = ResourceLookup.GetString( 461834 );
        private string text27 = ResourceLookup.GetString( 461926 );
        private string text28 = ResourceLookup.GetString( 461978 );
        private string text29 = ResourceLookup.GetString( 462030 );
        private string text30 = ResourceLookup.GetString( 462082 );
        private string text31 = ResourceLookup.GetString( 462134 );
        private string text32 = ResourceLookup.GetString( 462186 );
        private string text33 = ResourceLookup.GetString( 462238 );
        private string text34 = ResourceLookup.GetString( 462290 );
        private string text35 = ResourceLookup.GetString( 462342 );
        private string text36 = ResourceLookup.GetString( 462410 );
        private string text37 = ResourceLookup.GetString( 462438 );
        private string text38 = ResourceLookup.GetString( 12404 );
        private string text39 = ResourceLookup.GetString( 462554 );
        private string text40 = ResourceLookup.GetString( 10852 );
        private string text41 = ResourceLookup.GetString( 12616 );

        private IContainer components;
        private DataGridView dataGridView1;
        private TabControl pageTabs;
        private Component component01;
        private Component component02;
        private NumericUpDown startNumericUpDown;
        private Component component03;
        private Component component04;
        private Component component05;
        private Component component06;
        internal TextBox ValueBox;
        private Component component07;
        private Component component08;
        private Component component09;
        private Component component10;
        private Component component11;
        private Component component12;
        private Component component13;
        private Component component14;
        private Component component15;
        private Component component16;
        private Component component17;
        private Component component18;
        private Component component19;
        private RadioButton exactMatchRadioButton;
        private RadioButton containsRadioButton;
        private Component component20;
        private Component component21;
        private NumericUpDown digitsNumericUpDown;
        private Component component22;
        private Component component23;
        private Component component24;
        private TextBox suffixTextBox;
        private Component component25;
        private TextBox prefixTextBox;
        private Component component26;
        private Component component27;
        private DataGridView keywordGridView;
        private Component component28;
        private Component component29;
        private ComboBox rangeComboBox;
        private Component component30;
        private Component component31;
        private Label maxLabel;
        private Label averageLabel;
        private Component component32;
        private Component component33;
        private Component component34;
        private Label sumLabel;
        private Component component35;
        private Label countLabel;
        private Component component36;
        private Component component37;
        private Component component38;
        private TextBox filterTextBox;
        private Component component39;
        private CheckBox filterCheckBox2;
        private CheckBox filterCheckBox1;

        private string text42 = ResourceLookup.GetString( 39924 );
        private string text43 = ResourceLookup.GetString( 462646 );
        private string text44 = ResourceLookup.GetString( 462778 );
        /// <summary>
        /// Key under which SettingsManager stores the control values and the window state for this
        /// form on load and on close.
        /// </summary>
        private string settingsKey = ResourceLookup.GetString( 462958 );

        private GridStyles.GridStyleSet Styles = new GridStyles.GridStyleSet( );
        /// <summary>
        /// Guards the summary tab so it is built at most once while it stays loaded, and is
        /// unloaded on close only if it was built.
        /// </summary>
        private bool summaryLoaded;
        private object lastText = "";
        /// <summary>
        /// While true, edits to the result grid are not recorded in gridChanged.
        /// </summary>
        private bool CellEditingLoading;
        private bool gridChanged;
        private Dictionary<string, string> KeywordDict;
        private DataGridView SourceGrid;
        private List<int> SelectedRowIndexList;
        private List<int> SelectedColumnIndexList;
        /// <summary>
        /// Each float here is a key into ColKeyValue for a result cell, and GetRowKeyValue decodes
        /// the same float into a source-grid cell; the bulk actions walk this list by index, so
        /// list position i matches range value i.
        /// </summary>
        private List<float> SideScoreList;
        private Dictionary<float, DataGridViewCell> ColKeyValue;
        #endregion

        /// <summary>
        /// SetupGrids runs before SourceGrid is assigned, so the source grid is still null while it
        /// runs.
        /// </summary>
        internal GridReportForm(DataGridView OuterDG)
        {
            InitializeComponent();
            SetupGrids();

            SourceGrid = OuterDG;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
                components.Dispose( );

            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds a new array on every read; the same controls and order are passed to
        /// SettingsManager on both load and close.
        /// </summary>
        private object[] SettingsControls
        {
            get
            {
                return new object[]
                {
                    pageTabs,
                    rangeComboBox,
                    startNumericUpDown,
                    ValueBox,
                    suffixTextBox,
                    prefixTextBox,
                    digitsNumericUpDown,
                    containsRadioButton,
                    exactMatchRadioButton,
                    filterTextBox
                };
            }
        }

        private void GridReportForm_Load( object sender, EventArgs e )
        {
            SettingsManager.CountMatchingItems( SettingsControls, settingsKey );
            SettingsManager.RestoreWindowLocation( this.FindForm( ), settingsKey );
            ShellHelper.SetFormEnabled( this.FindForm( ), true );

            // Called directly with null arguments so that a restored selection of the summary tab
            // loads it without any click.
            pageTabs_SelectedIndexChanged( null, null );

            ComboSelectionValidator validator = new ComboSelectionValidator( );
            // Checks rangeComboBox after its value has been restored and before the data is
            // loaded.
            validator.Validate( rangeComboBox );

            ReloadData( );
        }

        private void GridReportForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            SettingsManager.MatchesControlValue( SettingsControls, settingsKey );
            SettingsManager.SaveFormState( this.FindForm( ), settingsKey, false );

            // Unloads the summary tab only when it was loaded earlier, after the settings and form
            // state have been saved.
            if( summaryLoaded )
                UnloadSummaryTab( );
        }

        private void pageTabs_SelectedIndexChanged( object sender, EventArgs e )
        {
            // The summary tab (index 2) is built on its first selection; later selections skip it
            // while summaryLoaded stays true.
            if( pageTabs.SelectedIndex == 2 && !summaryLoaded )
                LoadSummaryTab( );
        }

        private void resultGrid_CellValueChanged( object sender, DataGridViewCellEventArgs e )
        {
            if( CellEditingLoading )
                return;

            gridChanged = true;
        }

        /// <summary>
        /// Rebuilds the replacement map from the keyword grid, with column 0 as the key and column
        /// 1 as the replacement.
        /// </summary>
        private void BuildKeywordDictionary( )
        {
            KeywordDict = new Dictionary<string, string>( );

            foreach( DataGridViewRow row in keywordGridView.Rows )
            {
                if( row == null )
                    continue;
                if( row.Cells[ 0 ].Value == null )
                    continue;
                // Rows with a null or empty key are skipped, including the grid's blank new row.
                if( row.Cells[ 0 ].Value.ToString( ).Length == 0 )
                    continue;

                string key = row.Cells[ 0 ].Value.ToString( );
                string value = row.Cells[ 1 ].Value == null ? "" : row.Cells[ 1 ].Value.ToString( );

                // For a duplicate key the first row that was added wins; a row whose key equals
                // its value is never added, so a later duplicate with a different value still gets
                // in.
                if( KeywordDict.ContainsKey( key ) )
                    continue;

                if( key != value )
                    KeywordDict.Add( key, value );
            }
        }

        private void linkLabel10_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            ReloadData( );
        }

        /// <summary>
        /// Returns the result cell for a key, or null when the key is not in ColKeyValue.
        /// </summary>
        private DataGridViewCell GetColKeyValue( float TimeValue )
        {            
            if( ColKeyValue.ContainsKey( TimeValue ) )
                return ColKeyValue[TimeValue];
            else
                return null;
        }

        /// <summary>
        /// Decodes a key from its text form: the integer part is the source column and the fraction
        /// digits give the row, scaled by 10000. A key with no dot means column N of row 0; for
        /// 3.0012 the column is 3 and the part ".0012" is what gets scaled. Convert.ToInt16 throws
        /// OverflowException for indices above 32767 and rounds fractions longer than four digits.
        /// </summary>
        private DataGridViewCell GetRowKeyValue( float TimeValue )
        {
            string TimeLabel = TimeValue.ToString( );
            int DotIndex = TimeLabel.IndexOf( '.' );

            if( DotIndex == -1 )
                return this.SourceGrid.Rows[ 0 ].Cells[ Convert.ToInt16( TimeLabel ) ];

            int CellIndex = Convert.ToInt16( TimeLabel.Remove( DotIndex ) );
            // The fraction text is joined to a looked-up prefix and parsed as a float before
            // scaling.
            float LabelItem = Convert.ToSingle( ResourceLookup.GetString( 8932 ) + TimeLabel.Substring( DotIndex ) );
            int RowIndex = Convert.ToInt16( LabelItem * 10000f );

            return this.SourceGrid.Rows[ RowIndex ].Cells[ CellIndex ];
        }

        /// <summary>
        /// Sets a style for each result cell: a null Tag marks a cell with no link, and the cell's
        /// tooltip text is the reference text, so a value that differs from it gets the link style.
        /// </summary>
        private void RefreshCellStyles( )
        {
            for( int row = 0; row < dataGridView1.Rows.Count; row++ )
            {
                for( int col = 0; col < dataGridView1.Columns.Count; col++ )
                {
                    DataGridViewCell cell = dataGridView1.Rows[ row ].Cells[ col ];

                    if( cell.Tag == null )
                    {
                        cell.Style = ( DataGridViewCellStyle )Styles.DisabledCellStyle;
                        continue;
                    }

                    string value = "";
                    if( cell.Value != null )
                        value = cell.Value.ToString( );

                    if( cell.ToolTipText != value )
                        cell.Style = ( DataGridViewCellStyle )Styles.LinkCellStyle;
                    else
                        cell.Style = ( DataGridViewCellStyle )Styles.NormalCellStyle;
                }
            }
        }

        private void FillRangeButton_Click( object sender, EventArgs e )
        {
            int start = Convert.ToInt16( startNumericUpDown.Value );
            // ExpandNumberRange must return at least SideScoreList.Count items, since item i is
            // written into the cell of key i.
            List<string> values = TextFileHelper.ExpandNumberRange( rangeComboBox.Text, start, SideScoreList.Count );

            for( int i = 0; i < SideScoreList.Count; i++ )
            {
                DataGridViewCell cell = GetColKeyValue( SideScoreList[ i ] );
                cell.Value = values[ i ];
            }

            RefreshCellStyles( );
        }

        private void FillValueButton_Click( object sender, EventArgs e )
        {
            string text = ValueBox.Text;

            for( int i = 0; i < SideScoreList.Count; i++ )
            {
                DataGridViewCell cell = GetColKeyValue( SideScoreList[ i ] );
                cell.Value = text;
            }

            RefreshCellStyles( );
        }

        /// <summary>
        /// The button's Tag holds the operation code passed to ManualFixKeyword.
        /// </summary>
        private void ManualKwdostupy( object sender, EventArgs e )
        {
            this.ManualFixKeyword( Convert.ToInt16( ( sender as Button ).Tag ) );
        }

        /// <summary>
        /// Each transform starts from the cell's tooltip text, not from its current value, so
        /// repeating an operation does not stack on earlier edits. A code not in the switch stores
        /// the tooltip text unchanged, which restores the cell.
        /// </summary>
        private void ManualFixKeyword( int iSelectIndex )
        {
            for( int i = 0; i < SideScoreList.Count; i++ )
            {
                DataGridViewCell cell = GetColKeyValue( SideScoreList[ i ] );
                string text = cell.ToolTipText;

                switch( iSelectIndex )
                {
                    case 1:
                        text = TextFileHelper.ReplaceRegexMatches( text );
                        break;
                    case 2:
                        text = TextFileHelper.FindFirstMatch( text );
                        break;
                    case 3:
                        text = TextFileHelper.StripNonDigits( text );
                        break;
                    case 11:
                        // Codes 11 and 22 keep the first and second piece returned by SplitValue.
                        text = TextFileHelper.SplitValue( text )[ 0 ];
                        break;
                    case 22:
                        text = TextFileHelper.SplitValue( text )[ 1 ];
                        break;
                    case 33:
                        text = TextFileHelper.StripTrailingMarks( text );
                        break;
                    case 44:
                        text = text.ToUpper( );
                        break;
                    case 55:
                        text = text.ToLower( );
                        break;
                    case 66:
                        text = FormatDecimals( text );
                        break;
                    case 77:
                        // Passing i == 0 rebuilds the keyword map only for the first cell, so the
                        // keyword grid is read once per click and the later cells reuse that map.
                        text = ApplyKeywords( i == 0, text );
                        break;
                    case 88:
                        text = text.TrimStart( ).TrimEnd( );
                        break;
                    case 89:
                        text = TextFileHelper.ExtractFilteredChars( text, filterTextBox.Text, filterCheckBox1.Checked, filterCheckBox2.Checked );
                        break;
                }

                GridHelper.StoreCellValue( cell, text );
            }

            RefreshCellStyles( );
        }

        /// <summary>
        /// Reformats each decimal piece of the text to the digit count in digitsNumericUpDown and
        /// keeps all other pieces as they are. For example, with digits at 2 a piece "1.23456" is
        /// sent to FormatWithDigits(1.23456, 2).
        /// </summary>
        private string FormatDecimals( string value )
        {
            TextFileHelper helper = new TextFileHelper( );

            // Text that is empty after StripTrailingMarks is returned unchanged.
            if( TextFileHelper.StripTrailingMarks( value ).Length == 0 )
                return value;

            int digits = Convert.ToInt16( digitsNumericUpDown.Value );
            List<string> parts = TextFileHelper.SplitCharClasses( value, true, true );
            string result = "";

            foreach( string part in parts )
            {
                string item = part;
                // Only pieces that contain a dot and pass IsValidNumber are converted; a failed
                // conversion leaves the piece as it was.
                if( part.IndexOf( '.' ) != -1 && TextFileHelper.IsValidNumber( part ) )
                {
                    try
                    {
                        double number = Convert.ToDouble( part );
                        item = helper.FormatWithDigits( number, digits );
                    }
                    catch { }
                }
                result += item;
            }

            return result;
        }

        /// <summary>
        /// With exact match, returns the replacement for the first key equal to the whole text, or
        /// the text unchanged if none matches. Otherwise each contained key is replaced everywhere
        /// in the dictionary's enumeration order, so a later key can match text an earlier
        /// replacement inserted.
        /// </summary>
        private string ApplyKeywords( bool rebuild, string text )
        {
            if( rebuild )
                BuildKeywordDictionary( );

            foreach( string key in KeywordDict.Keys )
            {
                if( exactMatchRadioButton.Checked )
                {
                    if( text == key )
                        return KeywordDict[ key ];
                    continue;
                }

                if( text.IndexOf( key ) == -1 )
                    continue;

                text = text.Replace( key, KeywordDict[ key ] );
            }

            return text;
        }

        /// <summary>
        /// Prefix and suffix wrap the formatted source-grid value, not the tooltip text. When
        /// either one contains the looked-up marker string, it is expanded into a numbered list
        /// starting at 1 and entry i goes to cell i; otherwise the literal text is used for every
        /// cell.
        /// </summary>
        private void AddPrefixSuffixButton_Click( object sender, EventArgs e )
        {
            string prefix = prefixTextBox.Text;
            string suffix = suffixTextBox.Text;
            List<string> prefixList = null;
            List<string> suffixList = null;

            if( prefix.IndexOf( ResourceLookup.GetString( 17002 ) ) != -1 )
                prefixList = TextFileHelper.ExpandNumberRange( prefix, 1, SideScoreList.Count );

            if( suffix.IndexOf( ResourceLookup.GetString( 17002 ) ) != -1 )
                suffixList = TextFileHelper.ExpandNumberRange( suffix, 1, SideScoreList.Count );

            for( int i = 0; i < SideScoreList.Count; i++ )
            {
                DataGridViewCell cell = GetColKeyValue( SideScoreList[ i ] );
                DataGridViewCell sourceCell = GetRowKeyValue( SideScoreList[ i ] );
                string text = GridHelper.FormatCellValue( sourceCell );

                if( prefixList != null )
                    text = prefixList[ i ] + text;
                else
                    text = prefix + text;

                if( suffixList != null )
                    text = text + suffixList[ i ];
                else
                    text = text + suffix;

                GridHelper.StoreCellValue( cell, text );
            }

            RefreshCellStyles( );
        }

        private void linkLabel2_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            // Passes the fixed id 1003 to Workspace2.LogId.
            Workspace2.LogId( 1003 );
        }

        /// <summary>
        /// Sums every result-grid cell whose formatted text converts to a double, and skips the
        /// rest through the empty catch. For cells "2", "x" and "4" it shows sum 6, max 4, average
        /// 3 and count 2.
        /// </summary>
        private void CalcDtTotalOverlabAfterEdit( Object sender, EventArgs e )
        {
            maxLabel.Text = "";
            averageLabel.Text = "";
            sumLabel.Text = "";

            double maxValue = -99999d;
            double gScore = 0d;
            int gDaum = 0;

            foreach( DataGridViewRow row in dataGridView1.Rows )
            {
                foreach( DataGridViewCell dCell in row.Cells )
                {
                    string ScoreText = GridHelper.FormatCellValue( dCell );
                    try
                    {
                        double iValue = Convert.ToDouble( ScoreText );
                        gScore += iValue;
                        gDaum++;
                        maxValue = Math.Max( maxValue, iValue );
                    }
                    catch { }
                }
            }

            // With no numeric cells the sum, max and average labels stay empty, which also avoids
            // dividing by zero, while the count label still shows 0.
            if( gDaum > 0 )
            {
                sumLabel.Text = gScore.ToString( );
                maxLabel.Text = maxValue.ToString( );
                averageLabel.Text = ( gScore / gDaum ).ToString( );
            }

            countLabel.Text = gDaum.ToString( );
        }
    }
}
