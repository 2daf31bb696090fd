/*
 * Shows a dialog grid with one row per filter field, where the user picks an operator and types a
 * value, and turns the filled rows into one filter string. The string uses DataTable expression
 * syntax, with conditions joined by AND. The caller must set three parallel arrays before
 * ShowDialog: Load checks that they are present and of equal length, then Shown fills the grid and
 * opens the default field's value cell for editing. Pressing Search calls BuildFilter, which
 * stores the result, and the caller reads it afterwards with GetFilter. Enter inside the grid is
 * redirected to the Search button's Alt+F mnemonic.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;

namespace lanroVio
{
    /// <summary>
    /// Formatka do budowania filtru na podstawie listy pól, na których mają być wykonane operacje logiczne i list wartosci do porównania
    /// </summary>
    /// 
    /// <remarks>
    ///     <para>Listy pól, nazw i typów muszą mieć tę samą liczbę elementów</para>
    ///     <para>
    ///         <para>Używaj w taki sposób</para>
    ///         <para>F_FilterBuilderForm fbp = new F_FilterBuilderForm();</para>
    ///         <para>fbp.Fields4Filter = fields4Filter;   // Pola wyświetlane w kolumnie Pole</para>
    ///         <para>fbp.Fields4FilterType = fields4FilterType;      // Typy poszczególnych pól, "D" - date, "S" - string, "N" - number</para>
    ///         <para>fbp.FieldsNames = fieldsNames;        // Nazwy kolumn wprowadzane do filtru</para>
    ///         <para>fbp.ShowDialog();</para>
    ///         <para>string filtr = fbp.GetFilter();</para>
    ///     </para>
    /// </remarks>
    public class F_FilterBuilderForm : Form
    {
        #region Pola klasy

        /// <summary>
        /// Pola pól, na których będą wykonane operacje filtrujące wprowadzane przez użytkownika 
        /// </summary>
        private string[] _fields;
        /// <summary>
        /// Column names written into the filter, index-aligned with _fields and _fieldsType; the
        /// grid labels from _fields are only displayed.
        /// </summary>
        private string[] _fieldsName;
        /// <summary>
        /// Typy pól, może się przydać przy zamianach daty
        /// </summary>
        private string[] _fieldsType;
        /// <summary>
        ///  Używane przy deklarowaniu parametrów filtrujących
        /// </summary>
        private string _filterString = "";
        /// <summary>
        /// Label of the row whose value cell gets focus on show; BuildFilter overwrites it with the
        /// current row's label, so a caller can read DefaultField back and pass it to the next
        /// dialog.
        /// </summary>
        private string _defaultField = "";
        #endregion

        #region Pola formatki

        private System.ComponentModel.IContainer components;
        private Panel panBottom;
        /// <summary>
        /// Prosta klasa po to tylko aby zmienić standardową akcję po naciśnięciu
        /// klawisza Enter
        /// </summary>
        public class myDataGrid : System.Windows.Forms.DataGridView
        {
            /// <summary>
            /// Właściwość Replacement4Enter do deklaracji literki (literek?) zastępczej
            /// dla klawisza Enter
            /// </summary>
            private string _replacement4Enter = "f";
            /// <summary>
            /// The letter sent with Alt when Enter is pressed; "f" pairs with the "&amp;Filtruj"
            /// text of btnSearch.
            /// </summary>
            public string Replacement4Enter
            {
                get { return _replacement4Enter; }
                set { _replacement4Enter = value; }
            }
            /// <summary>
            /// Tu zastępujemy klawisz Enter wysyłając komunikat o skierowaniu
            /// Enter do shortcuta np. alt+f = &Filtruj
            /// </summary>
            /// <param name="keyData">Zmienna z wciśniętym klawiszem</param>
            protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
            {
                // Return is turned into "%f" (Alt+F), which clicks the Search button; returning
                // true stops the grid's own Enter handling, such as moving to the next row.
                if (keyData == Keys.Return)
                {
                    SendKeys.Send("%" + _replacement4Enter);
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }
        }
        
        /// <summary>
        /// Columns are addressed by index throughout: 0 is the field label, 1 the operator, 2 the
        /// value.
        /// </summary>
        private myDataGrid dgMain;
        private Button btnCancel;
        private Button btnSearch;
        private DataGridViewTextBoxColumn Pole;
        private DataGridViewComboBoxColumn Operand;
        private DataGridViewTextBoxColumn Value;
        #endregion
        #region Methods
        /// <summary>
        /// Labels shown in column 0, one grid row each.
        /// </summary>
        public string[] Fields4Filter
        {
            get { return _fields;}
            set { _fields = value; }
        }
        public string[] FieldsNames
        {
            get { return _fieldsName;}
            set { _fieldsName = value; }
        }
        /// <summary>
        /// One code per field: "S" string, "D" date, "N" number; any other code makes BuildFilter
        /// skip the row's value.
        /// </summary>
        public string[] Fields4FilterType
        {
            get { return _fieldsType;}
            set { _fieldsType = value; }
        }
        /// <summary>
        /// Must equal one of the Fields4Filter labels to have any effect on focus.
        /// </summary>
        public string DefaultField
        {
            get { return _defaultField;}
            set { _defaultField = value; }
        }
        /// <summary>
        /// Zwraca zbudowany filtr
        /// </summary>
        public string GetFilter()
        {
            return _filterString;
        }
        /// <summary>
        /// Dodajmy pola filtrowane do grida
        /// </summary>
        private void AddFieldsToGrid()
        {
            int i = 0;
            // Jesli mamy przekazane nazwy pol w fields, to dodajmy do nich rekordy w grida
            if (_fields != null)
            {
                // Setting RowCount creates exactly one empty row per field before the cells are
                // filled by index.
                dgMain.RowCount = _fields.Length;
                foreach (string cx in _fields)
                {
                    dgMain[0, i].Value = cx;

                    // String fields start with the "Podobne" (Like) operator and all others with
                    // "=", so every row has an operator even if the user never opens the combo.
                    if (_fieldsType[i] == "S")
                        dgMain[1, i].Value = "Podobne";
                    else
                        dgMain[1, i].Value = "=";

                    i++;
                }
            }
        }
        private void SetDefaultField4Edit()
        {
            for (int i = 0; i < dgMain.RowCount; i++)
            {
                // Compares the visible label, not the column name; when no label matches, no cell
                // is put in edit mode.
                if (dgMain[0, i].Value.ToString().Equals(_defaultField))
                {
                    DataGridViewCell cell = dgMain.Rows[i].Cells[2];
                    dgMain.CurrentCell = cell;
                    dgMain.BeginEdit(false);
                }
            }
        }
        /// <summary>
        /// Dokonaj filtrowania danych w tabeli w oparciu o listę wpisanych danych, list fields i fieldsName
        /// </summary>
        private void BuildFilter()
        {
            StringBuilder myResult = new StringBuilder();
            string param4Filter = "";
            string value4Filter = "";
            string operand4Filter = "";
            // Remembers the label of the row the user was on, for DefaultField.
            if (dgMain.CurrentCell.RowIndex >= 0)
                _defaultField = dgMain[0, dgMain.CurrentCell.RowIndex].Value.ToString();

            // uwaga: na koncu nie może być AND, wiec jest obcinany po zbudowaniu filtra
            for (int i = 0; i < dgMain.RowCount; i++)
            {
                // Rows with a typed value build a comparison; rows with an empty value count only
                // if the value cell was locked by choosing an IS NULL operator.
                if (Convert.ToString(dgMain[2, i].Value) != "")
                {
                    value4Filter = "";
                    // Przerób to co wpisane w filtr na postac DataTable.Select(filtr)
                    switch (_fieldsType[i])
                    {
                        case "S":
                            {
                                // Single quotes are doubled so the text stays inside the quoted
                                // literal; for example O'Neil becomes 'O''Neil'.
                                value4Filter = Convert.ToString(dgMain[2, i].Value).Replace("'", "''");
                                param4Filter = "({0} {1} '{2}') AND ";
                                break;
                            }
                        case "D":
                            {
                                DateTime mydate;
                                try
                                {
                                    // Sprobuj zamieniac dla tego filtra wszystkie daty na jakis standardowy fomat
                                    mydate = Convert.ToDateTime(dgMain[2, i].Value);
                                    // Dates are written month first with the invariant culture,
                                    // the form the # literal expects; text that does not convert
                                    // leaves the value empty and the row is skipped.
                                    value4Filter = string.Format(CultureInfo.InvariantCulture, "{0:MM/dd/yyyy}", mydate);
                                }
                                catch
                                {
                                    value4Filter = "";
                                }
                                // Each pattern ends with " AND " so conditions can be appended one
                                // after another.
                                param4Filter = "({0} {1} #{2}#) AND ";
                                break;
                            }
                        case "N":
                            {
                                try
                                {
                                    decimal result = 0;
                                    if (decimal.TryParse(Convert.ToString(dgMain[2, i].Value),out result))
                                    {
                                        // The parsed number is written in the invariant culture
                                        // because filter expressions take a dot as decimal
                                        // separator; for example "12,5" becomes 12.5. Text that
                                        // fails TryParse leaves the value empty and the row is
                                        // skipped.
                                        value4Filter = result.ToString(CultureInfo.InvariantCulture);
                                    }
                                }
                                catch
                                {
                                    // decimal error
                                    value4Filter = "";
                                }
                                // Numbers get no quotes.
                                param4Filter = "({0} {1} {2}) AND ";
                                break;
                            }
                    }
                    // An empty value, from bad input or an unknown type code, drops the row
                    // entirely.
                    if (value4Filter != "")
                    {
                        // The operator text from column 1 decides the comparison; "=", "<", ">"
                        // and "<>" fall through to the default and are used as typed.
                        switch (dgMain[1, i].Value.ToString())
                        {
                            case "Podobne":
                                {
                                    operand4Filter = "Like";
                                    // Wildcards and brackets typed by the user are put in brackets,
                                    // so they match as plain characters; for example "50%" gives
                                    // '%50[%]%'.
                                    value4Filter = "%" + Regex.Replace(value4Filter, @"[\[\]*%]", "[$0]") + "%";
                                    // Non-string patterns have no quotes of their own, so the Like
                                    // pattern is quoted here; for example "12" on an "N" field
                                    // gives (Col Like '%12%').
                                    if (_fieldsType[i] != "S")
                                        value4Filter = "'" + value4Filter + "'";
                                    break;
                                }
                            case "Nie podobne":
                                {
                                    operand4Filter = "NOT Like";
                                    // Same escaping and wrapping as "Podobne", only the operator
                                    // is negated.
                                    value4Filter = "%" + Regex.Replace(value4Filter, @"[\[\]*%]", "[$0]") + "%";
                                    if (_fieldsType[i] != "S")
                                        value4Filter = "'" + value4Filter + "'";
                                    break;
                                }
                            default:
                                {
                                    operand4Filter = dgMain[1, i].Value.ToString();
                                    break;
                                }
                        }
                        // wpisz wyrażenie zawierające warunki logiczne rozdzielone AND
                        myResult.Append(string.Format(param4Filter, _fieldsName[i], operand4Filter, value4Filter));
                    }
                }
                else if (dgMain[2, i].ReadOnly == true)
                {
                    // These literals must match the combo items in InitializeComponent exactly.
                    if (dgMain[1, i].Value.ToString() == "jest puste")
                        myResult.Append(_fieldsName[i] + " IS NULL AND ");
                    else if (dgMain[1, i].Value.ToString() == "nie jest puste")
                        myResult.Append(_fieldsName[i] + " IS NOT NULL AND ");
                }
            }
            // obetnij koncowe AND
            _filterString = "";
            // Drops the last four characters, "AND ", from the trailing " AND "; for "(A = 1) AND
            // " this leaves "(A = 1) ". With no conditions the filter stays "".
            if (myResult.Length > 3)                    
                _filterString = myResult.ToString().Substring(0, myResult.ToString().Length - 4);
        }
        #endregion

        /// <summary>
        /// Konstruktor formatki
        /// </summary>
        /// 
        /// <remarks>
        ///     <para>
        ///         <para>Usage:</para>
        ///         <para>F_FilterBuilderForm fbp = new F_FilterBuilderForm();</para>
        ///         <para>fbp.Fields4FilterType = fields4FilterType;     // Typy poszczególnych pól, "D" - date, "S" - string, "N" - number</para>
        ///         <para>fbp.Fields4Filter = fields4Filter;             // Pola wyświetlane w kolumnie Pole</para>
        ///         <para>fbp.FieldsNames = new string[] {"Nazwa", "Imie", "NIP", "Wartosc", "Data", "Magazyny", "Pesel"} ;      // Nazwy kolumn wprowadzane do filtru</para>
        ///     </para>
        /// </remarks>
        public F_FilterBuilderForm()
        {
            InitializeComponent();
            // The header is centred separately; the column's DefaultCellStyle aligns only the data
            // cells.
            this.dgMain.Columns["Operand"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgMain.Focus();
            // The combo handler can only be attached once the grid creates its editing control,
            // which happens here.
            dgMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgMain_EditingControlShowing);
        }
        void dgMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox cb = e.Control as ComboBox;
            if (cb != null)
            {
                // The grid reuses one editing ComboBox across cells, so removing before adding
                // keeps exactly one handler attached.
                cb.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
                cb.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // combo.Text is the newly chosen item, available before the cell value is committed.
            ComboBox combo = (ComboBox)sender;
            string comboInput = combo.Text;

            if (comboInput == "jest puste" || comboInput == "nie jest puste")
            {

                // The value is cleared and locked so that BuildFilter sees an empty, read-only
                // cell and emits IS NULL or IS NOT NULL.
                this.dgMain[2, this.dgMain.CurrentRow.Index].Value = null;
                this.dgMain[2, this.dgMain.CurrentRow.Index].ReadOnly = true;
                this.dgMain[2, this.dgMain.CurrentRow.Index].Style.BackColor = Color.Gray;
                
            }
            else
            {
                // Any other operator unlocks the value cell again and restores its white
                // background.
                this.dgMain[2, this.dgMain.CurrentRow.Index].Style.BackColor = Color.White;
                this.dgMain[2, this.dgMain.CurrentRow.Index].ReadOnly = false;
            }


        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // _filterString is not touched, so GetFilter still returns the previous result, or ""
            // on a new form.
            Close();
        }

        private void F_FilterBuilderForm_Load(object sender, EventArgs e)
        {
            // BuildFilter and AddFieldsToGrid index all three arrays with the same row number, so
            // unequal lengths are refused here.
            if ((_fields == null)||(_fieldsName == null)||(_fieldsType == null)||
                (_fields.Length != _fieldsName.Length)||(_fields.Length != _fieldsType.Length))
            {
                MessageBox.Show("Musisz ustawić właściwości: Field4FilterType, Fields4Filter i FiledsName o tej samej liczbie elementów");
                Close();
            }
        }

        private void F_FilterBuilderForm_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so the grid is filled only after the arrays have been
            // validated; the default cell is chosen after the rows exist.
            dgMain.Focus();
            AddFieldsToGrid();
            SetDefaultField4Edit();
        }
        /// <summary>
        /// Uniemożliw edycję w kolumnie pierwszej
        /// </summary>
        private void dgMain_SelectionChanged(object sender, EventArgs e)
        {
            // Column 0 is read-only, so any move onto it is redirected to the value cell of the
            // same row.
            if ((dgMain.CurrentCell != null) && (dgMain.CurrentCell.ColumnIndex == 0))
                dgMain.CurrentCell = dgMain[2, dgMain.CurrentCell.RowIndex];
        }
        /// <summary>
        /// Po wciśnięciu przycisku Szukaj zbuduj filtr
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The filter must be built before Close; the button's DialogResult of OK is what
            // ShowDialog returns.
            BuildFilter();
            Close();
        }

        
        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the columns are added in the order Pole, Operand, Value, which fixes
        /// the indices 0, 1, 2 used in code. The Operand item strings are the literals that
        /// BuildFilter and the combo handler compare against.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_FilterBuilderForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgMain = new F_FilterBuilderForm.myDataGrid();
            this.Pole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operand = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.SuspendLayout();
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnCancel);
            this.panBottom.Controls.Add(this.btnSearch);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 299);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(611, 38);
            this.panBottom.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(514, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Anuluj";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(10, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(87, 27);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "&Filtruj";
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgMain
            // 
            this.dgMain.AllowUserToAddRows = false;
            this.dgMain.AllowUserToDeleteRows = false;
            this.dgMain.AllowUserToResizeColumns = false;
            this.dgMain.AllowUserToResizeRows = false;
            this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Pole,
            this.Operand,
            this.Value});
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.MultiSelect = false;
            this.dgMain.Name = "dgMain";
            this.dgMain.Replacement4Enter = "f";
            this.dgMain.RowHeadersVisible = false;
            this.dgMain.ShowEditingIcon = false;
            this.dgMain.Size = new System.Drawing.Size(611, 299);
            this.dgMain.TabIndex = 1;
            this.dgMain.SelectionChanged += new System.EventHandler(this.dgMain_SelectionChanged);
            // 
            // Pole
            // 
            this.Pole.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Pole.DefaultCellStyle = dataGridViewCellStyle1;
            this.Pole.DividerWidth = 1;
            this.Pole.Frozen = true;
            this.Pole.HeaderText = "Pole";
            this.Pole.Name = "Pole";
            this.Pole.ReadOnly = true;
            this.Pole.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Pole.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Pole.Width = 160;
            // 
            // Operand
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Operand.DefaultCellStyle = dataGridViewCellStyle2;
            this.Operand.Frozen = true;
            this.Operand.HeaderText = "Operacja";
            this.Operand.Items.AddRange(new object[] {
            "=",
            "<",
            ">",
            "<>",
            "Podobne",
            "Nie podobne",
            "jest puste",
            "nie jest puste"});
            this.Operand.Name = "Operand";
            this.Operand.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Operand.Width = 80;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.Value.DefaultCellStyle = dataGridViewCellStyle3;
            this.Value.HeaderText = "Szukana wartość";
            this.Value.Name = "Value";
            this.Value.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // F_FilterBuilderForm
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(611, 337);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_FilterBuilderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wpisz warunki filtrowania";
            this.Load += new System.EventHandler(this.F_FilterBuilderForm_Load);
            this.Shown += new System.EventHandler(this.F_FilterBuilderForm_Shown);
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
