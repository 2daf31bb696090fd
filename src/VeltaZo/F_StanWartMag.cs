/*
 * Builds a Windows Forms report of warehouse stock quantity and value as of a chosen day. On load
 * it fills the warehouse and card-index combo boxes from two lookup queries and restores the
 * user's saved choices onto the parameters tab. Executing runs a stored procedure with the date,
 * warehouse, card index and display mode, fills a fresh DataTable, binds it to the grid and
 * navigator through a new BindingSource, and switches to the results tab. Results can be filtered
 * or exported to CSV or XLSX, and the display mode decides whether the delivery-date and
 * shelf-life columns appear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace VeltaZo {
    public class F_StanWartMag : Form {
        /// <summary>
        /// Keyed by the form's Name, so it is created after InitializeComponent has set that name;
        /// it also reads and writes the per-user parameters.
        /// </summary>
        lanroVio.FormSettingStore frmSettings;
        private SqlDataAdapter da;

        /// <summary>
        /// Groups the three saved user variables (WK, NrMag, Pokaz) under one key shared by the
        /// Load handler and btnSavePar_Click.
        /// </summary>
        private const string parName = "StanWartMag";
        private string rokObrItm = string.Empty;

        /// <summary>
        /// Replaced on every LoadData, so a filter set by FilterIt lasts only until the next run.
        /// </summary>
        private BindingSource bs = new BindingSource();
        private DataTable dt = new DataTable();
        /// <summary>
        /// Both lookup tables are replaced through the out parameters in the Load handler; these
        /// initial instances are not used for binding.
        /// </summary>
        private DataTable dtWK = new DataTable();
        private DataTable dtMagazyn = new DataTable();

        private string columns2hide = string.Empty;

        private string imgDatabase = string.Empty;

        private System.ComponentModel.IContainer components;
        private TabControl tabCtrl;
        private TabPage tabPg1;
        private norneVia.gnComboBoxCtrlEx cbWK;
        private Label label1;
        private Panel panRight;
        private Button btnSavePar;
        private Button btnExit2;
        private Button btnExecute;
        private Label lblNaDzien;
        private norneVia.gnComboBoxCtrlEx cbMagazyn;
        private Label lblJK;
        private TabPage tabPg2;
        private DataGridView dgMain;
        private BindingNavigator bindingNavi;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton btnPrevious;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton btnNext;
        private ToolStripButton btnLast;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripButton btnFilter;
        private ToolStripButton tbExportCSV;
        private ToolStripButton btnExcel;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnExit;
        private ToolStripSeparator toolStripSeparator3;
        private ComboBox cbPokaz;
        private Label lblPokaz;
        private norneVia.gnDateTimePicker dtpNaDzien;
        private DataGridViewTextBoxColumn dgcNazwaAs;
        private DataGridViewTextBoxColumn dgcWK;
        private DataGridViewTextBoxColumn dgcIndeks;
        private DataGridViewTextBoxColumn dgcNazwa;
        private DataGridViewTextBoxColumn dgcJM;
        private DataGridViewTextBoxColumn dgcCenaZak;
        private DataGridViewTextBoxColumn dgcIloscKoniec;
        private DataGridViewTextBoxColumn dgcWartZakK;
        private DataGridViewTextBoxColumn dgcIDKrajuPochTowaru;
        private DataGridViewTextBoxColumn dgcTerminPrzydDoSpoz;
        private DataGridViewTextBoxColumn dgcDataDostawy;


        public F_StanWartMag() {
            InitializeComponent();
            frmSettings = new lanroVio.FormSettingStore(Name);
            lanroVio.CommonInfo.DataGridDoubleBuffered(dgMain, true);
            // Only the designer columns are shown, matched to result columns by DataPropertyName;
            // any other result column stays hidden.
            dgMain.AutoGenerateColumns = false;
        }

        /// <summary>
        /// A new BindingSource and DataTable are made on each run, so earlier rows and any filter
        /// are dropped.
        /// </summary>
        public void LoadData() {
            bs = new BindingSource();
            dt = new DataTable();

            try {
                string sqlCmd = "exec [dbo].[rp_StanWartI1] @NaDzien, @NrMag, @WK, '', 0, '', @Pokaz";

                SqlCommand cmd = new SqlCommand(sqlCmd, lanroVio.CommonInfo.Conn);
                // The date goes as a yyyyMMdd string, e.g. 27 Feb 2018 becomes "20180227".
                cmd.Parameters.AddWithValue("@NaDzien", string.Format("{0:yyyyMMdd}", dtpNaDzien.Value));
                // An empty string is sent when nothing is selected; otherwise the value passes
                // through Int16, e.g. 3 becomes "3".
                cmd.Parameters.AddWithValue("@NrMag", cbMagazyn.SelectedItem == null ? "" : Convert.ToInt16(cbMagazyn.SelectedValue).ToString());
                cmd.Parameters.AddWithValue("@WK", cbWK.SelectedItem == null ? "" : Convert.ToInt16(cbWK.SelectedValue).ToString());
                // Index 0 asks for totals per index, 1 for detail with delivery date and shelf
                // life; -1 is sent if nothing is chosen.
                cmd.Parameters.AddWithValue("@Pokaz", cbPokaz.SelectedIndex);

                
                da = new SqlDataAdapter(cmd);
                // AddWithKey also brings the result set's key information into the table schema.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                da.Fill(dt);
                bs.DataSource = dt;
            } catch (SqlException ex) {
                // After an error the table stays empty, yet the binding and tab switch below still
                // run, so an empty results page is shown.
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            dgMain.DataSource = bs;
            bindingNavi.BindingSource = bs;
            tabCtrl.SelectedTab = tabPg2;
        }

        private void FilterIt() {
            lanroVio.F_FilterBuilderForm fFb = new lanroVio.F_FilterBuilderForm();
            // The three arrays are parallel: caption, column name and type "S" per position, so
            // their lengths and order must match.
            fFb.Fields4Filter = new string[] { "Nazwa asortymentu", "Indeks", "Nazwa" };
            fFb.FieldsNames = new string[] { "NazwaAs", "Indeks", "Nazwa" };
            fFb.Fields4FilterType = new string[] { "S", "S", "S" };
            fFb.DefaultField = "Indeks";
            // Places the dialog 20 pixels right and down from the form's top-left corner.
            fFb.Location = new System.Drawing.Point(Location.X + 20, Location.Y + 20);
            // The filter is replaced by what the dialog returns, unless it was cancelled, and it
            // applies only to the current binding source until the next LoadData.
            if (fFb.ShowDialog() == DialogResult.OK)
                bs.Filter = fFb.GetFilter();
        }

        /// <summary>
        /// The two date columns show only in the detailed mode (index 1); for 0 or -1 they are
        /// hidden.
        /// </summary>
        private void UstawKolumny() {
            dgcDataDostawy.Visible = cbPokaz.SelectedIndex == 1;
            dgcTerminPrzydDoSpoz.Visible = cbPokaz.SelectedIndex == 1;
        }

        #region Obsługa zdarzeń kontrolek formularza

        #region dla panelu prawego

        private void btnExit_Click(object sender, EventArgs e) {
            Close();
        }
        #endregion

        #region dla panelu dolnego

        #region Eksport danych
        private void btnFilter_Click(object sender, EventArgs e) {
            FilterIt();
        }

        private void tbExportCSV_Click(object sender, EventArgs e) {
            lanroVio.CommonInfo.ExtractDatagridToCSV(dgMain, lanroVio.CommonInfo.CSVSeparator);
        }

        private void btnExcel_Click(object sender, EventArgs e) {
            ExcelLib.ExportDatagridToXLSX(dgMain);
        }
        #endregion



        #endregion

        #endregion

        private void F_StanWartMag_Load(object sender, EventArgs e) {

            // The data sources must be set before the saved SelectedValue values below are
            // applied, or those values could not match any item.
            lanroVio.CommonInfo.OpenSQLDataTable("select WK, Nazwa from tslKartMag ORDER BY Nazwa", out dtWK);
            cbWK.DisplayMember = "Nazwa";
            cbWK.ValueMember = "WK";
            cbWK.DisplayMemberColList = new string[] { "Nazwa", "WK" };
            cbWK.DataSource = dtWK;

            // Offers only warehouses with PozwolNaFa = 1 and bPROFORMY = 0.
            lanroVio.CommonInfo.OpenSQLDataTable("select Nazwa, Nr_Mag from tslMagazyn WHERE PozwolNaFa=1 AND bPROFORMY=0 ORDER BY Nazwa", out dtMagazyn);
            cbMagazyn.DisplayMember = "Nazwa";
            cbMagazyn.ValueMember = "Nr_Mag";
            cbMagazyn.DataSource = dtMagazyn;

            // Replaces the designer's fixed date with today, time part cut off.
            dtpNaDzien.Value = DateTime.Now.Date;

            // -1 is the fallback when no value is saved; for Pokaz the fallback is 0, the totals
            // view, and setting it raises SelectedIndexChanged, which sets the column visibility.
            cbWK.SelectedValue = frmSettings.GetUsersVarsInt(lanroVio.CommonInfo.ModuleName, lanroVio.CommonInfo.LoginName, parName, "WK", lanroVio.CommonInfo.ConnectionString, -1);
            cbMagazyn.SelectedValue = frmSettings.GetUsersVarsInt(lanroVio.CommonInfo.ModuleName, lanroVio.CommonInfo.LoginName, parName, "NrMag", lanroVio.CommonInfo.ConnectionString, -1);
            cbPokaz.SelectedIndex = frmSettings.GetUsersVarsInt(lanroVio.CommonInfo.ModuleName, lanroVio.CommonInfo.LoginName, parName, "Pokaz", lanroVio.CommonInfo.ConnectionString, 0);
        }

        private void F_StanWartMag_Shown(object sender, EventArgs e) {
            // Runs after Load, so stored layout settings are applied once the form is shown, then
            // the parameters tab is selected.
            frmSettings.ApplySettings(this);
            tabCtrl.SelectedTab = tabPg1;
        }

        private void F_StanWartMag_FormClosed(object sender, FormClosedEventArgs e) {
            frmSettings.SaveSettings(this);
        }

        /* #### Shortcuts #### */
        private void F_StanWartMag_KeyDown(object sender, KeyEventArgs e) {
            e.Handled = false;
            // KeyPreview is on, so the form sees keys before its controls; only keys found in the
            // shared accelerator table are acted on.
            lanroVio.AcceleratorKey aKey = new lanroVio.AcceleratorKey(e.KeyData);
            lanroVio.Accelerators actAccel = lanroVio.Accelerators.Unspecified;
            if (lanroVio.Parametry.accelHash.ContainsKey(aKey)) {
                actAccel = (lanroVio.Accelerators)lanroVio.Parametry.accelHash[e.KeyData];
                switch (actAccel) {
                    case lanroVio.Accelerators.Exit:
                        Close();
                        break;
                    case lanroVio.Accelerators.Filter:
                        FilterIt();
                        break;
                    case lanroVio.Accelerators.Print:
                        break;
                    case lanroVio.Accelerators.Refresh:
                        break;
                }
                // Any key found in the table is marked handled, including Print and Refresh, which
                // do nothing here.
                e.Handled = true;
            }
        }

        private void btnExecute_Click(object sender, EventArgs e) {
            LoadData();
        }

        private void btnSavePar_Click(object sender, EventArgs e) {
            // A missing selection is stored as -1, the same fallback the Load handler reads back.
            frmSettings.SetUsersVarsInt(lanroVio.CommonInfo.ModuleName, lanroVio.CommonInfo.LoginName, parName, "NrMag", lanroVio.CommonInfo.ConnectionString, cbMagazyn.SelectedValue == null ? -1 : Convert.ToInt16(cbMagazyn.SelectedValue));
            frmSettings.SetUsersVarsInt(lanroVio.CommonInfo.ModuleName, lanroVio.CommonInfo.LoginName, parName, "WK", lanroVio.CommonInfo.ConnectionString, cbWK.SelectedValue == null ? -1 : Convert.ToInt16(cbWK.SelectedValue));
            frmSettings.SetUsersVarsInt(lanroVio.CommonInfo.ModuleName, lanroVio.CommonInfo.LoginName, parName, "Pokaz", lanroVio.CommonInfo.ConnectionString, cbPokaz.SelectedIndex);
        }

        private void cbPokaz_SelectedIndexChanged(object sender, EventArgs e) {
            // Also fires when the Load handler restores the saved mode, so column visibility
            // follows it without LoadData.
            UstawKolumny();
        }

        /// <summary>
        /// Disposes the designer container, which owns components such as the binding navigator,
        /// before the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_StanWartMag));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPg1 = new System.Windows.Forms.TabPage();
            this.cbPokaz = new System.Windows.Forms.ComboBox();
            this.lblPokaz = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panRight = new System.Windows.Forms.Panel();
            this.btnSavePar = new System.Windows.Forms.Button();
            this.btnExit2 = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.lblNaDzien = new System.Windows.Forms.Label();
            this.lblJK = new System.Windows.Forms.Label();
            this.tabPg2 = new System.Windows.Forms.TabPage();
            this.dgMain = new System.Windows.Forms.DataGridView();
            this.bindingNavi = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.btnPrevious = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.btnLast = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFilter = new System.Windows.Forms.ToolStripButton();
            this.tbExportCSV = new System.Windows.Forms.ToolStripButton();
            this.btnExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.dtpNaDzien = new norneVia.gnDateTimePicker();
            this.cbWK = new norneVia.gnComboBoxCtrlEx();
            this.cbMagazyn = new norneVia.gnComboBoxCtrlEx();
            this.dgcNazwaAs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcWK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcIndeks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcJM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCenaZak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcIloscKoniec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcWartZakK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcIDKrajuPochTowaru = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTerminPrzydDoSpoz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcDataDostawy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabCtrl.SuspendLayout();
            this.tabPg1.SuspendLayout();
            this.panRight.SuspendLayout();
            this.tabPg2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).BeginInit();
            this.bindingNavi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNaDzien)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPg1);
            this.tabCtrl.Controls.Add(this.tabPg2);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Margin = new System.Windows.Forms.Padding(4);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(843, 541);
            this.tabCtrl.TabIndex = 1;
            // 
            // tabPg1
            // 
            this.tabPg1.Controls.Add(this.dtpNaDzien);
            this.tabPg1.Controls.Add(this.cbPokaz);
            this.tabPg1.Controls.Add(this.lblPokaz);
            this.tabPg1.Controls.Add(this.cbWK);
            this.tabPg1.Controls.Add(this.label1);
            this.tabPg1.Controls.Add(this.panRight);
            this.tabPg1.Controls.Add(this.lblNaDzien);
            this.tabPg1.Controls.Add(this.cbMagazyn);
            this.tabPg1.Controls.Add(this.lblJK);
            this.tabPg1.Location = new System.Drawing.Point(4, 24);
            this.tabPg1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPg1.Name = "tabPg1";
            this.tabPg1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPg1.Size = new System.Drawing.Size(835, 513);
            this.tabPg1.TabIndex = 0;
            this.tabPg1.Text = "Parametry";
            this.tabPg1.UseVisualStyleBackColor = true;
            // 
            // cbPokaz
            // 
            this.cbPokaz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPokaz.FormattingEnabled = true;
            this.cbPokaz.Items.AddRange(new object[] {
            "ogółem indeksy",
            "szczegółowo z datą dostawy i terminem ważności"});
            this.cbPokaz.Location = new System.Drawing.Point(120, 90);
            this.cbPokaz.Name = "cbPokaz";
            this.cbPokaz.Size = new System.Drawing.Size(350, 23);
            this.cbPokaz.TabIndex = 9;
            this.cbPokaz.SelectedIndexChanged += new System.EventHandler(this.cbPokaz_SelectedIndexChanged);
            // 
            // lblPokaz
            // 
            this.lblPokaz.AutoSize = true;
            this.lblPokaz.Location = new System.Drawing.Point(18, 93);
            this.lblPokaz.Name = "lblPokaz";
            this.lblPokaz.Size = new System.Drawing.Size(41, 15);
            this.lblPokaz.TabIndex = 8;
            this.lblPokaz.Text = "Pokaż";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "Kartoteka (WK)";
            // 
            // panRight
            // 
            this.panRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panRight.Controls.Add(this.btnSavePar);
            this.panRight.Controls.Add(this.btnExit2);
            this.panRight.Controls.Add(this.btnExecute);
            this.panRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panRight.Location = new System.Drawing.Point(683, 4);
            this.panRight.Name = "panRight";
            this.panRight.Size = new System.Drawing.Size(148, 505);
            this.panRight.TabIndex = 8;
            // 
            // btnSavePar
            // 
            this.btnSavePar.Image = global::VeltaZo.Properties.Resources.disk;
            this.btnSavePar.Location = new System.Drawing.Point(3, 82);
            this.btnSavePar.Name = "btnSavePar";
            this.btnSavePar.Size = new System.Drawing.Size(138, 62);
            this.btnSavePar.TabIndex = 2;
            this.btnSavePar.Text = "Zapisz parametry";
            this.btnSavePar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSavePar.UseVisualStyleBackColor = true;
            this.btnSavePar.Click += new System.EventHandler(this.btnSavePar_Click);
            // 
            // btnExit2
            // 
            this.btnExit2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit2.Image = global::VeltaZo.Properties.Resources.Exit;
            this.btnExit2.Location = new System.Drawing.Point(3, 45);
            this.btnExit2.Name = "btnExit2";
            this.btnExit2.Size = new System.Drawing.Size(138, 31);
            this.btnExit2.TabIndex = 1;
            this.btnExit2.Text = "&Zamknij";
            this.btnExit2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnExit2.UseVisualStyleBackColor = true;
            this.btnExit2.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.Image = global::VeltaZo.Properties.Resources.Play;
            this.btnExecute.Location = new System.Drawing.Point(3, 8);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(138, 31);
            this.btnExecute.TabIndex = 0;
            this.btnExecute.Text = "Wykonaj";
            this.btnExecute.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // lblNaDzien
            // 
            this.lblNaDzien.AutoSize = true;
            this.lblNaDzien.Location = new System.Drawing.Point(18, 10);
            this.lblNaDzien.Name = "lblNaDzien";
            this.lblNaDzien.Size = new System.Drawing.Size(56, 15);
            this.lblNaDzien.TabIndex = 0;
            this.lblNaDzien.Text = "Na dzień";
            // 
            // lblJK
            // 
            this.lblJK.AutoSize = true;
            this.lblJK.Location = new System.Drawing.Point(18, 37);
            this.lblJK.Name = "lblJK";
            this.lblJK.Size = new System.Drawing.Size(57, 15);
            this.lblJK.TabIndex = 2;
            this.lblJK.Text = "Magazyn";
            // 
            // tabPg2
            // 
            this.tabPg2.Controls.Add(this.dgMain);
            this.tabPg2.Controls.Add(this.bindingNavi);
            this.tabPg2.Location = new System.Drawing.Point(4, 24);
            this.tabPg2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPg2.Name = "tabPg2";
            this.tabPg2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPg2.Size = new System.Drawing.Size(835, 513);
            this.tabPg2.TabIndex = 1;
            this.tabPg2.Text = "Wynik działania";
            this.tabPg2.UseVisualStyleBackColor = true;
            // 
            // dgMain
            // 
            this.dgMain.AllowUserToAddRows = false;
            this.dgMain.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dgMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcNazwaAs,
            this.dgcWK,
            this.dgcIndeks,
            this.dgcNazwa,
            this.dgcJM,
            this.dgcCenaZak,
            this.dgcIloscKoniec,
            this.dgcWartZakK,
            this.dgcIDKrajuPochTowaru,
            this.dgcTerminPrzydDoSpoz,
            this.dgcDataDostawy});
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Location = new System.Drawing.Point(4, 29);
            this.dgMain.Name = "dgMain";
            this.dgMain.ReadOnly = true;
            this.dgMain.Size = new System.Drawing.Size(827, 480);
            this.dgMain.TabIndex = 7;
            // 
            // bindingNavi
            // 
            this.bindingNavi.AddNewItem = null;
            this.bindingNavi.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavi.CountItemFormat = "z {0}";
            this.bindingNavi.DeleteItem = null;
            this.bindingNavi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrevious,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.btnNext,
            this.btnLast,
            this.bindingNavigatorSeparator2,
            this.btnFilter,
            this.tbExportCSV,
            this.btnExcel,
            this.toolStripSeparator1,
            this.btnExit,
            this.toolStripSeparator3});
            this.bindingNavi.Location = new System.Drawing.Point(4, 4);
            this.bindingNavi.MoveFirstItem = null;
            this.bindingNavi.MoveLastItem = this.btnLast;
            this.bindingNavi.MoveNextItem = this.btnNext;
            this.bindingNavi.MovePreviousItem = this.btnPrevious;
            this.bindingNavi.Name = "bindingNavi";
            this.bindingNavi.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavi.Size = new System.Drawing.Size(827, 25);
            this.bindingNavi.TabIndex = 6;
            this.bindingNavi.Text = "Nawigacja";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(29, 22);
            this.bindingNavigatorCountItem.Text = "z {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Całkowita liczba elementów";
            // 
            // btnPrevious
            // 
            this.btnPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevious.Image")));
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.RightToLeftAutoMirrorImage = true;
            this.btnPrevious.Size = new System.Drawing.Size(23, 22);
            this.btnPrevious.Text = "Poprzedni";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(58, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Bieżąca pozycja";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Name = "btnNext";
            this.btnNext.RightToLeftAutoMirrorImage = true;
            this.btnNext.Size = new System.Drawing.Size(23, 22);
            this.btnNext.Text = "Następny";
            // 
            // btnLast
            // 
            this.btnLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLast.Image = ((System.Drawing.Image)(resources.GetObject("btnLast.Image")));
            this.btnLast.Name = "btnLast";
            this.btnLast.RightToLeftAutoMirrorImage = true;
            this.btnLast.Size = new System.Drawing.Size(23, 22);
            this.btnLast.Text = "Ostatni";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnFilter
            // 
            this.btnFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(23, 22);
            this.btnFilter.Text = "Włącz filtrowanie";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // tbExportCSV
            // 
            this.tbExportCSV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbExportCSV.Image = ((System.Drawing.Image)(resources.GetObject("tbExportCSV.Image")));
            this.tbExportCSV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbExportCSV.Name = "tbExportCSV";
            this.tbExportCSV.Size = new System.Drawing.Size(23, 22);
            this.tbExportCSV.Text = "Export do CSV";
            this.tbExportCSV.Click += new System.EventHandler(this.tbExportCSV_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.Image")));
            this.btnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(23, 22);
            this.btnExcel.Text = "Export do Excela";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnExit
            // 
            this.btnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(23, 22);
            this.btnExit.Text = "Wyjdź";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // dtpNaDzien
            // 
            this.dtpNaDzien.AllowNull = true;
            this.dtpNaDzien.CustomFormat = "dd-MM-yyyy";
            this.dtpNaDzien.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpNaDzien.Location = new System.Drawing.Point(120, 7);
            this.dtpNaDzien.Name = "dtpNaDzien";
            this.dtpNaDzien.ShowWeekNumbers = false;
            this.dtpNaDzien.Size = new System.Drawing.Size(103, 21);
            this.dtpNaDzien.TabIndex = 10;
            this.dtpNaDzien.Value = new System.DateTime(2018, 2, 27, 0, 0, 0, 0);
            // 
            // cbWK
            // 
            this.cbWK.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbWK.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbWK.DisplayMemberColList = new string[0];
            this.cbWK.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.cbWK.FocusedForeColor = System.Drawing.Color.Black;
            this.cbWK.FormattingEnabled = true;
            this.cbWK.Location = new System.Drawing.Point(120, 62);
            this.cbWK.Name = "cbWK";
            this.cbWK.Size = new System.Drawing.Size(189, 22);
            this.cbWK.TabIndex = 7;
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbMagazyn.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMagazyn.DisplayMemberColList = new string[0];
            this.cbMagazyn.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.cbMagazyn.FocusedForeColor = System.Drawing.Color.Black;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(120, 34);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(350, 22);
            this.cbMagazyn.TabIndex = 3;
            // 
            // dgcNazwaAs
            // 
            this.dgcNazwaAs.DataPropertyName = "NazwaAs";
            this.dgcNazwaAs.HeaderText = "Nazwa asortymentu";
            this.dgcNazwaAs.MinimumWidth = 100;
            this.dgcNazwaAs.Name = "dgcNazwaAs";
            this.dgcNazwaAs.ReadOnly = true;
            this.dgcNazwaAs.Width = 190;
            // 
            // dgcWK
            // 
            this.dgcWK.DataPropertyName = "WK";
            this.dgcWK.HeaderText = "WK";
            this.dgcWK.Name = "dgcWK";
            this.dgcWK.ReadOnly = true;
            this.dgcWK.Width = 30;
            // 
            // dgcIndeks
            // 
            this.dgcIndeks.DataPropertyName = "Indeks";
            this.dgcIndeks.HeaderText = "Indeks";
            this.dgcIndeks.MinimumWidth = 100;
            this.dgcIndeks.Name = "dgcIndeks";
            this.dgcIndeks.ReadOnly = true;
            // 
            // dgcNazwa
            // 
            this.dgcNazwa.DataPropertyName = "Nazwa";
            this.dgcNazwa.HeaderText = "Nazwa";
            this.dgcNazwa.Name = "dgcNazwa";
            this.dgcNazwa.ReadOnly = true;
            this.dgcNazwa.Width = 190;
            // 
            // dgcJM
            // 
            this.dgcJM.DataPropertyName = "JM";
            this.dgcJM.HeaderText = "JM";
            this.dgcJM.Name = "dgcJM";
            this.dgcJM.ReadOnly = true;
            this.dgcJM.Width = 40;
            // 
            // dgcCenaZak
            // 
            this.dgcCenaZak.DataPropertyName = "CenaZak";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.dgcCenaZak.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgcCenaZak.HeaderText = "Cena ewid.";
            this.dgcCenaZak.Name = "dgcCenaZak";
            this.dgcCenaZak.ReadOnly = true;
            this.dgcCenaZak.Width = 80;
            // 
            // dgcIloscKoniec
            // 
            this.dgcIloscKoniec.DataPropertyName = "IloscKoniec";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            this.dgcIloscKoniec.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgcIloscKoniec.HeaderText = "Stan ilościowy";
            this.dgcIloscKoniec.Name = "dgcIloscKoniec";
            this.dgcIloscKoniec.ReadOnly = true;
            this.dgcIloscKoniec.Width = 90;
            // 
            // dgcWartZakK
            // 
            this.dgcWartZakK.DataPropertyName = "WartZakK";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dgcWartZakK.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgcWartZakK.HeaderText = "Wartość";
            this.dgcWartZakK.Name = "dgcWartZakK";
            this.dgcWartZakK.ReadOnly = true;
            this.dgcWartZakK.Width = 90;
            // 
            // dgcIDKrajuPochTowaru
            // 
            this.dgcIDKrajuPochTowaru.DataPropertyName = "IDKrajuPochTowaru";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcIDKrajuPochTowaru.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgcIDKrajuPochTowaru.HeaderText = "Kraj poch.";
            this.dgcIDKrajuPochTowaru.Name = "dgcIDKrajuPochTowaru";
            this.dgcIDKrajuPochTowaru.ReadOnly = true;
            this.dgcIDKrajuPochTowaru.Width = 50;
            // 
            // dgcTerminPrzydDoSpoz
            // 
            this.dgcTerminPrzydDoSpoz.DataPropertyName = "TerminPrzydDoSpoz";
            dataGridViewCellStyle6.Format = "dd-MM-yyyy";
            this.dgcTerminPrzydDoSpoz.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgcTerminPrzydDoSpoz.HeaderText = "Termin przyd.";
            this.dgcTerminPrzydDoSpoz.Name = "dgcTerminPrzydDoSpoz";
            this.dgcTerminPrzydDoSpoz.ReadOnly = true;
            // 
            // dgcDataDostawy
            // 
            this.dgcDataDostawy.DataPropertyName = "DataDostawy";
            dataGridViewCellStyle7.Format = "dd-MM-yyyy";
            this.dgcDataDostawy.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgcDataDostawy.HeaderText = "Data dostawy";
            this.dgcDataDostawy.Name = "dgcDataDostawy";
            this.dgcDataDostawy.ReadOnly = true;
            // 
            // F_StanWartMag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 541);
            this.Controls.Add(this.tabCtrl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.KeyPreview = true;
            this.Name = "F_StanWartMag";
            this.Text = "Stan wartościowy magazynu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_StanWartMag_FormClosed);
            this.Load += new System.EventHandler(this.F_StanWartMag_Load);
            this.Shown += new System.EventHandler(this.F_StanWartMag_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_StanWartMag_KeyDown);
            this.tabCtrl.ResumeLayout(false);
            this.tabPg1.ResumeLayout(false);
            this.tabPg1.PerformLayout();
            this.panRight.ResumeLayout(false);
            this.tabPg2.ResumeLayout(false);
            this.tabPg2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).EndInit();
            this.bindingNavi.ResumeLayout(false);
            this.bindingNavi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNaDzien)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
