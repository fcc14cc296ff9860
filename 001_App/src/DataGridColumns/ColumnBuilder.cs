/*
 * Builds and looks up text columns on a WinForms DataGridView, writes values into rows found by
 * key, and keeps a list of cells with no duplicates. The constructor stores the grid and creates a
 * GridStyleSet; its ErrorCellStyle goes on every column that EnsureColumn adds and on highlighted
 * columns from CreateColumn. Every grid access goes through small static helpers that cast an
 * object argument to the WinForms type and touch one member, so a wrong argument type shows up as
 * an InvalidCastException inside the helper. The static constructor runs InitializeResources
 * before any member is used, so ResolveResource can look up strings from the first instance
 * onward.
 */
namespace DataGridColumns
{
    partial class ColumnBuilder
    {
        /// <summary>
        /// Strings resolved by numeric id in the constructor and held as object; their text comes
        /// from ResourceLookup at run time.
        /// </summary>
        private object resourceText1;
        private object resourceText2;
        private object resourceText3;
        private object resourceText4;
        private object resourceText5;
        private object resourceText6;
        private object resourceText7;
        private object resourceText8;
        private object resourceText9;
        private object resourceText10;
        private object resourceText11;
        private object resourceText12;
        private object resourceText13;
        private object resourceText14;
        private object resourceText15;

        /*
         * Data grid view utilizado para inicializar as configurações de layout das colunas.
         */
        internal object grid;

        /*
         * Conjunto de estilos de célula aplicado às colunas cadastradas.
         */
        internal object cellStyleHolder;

        /// <summary>
        /// These index fields start at -1 in the constructor, the same value IndexOfColumn returns
        /// for a name that is not in the grid.
        /// </summary>
        internal int nameIndex;

        internal int searchIndex;

        internal int lastIndex;

        internal int firstIndex;

        internal int matchIndex;

        internal int pageIndex;

        internal int countIndex;

        internal int startIndex;

        internal int endIndex;

        /// <summary>
        /// Resolved from resources in the constructor, like the numbered resource fields.
        /// </summary>
        internal object valueText;

        internal int auxiliaryIndex;

        /// <summary>
        /// Resolved from resources in the constructor, between the auxiliaryIndex and widthIndex
        /// set-ups.
        /// </summary>
        internal object columnTitle;

        internal int widthIndex;

        internal int orderIndex;

        internal int stateValue;

        /// <summary>
        /// Starts at -2, not -1, so its first value differs from the -1 used by the index fields.
        /// </summary>
        internal int stateCode;

        /// <summary>
        /// Also starts at -2, like stateCode.
        /// </summary>
        internal int modeCode;

        /*
         * Células registradas da grade de dados.
         */
        internal System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell> selectedCells;

        /*
         * Construtor. Carrega os valores referenciados, inicializa os índices das colunas auxiliares e vincula a grade de dados.
         */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ColumnBuilder(System.Windows.Forms.DataGridView dataGridView)
        {
            // These lookups run after the static constructor has called InitializeResources, so
            // the resource table is ready before the first ResolveResource call.
            resourceText1 = ResolveResource(472634);
            resourceText2 = ResolveResource(48496);
            resourceText3 = ResolveResource(209564);
            resourceText4 = ResolveResource(45956);
            resourceText5 = ResolveResource(44764);
            resourceText6 = ResolveResource(458192);
            resourceText7 = ResolveResource(44860);
            resourceText8 = ResolveResource(50936);
            resourceText9 = ResolveResource(8160);
            resourceText10 = ResolveResource(8212);
            resourceText11 = ResolveResource(8264);
            resourceText12 = ResolveResource(28318);
            resourceText13 = ResolveResource(48260);
            resourceText14 = ResolveResource(141816);
            resourceText15 = ResolveResource(28402);
            nameIndex = -1;
            searchIndex = -1;
            lastIndex = -1;
            firstIndex = -1;
            matchIndex = -1;
            pageIndex = -1;
            countIndex = -1;
            startIndex = -1;
            endIndex = -1;
            valueText = ResolveResource(472726);
            auxiliaryIndex = -1;
            columnTitle = ResolveResource(472740);
            widthIndex = -1;
            orderIndex = -1;
            stateValue = -1;
            stateCode = -2;
            modeCode = -2;
            // No method called earlier in the constructor reads grid, so assigning it last is
            // safe; every later instance method reaches the grid through this field.
            grid = dataGridView;
            // Each builder gets its own style set, and every column it styles shares this one
            // ErrorCellStyle instance.
            cellStyleHolder = new GridStyles.GridStyleSet();
        }

        /*
         * Retorna o índice da coluna pelo nome fornecido.
         */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int IndexOfColumn(string name)
        {
            // The Contains check comes first so that a missing name gives -1 without reaching
            // GetColumnByName. The result is the column's position in the Columns collection, not
            // its DisplayIndex: the third column added returns 2 even if the user has dragged it
            // elsewhere.
            if (ContainsColumn(GetColumns(grid), name)) return GetBandIndex(GetColumnByName(GetColumns(grid), name)); else return -1;
        }

        /*
         * Cadastra a coluna numerada pelo nome fornecido, caso ainda não exista, posicionando-a após a coluna anterior.
         */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void EnsureColumn(string name)
        {
            // An empty name returns at once; a null name throws here, outside the try, so the
            // exception reaches the caller.
            if (GetTextLength(name) == 0) return;
            // An existing name makes the call a no-op, so calling it again with the same name adds
            // nothing.
            if (ContainsColumn(GetColumns(grid), name)) return;
            System.Windows.Forms.DataGridViewColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            try
            {
                SetValueType(column, typeof(string));
                SetColumnName(column, name);
                SetHeaderText(column, name);
                // Width is in pixels.
                SetColumnWidth(column, 20);
                SetCellStyle(column, ((GridStyles.GridStyleSet)cellStyleHolder).ErrorCellStyle);
                // Once this line has run, the column stays in the grid even if a later step
                // throws; a failure in an earlier step leaves it out, and the empty catch hides
                // either case.
                AddColumn(GetColumns(grid), column);
                // Only columns added beyond the first six (Index 0 to 5) are moved; earlier ones
                // keep the order in which they were added.
                if (GetBandIndex(column) > 5)
                {
                    // The name must be an integer string: for "8" this gives 7, so the new column
                    // is placed at the DisplayIndex of column "7" plus one. A name that does not
                    // parse makes ParseInt throw, and the column keeps the position AddColumn gave
                    // it.
                    int previous = ParseInt(name) - 1;
                    SetDisplayIndex(column, GetDisplayIndex(GetColumnByName(GetColumns(grid), previous.ToString())) + 1);
                }
            }
            catch { }
        }

        /*
         * Cadastrar coluna na grade de dados.
         */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Windows.Forms.DataGridViewColumn CreateColumn(string name, bool visible, bool highlighted)
        {
            // An existing column is returned unchanged, so visible and highlighted are ignored for
            // it.
            if (ContainsColumn(GetColumns(grid), name))
            {
                return (System.Windows.Forms.DataGridViewColumn)GetColumnByName(GetColumns(grid), name);
            }
            System.Windows.Forms.DataGridViewColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            try
            {
                SetValueType(column, typeof(string));
                SetColumnName(column, name);
                SetHeaderText(column, name);
                SetVisible(column, visible);
                // When highlighted is false the column keeps the grid's default cell style.
                if (highlighted)
                {
                    SetCellStyle(column, ((GridStyles.GridStyleSet)cellStyleHolder).ErrorCellStyle);
                }
                AddColumn(GetColumns(grid), column);
            }
            catch (System.Exception ex) { LogError(GetExceptionMessage(ex)); }
            // The column is returned even after a logged exception, so a caller may receive a
            // column that never reached the grid.
            return column;
        }

        /*
         * Facilitar o cadastro segurado de valores nas células da grade de dados.
         */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool SetRowCell(string key, int cellIndex, string value)
        {
            // A null row makes the method return false without writing anything.
            System.Windows.Forms.DataGridViewRow row = FindRow(key);
            if (row == null) return false;
            // The write goes through GridHelper.TrySetValueAt; true here only means a row was
            // found, and no result from that helper is passed back.
            SetRowCellValue(row, cellIndex, value);
            return true;
        }

        /*
         * Detectar se o controle de tamanho da coluna deve ser utilizado.
         */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsReservedName(string name)
        {
            // The checks run in order and the first match returns true: three prefix tests, one
            // exact match, then any name exactly one character long, e.g. "A". A null name throws
            // at the first StartsWith.
            if (StartsWithText(name, ResolveResource(4282))) return true;
            if (StartsWithText(name, ResolveResource(213090))) return true;
            if (StartsWithText(name, ResolveResource(213076))) return true;
            if (EqualsText(name, ResolveResource(4116))) return true;
            return GetTextLength(name) == 1;
        }

        /*
         * Registrar a célula na lista de células da grade de dados, sem duplicá-la.
         */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void TrackSelectedCell(System.Windows.Forms.DataGridViewCell cell)
        {
            // The list is created on the first call, so selectedCells stays null until a cell is
            // tracked and readers must allow for that.
            if (selectedCells == null) selectedCells = new System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell>();
            // Contains scans the whole list with the default equality comparer, so each call costs
            // time in proportion to the number of cells already tracked.
            if (!selectedCells.Contains(cell)) selectedCells.Add(cell);
        }

        // Construtor estático. Inicializa os recursos.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ColumnBuilder() { InitializeResources(); }

        /// <summary>
        /// Looks up a string by numeric id and returns it as object; callers cast it to string
        /// where they need text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveResource(int id) { return Resources.ResourceLookup.GetString(id); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object c) { return ((System.Windows.Forms.DataGridView)c).Columns; }
        /// <summary>
        /// DataGridViewColumnCollection derives from BaseCollection, so this enumerates columns;
        /// the enumerator returned must be advanced with AdvanceEnumerator before GetCurrentItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOfCollection(object c) { return ((System.Windows.Forms.BaseCollection)c).GetEnumerator(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object c) { return ((System.Collections.IEnumerator)c).Current; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object c) { return ((System.Windows.Forms.DataGridViewColumn)c).Name; }
        /// <summary>
        /// String.StartsWith(string) compares with the current culture, so results can depend on
        /// the machine's culture settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object d) { return ((string)c).StartsWith((string)d); }
        /// <summary>
        /// The == test on strings is ordinal. The two helpers that follow on this line assign the
        /// band's DefaultCellStyle and ReadOnly flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EqualsText(object c, object d) { return (string)c == (string)d; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyle(object c, object d) { ((System.Windows.Forms.DataGridViewBand)c).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)d; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object c, bool d) { ((System.Windows.Forms.DataGridViewBand)c).ReadOnly = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AdvanceEnumerator(object c) { return ((System.Collections.IEnumerator)c).MoveNext(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c) { ((System.IDisposable)c).Dispose(); }
        /// <summary>
        /// Looks a column up by its Name, the same key SetColumnName assigns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsColumn(object c, object d) { return ((System.Windows.Forms.DataGridViewColumnCollection)c).Contains((string)d); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object c, object d) { return ((System.Windows.Forms.DataGridViewColumnCollection)c)[(string)d]; }
        /// <summary>
        /// Index is the band's position in its collection, or -1 while the band is not in a grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object c) { return ((System.Windows.Forms.DataGridViewBand)c).Index; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object c) { return ((string)c).Length; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type ResolveType(System.RuntimeTypeHandle c) { return System.Type.GetTypeFromHandle(c); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValueType(object c, System.Type d) { ((System.Windows.Forms.DataGridViewColumn)c).ValueType = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object c, object d) { ((System.Windows.Forms.DataGridViewColumn)c).Name = (string)d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object c, object d) { ((System.Windows.Forms.DataGridViewColumn)c).HeaderText = (string)d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object c, int d) { ((System.Windows.Forms.DataGridViewColumn)c).Width = d; }
        /// <summary>
        /// Returns the new column's index in the collection; the callers in this class ignore that
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddColumn(object c, object d) { return ((System.Windows.Forms.DataGridViewColumnCollection)c).Add((System.Windows.Forms.DataGridViewColumn)d); }
        /// <summary>
        /// Convert.ToInt32 turns null into 0, throws FormatException for non-numeric text and
        /// OverflowException for values beyond the Int32 range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ParseInt(object c) { return System.Convert.ToInt32((string)c); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDisplayIndex(object c) { return ((System.Windows.Forms.DataGridViewColumn)c).DisplayIndex; }
        /// <summary>
        /// Moving a column's DisplayIndex shifts the display order of the other columns but leaves
        /// their Index values as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDisplayIndex(object c, int d) { ((System.Windows.Forms.DataGridViewColumn)c).DisplayIndex = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object c, bool d) { ((System.Windows.Forms.DataGridViewBand)c).Visible = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c) { return ((System.Exception)c).Message; }
        /// <summary>
        /// CreateColumn passes only the exception message here, not the exception itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogError(object c) { ErrorReporting.ErrorLogger.ReportIfEnabled(c); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogWarning(object c) { ErrorReporting.ErrorLogger.ReportNoStack(c); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object c) { return ((System.Windows.Forms.DataGridView)c).Rows; }
        /// <summary>
        /// Works on any IEnumerable, such as the rows collection from GetRows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object c) { return ((System.Collections.IEnumerable)c).GetEnumerator(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCells(object c) { return ((System.Windows.Forms.DataGridViewRow)c).Cells; }
        /// <summary>
        /// Reads a cell by its position in the row, which matches the owning column's Index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int d) { return ((System.Windows.Forms.DataGridViewCellCollection)c)[d]; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object c) { return ((System.Windows.Forms.DataGridViewCell)c).Value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowCellValue(object c, int d, object e) { App.GridHelpers.GridHelper.TrySetValueAt(c, d, e); }
        /// <summary>
        /// Called once from the static constructor, before any ResolveResource call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeResources() { Startup5.StaticInitializer.Initialize(); } 
    }
}
