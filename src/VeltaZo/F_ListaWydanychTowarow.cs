/*
 * Builds a yearly report of issued goods, with a quantity and a value column for each month, from
 * user-chosen parameters. On load, the warehouse and card combo lists are filled from the
 * database, the year is set to the current one, and the user's saved parameters are restored; the
 * column display mode hides or shows the monthly column pairs at once. Execute runs the stored
 * procedure into a fresh table behind a binding source that the grid and the navigator share, then
 * switches to the result tab. The filter dialog, CSV and Excel exports and the accelerator keys
 * all act on that current binding source or grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using lanroVio;

namespace VeltaZo
{
    public partial class F_ListaWydanychTowarow : Form
    {
        /// <summary>
        /// Group key under which every per-user parameter of this form is both read in Load and
        /// written by the save button.
        /// </summary>
        private const string parName = "ListaWydInd";

        string rokObrItm = string.Empty; 
        
        // FormSettingStore
        FormSettingStore frmSettings;
        
        SqlDataAdapter da;

        /// <summary>
        /// Replaced on every LoadData call, so any filter set on it is lost when the report is run
        /// again.
        /// </summary>
        private BindingSource bs = new BindingSource();
        private DataTable dt = new DataTable();
        private DataTable dtWK = new DataTable();
        private DataTable dtMagazyn = new DataTable();
        
        string columns2hide = string.Empty;
        string imgDatabase = string.Empty;
        
        /// <summary>
        /// Auto-generation is turned off, so only the designer's columns appear, and they are
        /// matched to result fields through their DataPropertyName.
        /// </summary>
        public F_ListaWydanychTowarow()
        {
            InitializeComponent();
            
            frmSettings = new FormSettingStore(this.Name);
            
            // Double buffering
            CommonInfo.DataGridDoubleBuffered(dgMain, true);
            
            dgMain.AutoGenerateColumns = false;
        } // F_ListaWydanychTowarow
        
        /// <summary>
        /// Each run starts from a new table and binding source, so old rows and filters never carry
        /// over. If the query throws a SqlException, the message is shown and the grid is still
        /// bound to the new, empty binding source.
        /// </summary>
        public void LoadData()
        {
            bs = new BindingSource();
            dt = new DataTable();
            
            try
            {
                // The first argument is fixed and the trailing arguments are passed as NULL, NULL,
                // NULL and 0; only year, codes, warehouse and card come from the form.
                string sqlCommand = @"exec [dbo].[wk_WydaniaWOkresie] 'm', @Rok, @Kody, @NrMag, @WK, NULL, NULL, NULL, 0";
                SqlCommand myCommand = new SqlCommand(sqlCommand, CommonInfo.Conn);
                myCommand.Parameters.AddWithValue("@Rok", tbRok.TextAsInt());
                // Blank or whitespace-only input is sent as NULL, but non-blank text is passed
                // untrimmed.
                myCommand.Parameters.AddWithValue("@Kody", tbWybraneKody.Text.Trim() == string.Empty ? (object)DBNull.Value : tbWybraneKody.Text);
                // No selection is sent as NULL; otherwise the bound Nr_Mag value is narrowed to a
                // 16-bit integer.
                myCommand.Parameters.AddWithValue("@NrMag", cbMagazyn.SelectedItem == null ? (object)DBNull.Value : Convert.ToInt16(cbMagazyn.SelectedValue));
                myCommand.Parameters.AddWithValue("@WK", cbWK.SelectedItem == null ? (object)DBNull.Value : Convert.ToInt16(cbWK.SelectedValue));
                da = new SqlDataAdapter(myCommand);
                // AddWithKey also loads primary key information from the result into the new
                // table.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                
                da.Fill(dt);
                bs.DataSource = dt;
            }
            catch(SqlException e)
            {
                    MessageBox.Show(e.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } // try
            
            dgMain.DataSource = bs;
            
            bindingNavi.BindingSource = bs;
            tabCtrl.SelectedTab = tabPg2;
        } // LoadData

        /// <summary>
        /// The three arrays are parallel by position, so the displayed "Nazwa firmy" maps to the
        /// column Nazwa_Firmy, and each field is of type "S".
        /// </summary>
        void FilterIt()
        {
            F_FilterBuilderForm frm = new F_FilterBuilderForm();
            frm.Fields4Filter = new String[] { "Indeks", "Nazwa", "Nazwa firmy" };
            frm.FieldsNames = new String[] { "Indeks", "Nazwa", "Nazwa_Firmy" };

            frm.Fields4FilterType = new string[] { "S", "S", "S" };
            frm.DefaultField = "Indeks";
            frm.Location = new Point(this.Location.X + 20, this.Location.Y + 20);
            // The returned filter replaces any earlier one on the current binding source, unless
            // the dialog was cancelled.
            if (frm.ShowDialog() == DialogResult.OK)
                bs.Filter = frm.GetFilter();
        } //Filter
        
        /// <summary>
        /// Column names are built as the prefix plus a two-digit month, for example i = 3 gives
        /// dgcKol03 and dgcKolWar03; they must match the designer's column Name values. Any index
        /// outside 0 to 2, such as -1 with no selection, leaves the visibility unchanged.
        /// </summary>
        private void UstawKolumny()
        {
            switch (cbPokaz.SelectedIndex)
            {
                case 0:
                    //wszystkie kolumny ilość i wartość
                    for (int i = 1; i <= 12; i++)
                    {
                        dgMain.Columns["dgcKol" + i.ToString("00")].Visible = true;
                        dgMain.Columns["dgcKolWar" + i.ToString("00")].Visible = true;
                    }
                    break;
                case 1:
                    //tylko wartość
                    for (int i = 1; i <= 12; i++)
                    {
                        dgMain.Columns["dgcKol" + i.ToString("00")].Visible = false;
                        dgMain.Columns["dgcKolWar" + i.ToString("00")].Visible = true;
                    }
                    break;
                case 2:
                    //tylko ilość
                    for (int i = 1; i <= 12; i++)
                    {
                        dgMain.Columns["dgcKol" + i.ToString("00")].Visible = true;
                        dgMain.Columns["dgcKolWar" + i.ToString("00")].Visible = false;
                    }
                    break;
            }   
        }
        
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            FilterIt();
        }

        private void tbExportCSV_Click(object sender, EventArgs e)
        {
            CommonInfo.ExtractDatagridToCSV(dgMain, CommonInfo.CSVSeparator);
        }
        
        private void btnExcel_Click(object sender, EventArgs e)
        {
            ExcelLib.ExportDatagridToXLSX(dgMain);
        }

        /// <summary>
        /// Both combo sources must be bound before the saved values are assigned to SelectedValue,
        /// because those values are looked up among the bound rows.
        /// </summary>
        private void F_ListaWydanychTowarow_Load(object sender, EventArgs e)
        {
            //wykaz wszystkich kartotek
            CommonInfo.OpenSQLDataTable("select WK, Nazwa from tslKartMag ORDER BY Nazwa", out dtWK);
            cbWK.DisplayMember = "Nazwa";
            cbWK.ValueMember = "WK";
            // The column list given here is used by the custom combo; the warehouse combo gets no
            // such list.
            cbWK.DisplayMemberColList = new string[] { "Nazwa", "WK" };
            cbWK.DataSource = dtWK;
            
            //tslMagazyn where PozwolNaFa = 1 AND bPROFORMY = 0
            CommonInfo.OpenSQLDataTable("select Nazwa, Nr_Mag from tslMagazyn WHERE PozwolNaFa=1 AND bPROFORMY=0 ORDER BY Nazwa", out dtMagazyn);
            cbMagazyn.DisplayMember = "Nazwa";
            cbMagazyn.ValueMember = "Nr_Mag";
            cbMagazyn.DataSource = dtMagazyn;
           
            //rok
            tbRok.Text = DateTime.Now.Year.ToString("0000");
            
            //tbWybraneKody
            tbWybraneKody.Text = frmSettings.GetUsersVarsText(CommonInfo.ModuleName,
                                                           CommonInfo.LoginName,
                                                           parName,
                                                           "KodyDok",
                                                           CommonInfo.ConnectionString,
                                                           string.Empty);
            
            // When nothing has been saved, the default -1 is assigned as the selected value.
            cbWK.SelectedValue = frmSettings.GetUsersVarsInt(CommonInfo.ModuleName,
                                                           CommonInfo.LoginName,
                                                           parName,
                                                           "WK",
                                                           CommonInfo.ConnectionString,
                                                           -1);
            
            cbMagazyn.SelectedValue = frmSettings.GetUsersVarsInt(CommonInfo.ModuleName,
                                                           CommonInfo.LoginName,
                                                           parName,
                                                           "NrMag",
                                                           CommonInfo.ConnectionString,
                                                           -1);
            
            // Setting the index raises SelectedIndexChanged, which applies the saved column
            // display mode immediately.
            cbPokaz.SelectedIndex = frmSettings.GetUsersVarsInt(CommonInfo.ModuleName,
                                                           CommonInfo.LoginName,
                                                           parName,
                                                           "Pokaz",
                                                           CommonInfo.ConnectionString,
                                                           0);
        }

        /// <summary>
        /// Stored window settings are applied first, and then the parameters tab is brought to the
        /// front.
        /// </summary>
        private void F_ListaWydanychTowarow_Shown(object sender, EventArgs e)
        {
            frmSettings.ApplySettings(this);
            tabCtrl.SelectedTab = tabPg1;
        }

        /// <summary>
        /// Window settings are written on every close, whether the form was closed by a button or
        /// by an accelerator key.
        /// </summary>
        private void F_ListaWydanychTowarow_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmSettings.SaveSettings(this);
        }
        
        /// <summary>
        /// The designer enables KeyPreview, so this handler sees keys before the focused control
        /// does.
        /// </summary>
        private void F_ListaWydanychTowarow_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            AcceleratorKey accKey = new AcceleratorKey(e.KeyData);
            Accelerators pressedKey = Accelerators.Unspecified;

            // Any key found in the accelerator table is marked handled, including Print and
            // Refresh, which do nothing here; all other keys pass through to the control.
            if (Parametry.accelHash.ContainsKey(accKey))
            {
                pressedKey = (Accelerators)Parametry.accelHash[e.KeyData];

                switch (pressedKey)
                {
                    case Accelerators.Exit:
                        this.Close();break;
                    case Accelerators.Filter:
                        FilterIt();break;
                    case Accelerators.Print:
                        break;
                    case Accelerators.Refresh:
                        break;
                }

                e.Handled = true;
            }
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Saves the same four keys that Load reads back. An empty combo selection is stored as -1,
        /// and the display mode is stored as its raw list index.
        /// </summary>
        private void btnSavePar_Click(object sender, EventArgs e)
        {
            // A selected value that does not fit in Int16 makes Convert.ToInt16 throw an
            // OverflowException before anything is stored.
            frmSettings.SetUsersVarsInt(CommonInfo.ModuleName,
                                        CommonInfo.LoginName,
                                        parName,
                                        "NrMag",
                                        CommonInfo.ConnectionString,
                                        cbMagazyn.SelectedValue != null ? Convert.ToInt16(cbMagazyn.SelectedValue) : -1);

            frmSettings.SetUsersVarsText(CommonInfo.ModuleName,
                                        CommonInfo.LoginName,
                                        parName,
                                        "KodyDok",
                                        CommonInfo.ConnectionString,
                                        tbWybraneKody.Text);
            
            frmSettings.SetUsersVarsInt(CommonInfo.ModuleName,
                                        CommonInfo.LoginName,
                                        parName,
                                        "WK",
                                        CommonInfo.ConnectionString,
                                        cbWK.SelectedValue != null ? Convert.ToInt16(cbWK.SelectedValue) : -1);

            frmSettings.SetUsersVarsInt(CommonInfo.ModuleName,
                                        CommonInfo.LoginName,
                                        parName,
                                        "Pokaz",
                                        CommonInfo.ConnectionString,
                                        cbPokaz.SelectedIndex);
        }
        
        /// <summary>
        /// The combo is a drop-down list, so its index changes only by selection or by code, as in
        /// Load.
        /// </summary>
        private void cbPokaz_SelectedIndexChanged(object sender, EventArgs e)
        {
            UstawKolumny();
        }
    } // F_ListaWydanychTowarow
} // namespace
