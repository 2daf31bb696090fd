/*
 * A yearly sales report form: the user sets a year, a warehouse, a card index (WK), which figures
 * to show and how to group, then runs a stored procedure whose rows fill a grid with twelve
 * monthly quantity and value column pairs. Load fills both lookup combos and restores the user's
 * saved choices, Execute calls LoadData, and LoadData rebinds the grid and the navigator to a
 * fresh BindingSource. The two mode combos only toggle column visibility through UstawKolumny.
 * Filtering and the CSV and Excel exports all work on whatever is currently bound to dgMain.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using lanroVio;

namespace VeltaZo
{
    public partial class F_ListaSprzedanychTowarow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Key under which this form's saved parameters are read in Load and written by
        /// btnSavePar_Click; both must use the same variable names.
        /// </summary>
        const string parName = "ListaSprzInd";
        private lanroVio.FormSettingStore frmSettings = null;
        private System.Data.SqlClient.SqlDataAdapter da;
        private string rokObrItm = string.Empty;
        /// <summary>
        /// Shared by LoadData, FilterIt and the navigator; LoadData replaces it, so a filter set
        /// earlier does not carry over to a new result.
        /// </summary>
        private System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();
        private System.Data.DataTable dt = new System.Data.DataTable();
        private System.Data.DataTable dtWK = new System.Data.DataTable();
        private System.Data.DataTable dtMagazyn = new System.Data.DataTable();
        private string columns2hide = string.Empty;
        private string imgDatabase = string.Empty;

        public F_ListaSprzedanychTowarow()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Settings are keyed by the form's Name, so renaming the form detaches it from stored
            // layout settings.
            frmSettings = new lanroVio.FormSettingStore(this.Name);
            lanroVio.CommonInfo.DataGridDoubleBuffered(dgMain, true);
            // With auto-generation off, only the designer's columns appear, each matched to a
            // result field by its DataPropertyName.
            dgMain.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Builds the procedure call from the current parameters, for example warehouse value 3, WK
        /// 7 and grouping index 1 give "exec ... 'm', &lt;year&gt;, 3, 7, NULL, NULL, NULL, 1"; an
        /// unselected combo sends the literal NULL.
        /// </summary>
        public void LoadData()
        {
            bs = new BindingSource();
            dt = new DataTable();
            try
            {
                string str = "exec [dbo].[wk_SprzedazWOkresieT_M] 'm', {0}, {1}, {2}, NULL, NULL, NULL, {3}";
                SqlCommand cmd = new SqlCommand(
                    string.Format(str, tbRok.TextAsInt(), cbMagazyn.SelectedItem == null ? "NULL" : Convert.ToInt16(cbMagazyn.SelectedValue).ToString(), cbWK.SelectedItem == null ? "NULL" : Convert.ToInt16(cbWK.SelectedValue).ToString(), cbJak.SelectedIndex)
                    , lanroVio.CommonInfo.Conn);
                da = new SqlDataAdapter(cmd);
                // AddWithKey also brings the result's key information into the table's schema.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
        
                da.Fill(dt);
                bs.DataSource = dt;
            }
            catch (System.Data.SqlClient.SqlException err)
            {
                // After an SQL error the fresh BindingSource has no data source, so the grid is
                // still rebound below and shows an empty result.
                MessageBox.Show(err.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dgMain.DataSource = bs;
            bindingNavi.BindingSource = bs;
            tabCtrl.SelectedTab = tabPg2;
        }

        /// <summary>
        /// Offers three text fields; the filter expression it gets back is set on bs, which hides
        /// grid rows without querying again.
        /// </summary>
        private void FilterIt()
        {
            F_FilterBuilderForm fFb = new F_FilterBuilderForm();
            fFb.Fields4Filter = new string[] { "Indeks", "Nazwa", "Nazwa firmy" };
            fFb.FieldsNames = new string[] { "Indeks", "Nazwa", "Nazwa_Firmy" };
            fFb.Fields4FilterType = new string[] { "S", "S", "S" };
            fFb.DefaultField = "Indeks";
            fFb.Location = new Point(Location.X + 20, Location.Y + 20);
            // The filter is applied only when the dialog was closed with Filtruj; a cancel keeps
            // the current one.
            if (fFb.ShowDialog() == DialogResult.OK)
                bs.Filter = fFb.GetFilter();
        }

        /// <summary>
        /// Column names are built with two digits, so i = 3 gives "dgcKol03" and "dgcKolWar03";
        /// they must match the Name values set in the designer. Index 0 shows quantity and value, 1
        /// only value, 2 only quantity, and any other index, including -1, leaves the month columns
        /// unchanged.
        /// </summary>
        private void UstawKolumny()
        {
            switch (cbPokaz.SelectedIndex)
            {
                case 0:
                    for ( int i = 1; i <= 12; ++i )
                    {
                        dgMain.Columns["dgcKol" + i.ToString("00") ].Visible = true;
                        dgMain.Columns["dgcKolWar" + i.ToString("00") ].Visible = true;
                    }
                    break;
                case 1:
                    for ( int i = 1; i <= 12; ++i )
                    {
                        dgMain.Columns["dgcKol" + i.ToString("00") ].Visible = false;
                        dgMain.Columns["dgcKolWar" + i.ToString("00") ].Visible = true;
                    }
                    break;
                case 2:
                    for ( int i = 1; i <= 12; ++i )
                    {
                        dgMain.Columns["dgcKol" + i.ToString("00") ].Visible = true;
                        dgMain.Columns["dgcKolWar" + i.ToString("00") ].Visible = false;
                    }
                    break;
            }
            // Only grouping index 0 shows the customer columns; index 1 or no selection hides all
            // six.
            if ( cbJak.SelectedIndex == 0 )
            {
                dgcAkronim.Visible = true;
                dgcAktualizacja.Visible = true;
                dgcNazwa_Firmy.Visible = true;
                dgcNIP.Visible = true;
                dgcTypKlienta_Nazwa.Visible = true;
                dgcIDOdbiorcy.Visible = true;

            } else {
                dgcAkronim.Visible = false;
                dgcAktualizacja.Visible = false;
                dgcNazwa_Firmy.Visible = false;
                dgcNIP.Visible = false;
                dgcTypKlienta_Nazwa.Visible = false;
                dgcIDOdbiorcy.Visible = false;
            }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnFilter_Click(object sender, System.EventArgs e)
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

        private void F_ListaSprzedanychTowarow_Load(object sender, System.EventArgs e)
        {
            // The combos are bound before saved values are applied, because SelectedValue can only
            // match an item already in the data source.
            CommonInfo.OpenSQLDataTable("select WK, Nazwa from tslKartMag ORDER BY Nazwa", out dtWK);
            cbWK.DisplayMember = "Nazwa";
            cbWK.ValueMember = "WK";
            cbWK.DisplayMemberColList = new string[] { "Nazwa", "WK" };
            cbWK.DataSource = dtWK;

            CommonInfo.OpenSQLDataTable("select Nazwa, Nr_Mag from tslMagazyn WHERE PozwolNaFa=1 AND bPROFORMY=0 ORDER BY Nazwa", out dtMagazyn);
            cbMagazyn.DisplayMember = "Nazwa";
            cbMagazyn.ValueMember = "Nr_Mag";
            cbMagazyn.DataSource = dtMagazyn;

            // The year defaults to the current year as four digits, matching the box's MaxLength
            // of 4.
            tbRok.Text = DateTime.Now.Year.ToString("0000");
            // The default of -1 is the same value btnSavePar_Click stores when nothing was
            // selected.
            cbWK.SelectedValue = frmSettings.GetUsersVarsInt(CommonInfo.ModuleName, CommonInfo.LoginName, parName, "WK", CommonInfo.ConnectionString, -1);
            cbMagazyn.SelectedValue = frmSettings.GetUsersVarsInt(CommonInfo.ModuleName, CommonInfo.LoginName, parName, "NrMag", CommonInfo.ConnectionString, -1);
            // Setting the index raises SelectedIndexChanged and so runs UstawKolumny; cbJak is set
            // right after and reapplies the customer column visibility.
            cbPokaz.SelectedIndex = frmSettings.GetUsersVarsInt(CommonInfo.ModuleName, CommonInfo.LoginName, parName, "Pokaz", CommonInfo.ConnectionString, 0);
            cbJak.SelectedIndex = frmSettings.GetUsersVarsInt(CommonInfo.ModuleName, CommonInfo.LoginName, parName, "Jak", CommonInfo.ConnectionString, 0);
        }
        
        private void F_ListaSprzedanychTowarow_Shown(object sender, System.EventArgs e)
        {
            // Runs after Load has finished, then always opens on the parameters tab.
            frmSettings.ApplySettings(this);
            tabCtrl.SelectedTab = tabPg1;
        }

        private void F_ListaSprzedanychTowarow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            frmSettings.SaveSettings(this);
        }

        private void F_ListaSprzedanychTowarow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = false;
            AcceleratorKey ac = new AcceleratorKey(e.KeyData);
            Accelerators cmd = Accelerators.Unspecified;
            // A key is marked handled only when it appears in the accelerator table, so other keys
            // still reach the focused control.
            if (Parametry.accelHash.ContainsKey(ac))
            {
                cmd = (Accelerators)Parametry.accelHash[e.KeyData];
                switch (cmd)
                {
                    case Accelerators.Exit:
                        Close();
                        break;
                    case Accelerators.Filter:
                        FilterIt();
                        break;
                    case Accelerators.Print:
                        break;
                    case Accelerators.Refresh:
                        break;
                }
                e.Handled = true;
            }
        }

        private void btnExecute_Click(object sender, System.EventArgs e)
        {
            LoadData();
        }

        private void btnSavePar_Click(object sender, System.EventArgs e)
        {
            // Nothing selected is stored as -1, which Load later treats as its default.
            frmSettings.SetUsersVarsInt(CommonInfo.ModuleName, CommonInfo.LoginName, parName, "NrMag", CommonInfo.ConnectionString, (cbMagazyn.SelectedValue != null ? Convert.ToInt16(cbMagazyn.SelectedValue) : -1));
            frmSettings.SetUsersVarsInt(CommonInfo.ModuleName, CommonInfo.LoginName, parName, "WK", CommonInfo.ConnectionString, (cbWK.SelectedValue != null ? Convert.ToInt16(cbWK.SelectedValue) : -1));
            frmSettings.SetUsersVarsInt(CommonInfo.ModuleName, CommonInfo.LoginName, parName, "Pokaz", CommonInfo.ConnectionString, cbPokaz.SelectedIndex);
            frmSettings.SetUsersVarsInt(CommonInfo.ModuleName, CommonInfo.LoginName, parName, "Jak", CommonInfo.ConnectionString, cbJak.SelectedIndex);
        }

        /// <summary>
        /// Both mode combos share UstawKolumny, so changing either one refreshes visibility for
        /// both the month and the customer columns without reloading data.
        /// </summary>
        private void cbPokaz_SelectedIndexChanged(object sender, EventArgs e)
        {
            UstawKolumny();
        }

        private void cbJak_SelectedIndexChanged(object sender, EventArgs e)
        {
            UstawKolumny();
        }
    }
}
