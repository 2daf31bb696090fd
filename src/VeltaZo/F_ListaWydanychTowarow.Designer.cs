namespace VeltaZo
{
    partial class F_ListaWydanychTowarow
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary>
        /// Metoda wymagana dla obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ListaWydanychTowarow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPg1 = new System.Windows.Forms.TabPage();
            this.tbWybraneKody = new norneVia.gnTextBoxCtrl();
            this.lblWybraneKody = new System.Windows.Forms.Label();
            this.cbPokaz = new System.Windows.Forms.ComboBox();
            this.lblPokaz = new System.Windows.Forms.Label();
            this.cbWK = new norneVia.gnComboBoxCtrlEx();
            this.label1 = new System.Windows.Forms.Label();
            this.tbRok = new norneVia.gnTextBoxCtrl();
            this.panRight = new System.Windows.Forms.Panel();
            this.btnSavePar = new System.Windows.Forms.Button();
            this.btnExit2 = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.lblRokObr = new System.Windows.Forms.Label();
            this.cbMagazyn = new norneVia.gnComboBoxCtrlEx();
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
            this.dgcIDOdbiorcy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTypKlienta_Nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcAktualizacja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNazwa_Firmy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcAkronim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcWK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcIndeks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dgcKolWar01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dgcKolWar02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dgcKolWar03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dgcKolWar04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dgcKolWar05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dgcKolWar06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dgcKolWar07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dgcKolWar08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dgcKolWar09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dgcKolWar10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dgcKolWar11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKol12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKolWar12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabCtrl.SuspendLayout();
            this.tabPg1.SuspendLayout();
            this.panRight.SuspendLayout();
            this.tabPg2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).BeginInit();
            this.bindingNavi.SuspendLayout();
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
            this.tabPg1.Controls.Add(this.tbWybraneKody);
            this.tabPg1.Controls.Add(this.lblWybraneKody);
            this.tabPg1.Controls.Add(this.cbPokaz);
            this.tabPg1.Controls.Add(this.lblPokaz);
            this.tabPg1.Controls.Add(this.cbWK);
            this.tabPg1.Controls.Add(this.label1);
            this.tabPg1.Controls.Add(this.tbRok);
            this.tabPg1.Controls.Add(this.panRight);
            this.tabPg1.Controls.Add(this.lblRokObr);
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
            // tbWybraneKody
            // 
            this.tbWybraneKody.AutoSelectText = false;
            this.tbWybraneKody.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbWybraneKody.FocusedForeColor = System.Drawing.Color.Black;
            this.tbWybraneKody.Location = new System.Drawing.Point(120, 62);
            this.tbWybraneKody.MaxLength = 30;
            this.tbWybraneKody.Name = "tbWybraneKody";
            this.tbWybraneKody.Size = new System.Drawing.Size(350, 21);
            this.tbWybraneKody.TabIndex = 5;
            // 
            // lblWybraneKody
            // 
            this.lblWybraneKody.AutoSize = true;
            this.lblWybraneKody.Location = new System.Drawing.Point(18, 65);
            this.lblWybraneKody.Name = "lblWybraneKody";
            this.lblWybraneKody.Size = new System.Drawing.Size(83, 15);
            this.lblWybraneKody.TabIndex = 4;
            this.lblWybraneKody.Text = "Wybrane kody";
            // 
            // cbPokaz
            // 
            this.cbPokaz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPokaz.FormattingEnabled = true;
            this.cbPokaz.Items.AddRange(new object[] {
            "wartość + ilość",
            "wartość",
            "ilość"});
            this.cbPokaz.Location = new System.Drawing.Point(120, 118);
            this.cbPokaz.Name = "cbPokaz";
            this.cbPokaz.Size = new System.Drawing.Size(189, 23);
            this.cbPokaz.TabIndex = 9;
            this.cbPokaz.SelectedIndexChanged += new System.EventHandler(this.cbPokaz_SelectedIndexChanged);
            // 
            // lblPokaz
            // 
            this.lblPokaz.AutoSize = true;
            this.lblPokaz.Location = new System.Drawing.Point(18, 121);
            this.lblPokaz.Name = "lblPokaz";
            this.lblPokaz.Size = new System.Drawing.Size(41, 15);
            this.lblPokaz.TabIndex = 8;
            this.lblPokaz.Text = "Pokaż";
            // 
            // cbWK
            // 
            this.cbWK.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbWK.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbWK.DisplayMemberColList = new string[0];
            this.cbWK.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.cbWK.FocusedForeColor = System.Drawing.Color.Black;
            this.cbWK.FormattingEnabled = true;
            this.cbWK.Location = new System.Drawing.Point(120, 90);
            this.cbWK.Name = "cbWK";
            this.cbWK.Size = new System.Drawing.Size(189, 22);
            this.cbWK.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "Kartoteka (WK)";
            // 
            // tbRok
            // 
            this.tbRok.AutoSelectText = false;
            this.tbRok.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbRok.FocusedForeColor = System.Drawing.Color.Black;
            this.tbRok.Location = new System.Drawing.Point(120, 7);
            this.tbRok.MaxLength = 4;
            this.tbRok.Name = "tbRok";
            this.tbRok.Size = new System.Drawing.Size(60, 21);
            this.tbRok.TabIndex = 1;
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
            // lblRokObr
            // 
            this.lblRokObr.AutoSize = true;
            this.lblRokObr.Location = new System.Drawing.Point(18, 10);
            this.lblRokObr.Name = "lblRokObr";
            this.lblRokObr.Size = new System.Drawing.Size(34, 15);
            this.lblRokObr.TabIndex = 0;
            this.lblRokObr.Text = "Rok*";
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcIDOdbiorcy,
            this.dgcTypKlienta_Nazwa,
            this.dgcAktualizacja,
            this.dgcNazwa_Firmy,
            this.dgcAkronim,
            this.dgcNIP,
            this.dgcWK,
            this.dgcIndeks,
            this.dgcNazwa,
            this.dgcKol01,
this.dgcKolWar01,
            this.dgcKol02,
this.dgcKolWar02,
            this.dgcKol03,
this.dgcKolWar03,
            this.dgcKol04,
this.dgcKolWar04,
            this.dgcKol05,
this.dgcKolWar05,
            this.dgcKol06,
this.dgcKolWar06,
            this.dgcKol07,
this.dgcKolWar07,
            this.dgcKol08,
this.dgcKolWar08,
            this.dgcKol09,
this.dgcKolWar09,
            this.dgcKol10,
this.dgcKolWar10,
            this.dgcKol11,
this.dgcKolWar11,
            this.dgcKol12,
            this.dgcKolWar12});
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
            // dgcIDOdbiorcy
            // 
            this.dgcIDOdbiorcy.DataPropertyName = "IDODbiorcy";
            this.dgcIDOdbiorcy.HeaderText = "ID Odbiorcy";
            this.dgcIDOdbiorcy.Name = "dgcIDOdbiorcy";
            this.dgcIDOdbiorcy.ReadOnly = true;
            this.dgcIDOdbiorcy.Width = 80;
            // 
            // dgcTypKlienta_Nazwa
            // 
            this.dgcTypKlienta_Nazwa.DataPropertyName = "TypKlienta_Nazwa";
            this.dgcTypKlienta_Nazwa.HeaderText = "Typ klienta";
            this.dgcTypKlienta_Nazwa.Name = "dgcTypKlienta_Nazwa";
            this.dgcTypKlienta_Nazwa.ReadOnly = true;
            // 
            // dgcAktualizacja
            // 
            this.dgcAktualizacja.DataPropertyName = "Aktualizacja";
            dataGridViewCellStyle2.Format = "d";
            this.dgcAktualizacja.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgcAktualizacja.HeaderText = "Data założenia";
            this.dgcAktualizacja.Name = "dgcAktualizacja";
            this.dgcAktualizacja.ReadOnly = true;
            // 
            // dgcNazwa_Firmy
            // 
            this.dgcNazwa_Firmy.DataPropertyName = "Nazwa_Firmy";
            this.dgcNazwa_Firmy.HeaderText = "Nazwa firmy";
            this.dgcNazwa_Firmy.Name = "dgcNazwa_Firmy";
            this.dgcNazwa_Firmy.ReadOnly = true;
            this.dgcNazwa_Firmy.Width = 150;
            // 
            // dgcAkronim
            // 
            this.dgcAkronim.DataPropertyName = "Akronim";
            this.dgcAkronim.HeaderText = "Akronim";
            this.dgcAkronim.Name = "dgcAkronim";
            this.dgcAkronim.ReadOnly = true;
            // 
            // dgcNIP
            // 
            this.dgcNIP.DataPropertyName = "NIP";
            this.dgcNIP.HeaderText = "NIP";
            this.dgcNIP.Name = "dgcNIP";
            this.dgcNIP.ReadOnly = true;
            this.dgcNIP.Width = 120;
            // 
            // dgcWK
            // 
            this.dgcWK.DataPropertyName = "WK";
            this.dgcWK.HeaderText = "WK";
            this.dgcWK.Name = "dgcWK";
            this.dgcWK.ReadOnly = true;
            this.dgcWK.Width = 40;
            // 
            // dgcIndeks
            // 
            this.dgcIndeks.DataPropertyName = "Indeks";
            this.dgcIndeks.HeaderText = "Indeks";
            this.dgcIndeks.Name = "dgcIndeks";
            this.dgcIndeks.ReadOnly = true;
            // 
            // dgcNazwa
            // 
            this.dgcNazwa.DataPropertyName = "Nazwa";
            this.dgcNazwa.HeaderText = "Nazwa";
            this.dgcNazwa.MinimumWidth = 150;
            this.dgcNazwa.Name = "dgcNazwa";
            this.dgcNazwa.ReadOnly = true;
            this.dgcNazwa.Width = 150;
            // 
            // dgcKol01
            // 
            this.dgcKol01.DataPropertyName = "Kol01";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            this.dgcKol01.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgcKol01.HeaderText = "Sty - I";
            this.dgcKol01.Name = "dgcKol01";
            this.dgcKol01.ReadOnly = true;
            this.dgcKol01.Width = 80;
            // 
            // dgcKolWar01
            // 
            this.dgcKolWar01.DataPropertyName = "KolWar01";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dgcKolWar01.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgcKolWar01.HeaderText = "Sty - W";
            this.dgcKolWar01.Name = "dgcKolWar01";
            this.dgcKolWar01.ReadOnly = true;
            this.dgcKolWar01.Width = 80;
            // 
            // dgcKol02
            // 
            this.dgcKol02.DataPropertyName = "Kol02";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N3";
            this.dgcKol02.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgcKol02.HeaderText = "Lut - I";
            this.dgcKol02.Name = "dgcKol02";
            this.dgcKol02.ReadOnly = true;
            this.dgcKol02.Width = 80;
            // 
            // dgcKolWar02
            // 
            this.dgcKolWar02.DataPropertyName = "KolWar02";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.dgcKolWar02.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgcKolWar02.HeaderText = "Lut - W";
            this.dgcKolWar02.Name = "dgcKolWar02";
            this.dgcKolWar02.ReadOnly = true;
            this.dgcKolWar02.Width = 80;
            // 
            // dgcKol03
            // 
            this.dgcKol03.DataPropertyName = "Kol03";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N3";
            this.dgcKol03.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgcKol03.HeaderText = "Mar - I";
            this.dgcKol03.Name = "dgcKol03";
            this.dgcKol03.ReadOnly = true;
            this.dgcKol03.Width = 80;
            // 
            // dgcKolWar03
            // 
            this.dgcKolWar03.DataPropertyName = "KolWar03";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.dgcKolWar03.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgcKolWar03.HeaderText = "Mar - W";
            this.dgcKolWar03.Name = "dgcKolWar03";
            this.dgcKolWar03.ReadOnly = true;
            this.dgcKolWar03.Width = 90;
            // 
            // dgcKol04
            // 
            this.dgcKol04.DataPropertyName = "Kol04";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N3";
            this.dgcKol04.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgcKol04.HeaderText = "Kwi - I";
            this.dgcKol04.Name = "dgcKol04";
            this.dgcKol04.ReadOnly = true;
            this.dgcKol04.Width = 80;
            // 
            // dgcKolWar04
            // 
            this.dgcKolWar04.DataPropertyName = "KolWar04";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.dgcKolWar04.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgcKolWar04.HeaderText = "Kwi - W";
            this.dgcKolWar04.Name = "dgcKolWar04";
            this.dgcKolWar04.ReadOnly = true;
            this.dgcKolWar04.Width = 90;
            // 
            // dgcKol05
            // 
            this.dgcKol05.DataPropertyName = "Kol05";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N3";
            this.dgcKol05.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgcKol05.HeaderText = "Maj - I";
            this.dgcKol05.Name = "dgcKol05";
            this.dgcKol05.ReadOnly = true;
            this.dgcKol05.Width = 80;
            // 
            // dgcKolWar05
            // 
            this.dgcKolWar05.DataPropertyName = "KolWar05";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.dgcKolWar05.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgcKolWar05.HeaderText = "Maj - W";
            this.dgcKolWar05.Name = "dgcKolWar05";
            this.dgcKolWar05.ReadOnly = true;
            this.dgcKolWar05.Width = 90;
            // 
            // dgcKol06
            // 
            this.dgcKol06.DataPropertyName = "Kol06";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N3";
            this.dgcKol06.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgcKol06.HeaderText = "Cze - I";
            this.dgcKol06.Name = "dgcKol06";
            this.dgcKol06.ReadOnly = true;
            this.dgcKol06.Width = 80;
            // 
            // dgcKolWar06
            // 
            this.dgcKolWar06.DataPropertyName = "KolWar06";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.dgcKolWar06.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgcKolWar06.HeaderText = "Cze - W";
            this.dgcKolWar06.Name = "dgcKolWar06";
            this.dgcKolWar06.ReadOnly = true;
            this.dgcKolWar06.Width = 90;
            // 
            // dgcKol07
            // 
            this.dgcKol07.DataPropertyName = "Kol07";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N3";
            this.dgcKol07.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgcKol07.HeaderText = "Lip - I";
            this.dgcKol07.Name = "dgcKol07";
            this.dgcKol07.ReadOnly = true;
            this.dgcKol07.Width = 80;
            // 
            // dgcKolWar07
            // 
            this.dgcKolWar07.DataPropertyName = "KolWar07";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.dgcKolWar07.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgcKolWar07.HeaderText = "Lip - W";
            this.dgcKolWar07.Name = "dgcKolWar07";
            this.dgcKolWar07.ReadOnly = true;
            this.dgcKolWar07.Width = 90;
            // 
            // dgcKol08
            // 
            this.dgcKol08.DataPropertyName = "Kol08";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N3";
            this.dgcKol08.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgcKol08.HeaderText = "Sie - I";
            this.dgcKol08.Name = "dgcKol08";
            this.dgcKol08.ReadOnly = true;
            this.dgcKol08.Width = 80;
            // 
            // dgcKolWar08
            // 
            this.dgcKolWar08.DataPropertyName = "KolWar08";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            this.dgcKolWar08.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgcKolWar08.HeaderText = "Sie - W";
            this.dgcKolWar08.Name = "dgcKolWar08";
            this.dgcKolWar08.ReadOnly = true;
            this.dgcKolWar08.Width = 90;
            // 
            // dgcKol09
            // 
            this.dgcKol09.DataPropertyName = "Kol09";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N3";
            this.dgcKol09.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgcKol09.HeaderText = "Wrz - I";
            this.dgcKol09.Name = "dgcKol09";
            this.dgcKol09.ReadOnly = true;
            this.dgcKol09.Width = 80;
            // 
            // dgcKolWar09
            // 
            this.dgcKolWar09.DataPropertyName = "KolWar09";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            this.dgcKolWar09.DefaultCellStyle = dataGridViewCellStyle20;
            this.dgcKolWar09.HeaderText = "Wrz -W";
            this.dgcKolWar09.Name = "dgcKolWar09";
            this.dgcKolWar09.ReadOnly = true;
            this.dgcKolWar09.Width = 90;
            // 
            // dgcKol10
            // 
            this.dgcKol10.DataPropertyName = "Kol10";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N3";
            this.dgcKol10.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgcKol10.HeaderText = "Paź - I";
            this.dgcKol10.Name = "dgcKol10";
            this.dgcKol10.ReadOnly = true;
            this.dgcKol10.Width = 80;
            // 
            // dgcKolWar10
            // 
            this.dgcKolWar10.DataPropertyName = "KolWar10";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            this.dgcKolWar10.DefaultCellStyle = dataGridViewCellStyle22;
            this.dgcKolWar10.HeaderText = "Paź - W";
            this.dgcKolWar10.Name = "dgcKolWar10";
            this.dgcKolWar10.ReadOnly = true;
            this.dgcKolWar10.Width = 90;
            // 
            // dgcKol11
            // 
            this.dgcKol11.DataPropertyName = "Kol11";
            dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N3";
            this.dgcKol11.DefaultCellStyle = dataGridViewCellStyle22;
            this.dgcKol11.HeaderText = "Lis - I";
            this.dgcKol11.Name = "dgcKol11";
            this.dgcKol11.ReadOnly = true;
            this.dgcKol11.Width = 80;
            // 
            // dgcKolWar11
            // 
            this.dgcKolWar11.DataPropertyName = "KolWar11";
            dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            this.dgcKolWar11.DefaultCellStyle = dataGridViewCellStyle22;
            this.dgcKolWar11.HeaderText = "Lis - W";
            this.dgcKolWar11.Name = "dgcKolWar11";
            this.dgcKolWar11.ReadOnly = true;
            this.dgcKolWar11.Width = 90;
            // 
            // dgcKol12
            // 
            this.dgcKol12.DataPropertyName = "Kol12";
            dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N3";
            this.dgcKol12.DefaultCellStyle = dataGridViewCellStyle22;
            this.dgcKol12.HeaderText = "Gru - I";
            this.dgcKol12.Name = "dgcKol12";
            this.dgcKol12.ReadOnly = true;
            this.dgcKol12.Width = 80;
            // 
            // dgcKolWar12
            // 
            this.dgcKolWar12.DataPropertyName = "KolWar12";
            dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            this.dgcKolWar12.DefaultCellStyle = dataGridViewCellStyle22;
            this.dgcKolWar12.HeaderText = "Gru - W";
            this.dgcKolWar12.Name = "dgcKolWar12";
            this.dgcKolWar12.ReadOnly = true;
            this.dgcKolWar12.Width = 90;
            // 
            // F_ListaWydanychTowarow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 541);
            this.Controls.Add(this.tabCtrl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.KeyPreview = true;
            this.Name = "F_ListaWydanychTowarow";
            this.Text = "Lista wydanych towarów";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_ListaWydanychTowarow_FormClosed);
            this.Load += new System.EventHandler(this.F_ListaWydanychTowarow_Load);
            this.Shown += new System.EventHandler(this.F_ListaWydanychTowarow_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_ListaWydanychTowarow_KeyDown);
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
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabPg1;
        private norneVia.gnComboBoxCtrlEx cbWK;
        private System.Windows.Forms.Label label1;
        private norneVia.gnTextBoxCtrl tbRok;
        private System.Windows.Forms.Panel panRight;
        private System.Windows.Forms.Button btnSavePar;
        private System.Windows.Forms.Button btnExit2;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Label lblRokObr;
        private norneVia.gnComboBoxCtrlEx cbMagazyn;
        private System.Windows.Forms.Label lblJK;
        private System.Windows.Forms.TabPage tabPg2;
        private System.Windows.Forms.DataGridView dgMain;
        private System.Windows.Forms.BindingNavigator bindingNavi;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton btnPrevious;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripButton btnLast;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton btnFilter;
        private System.Windows.Forms.ToolStripButton tbExportCSV;
        private System.Windows.Forms.ToolStripButton btnExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ComboBox cbPokaz;
        private System.Windows.Forms.Label lblPokaz;
        private norneVia.gnTextBoxCtrl tbWybraneKody;
        private System.Windows.Forms.Label lblWybraneKody;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcIDOdbiorcy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcTypKlienta_Nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcAktualizacja;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNazwa_Firmy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcAkronim;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcWK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcIndeks;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol07;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar07;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol09;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar09;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKol12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKolWar12;
    }
}
