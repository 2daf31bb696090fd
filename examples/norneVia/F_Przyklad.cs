/*
 * Builds and runs one window that shows the norneVia controls together: a digits-only text box, an
 * upper-casing combo, a two-column combo bound to a small in-memory table, a date picker with a
 * custom format, and a grid using the progress and image check-box column types. Main starts the
 * message loop on the form. The constructor first creates and configures every control and its
 * data, and only at the end adds the labels and controls to the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using norneVia;

namespace norneViaPrzyklad
{
    /// <summary>
    /// Przykład kontrolek biblioteki norneVia na jednej formatce
    /// </summary>
    public class F_Przyklad : Form
    {
        #region Pola formatki
        private gnTextBoxCtrl tbIlosc;
        private gnComboBoxCtrl cbKod;
        private gnComboBoxCtrlEx cbTowar;
        private gnDateTimePicker dtpData;
        private DataGridView dgZadania;
        #endregion

        [STAThread]
        static void Main()
        {
            // Visual styles are switched on before the first window is created, so every control
            // on the form is drawn with them.
            Application.EnableVisualStyles();
            Application.Run(new F_Przyklad());
        }

        public F_Przyklad()
        {
            Text = "norneVia - przykład";
            ClientSize = new Size(520, 330);

            // tylko cyfry (i minus na początku); Enter przechodzi do następnego pola
            tbIlosc = new gnTextBoxCtrl { AllowInputCharacters = gnTextBoxCtrl.CharactersAllowed.DigitsOnly, Location = new Point(120, 10), Width = 100 };
            // wpisywany tekst wielkimi literami
            cbKod = new gnComboBoxCtrl { CharacterCasing = gnComboBoxCtrl.CharactersCasing.Upper, Location = new Point(120, 40), Width = 100 };
            cbKod.Items.AddRange(new object[] { "FV", "PZ", "WZ" });
            // lista w dwóch kolumnach, nazwa pogrubiona
            DataTable towary = new DataTable();
            towary.Columns.Add("Nazwa");
            towary.Columns.Add("Indeks");
            towary.Rows.Add("Mąka pszenna", "SP-01");
            towary.Rows.Add("Płyn do naczyń", "CH-01");
            towary.Rows.Add("Sól", "SP-02");
            // The member names are given before DataSource is assigned, so when the table is
            // attached the combo already knows which column to show and which to return as the
            // value.
            cbTowar = new gnComboBoxCtrlEx { Location = new Point(120, 70), Width = 200 };
            cbTowar.DisplayMember = "Nazwa";
            cbTowar.ValueMember = "Indeks";
            // These names must match columns of towary; picking Sól shows Sól in the box and gives
            // SelectedValue "SP-02" from Indeks.
            cbTowar.DisplayMemberColList = new[] { "Nazwa", "Indeks" };
            cbTowar.DataSource = towary;
            // CustomFormat is used only because Format is set to Custom.
            dtpData = new gnDateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy", Location = new Point(120, 100), Width = 110 };

            // postęp jako pasek, stan jako obrazek zaznaczony, niezaznaczony lub pusty
            dgZadania = new DataGridView { Location = new Point(10, 135), Size = new Size(500, 185), AllowUserToAddRows = false, RowHeadersVisible = false };
            dgZadania.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Zadanie", Width = 200 });
            dgZadania.Columns.Add(new gnDataGridViewProgressColumn { HeaderText = "Postęp", Width = 150 });
            dgZadania.Columns.Add(new gnDataGridViewCheckBoxColumn { HeaderText = "Gotowe", CheckedImage = Obraz(Color.Green), UncheckedImage = Obraz(Color.Red), NullValueImage = Obraz(Color.Gray) });
            // Values follow the column order: task text, a number for the progress column, then
            // the state, where false, null and true pick the red, gray and green images.
            dgZadania.Rows.Add(new object[] { "Inwentaryzacja", 20, false });
            dgZadania.Rows.Add(new object[] { "Przyjęcie dostawy", 50, null });
            dgZadania.Rows.Add(new object[] { "Wysyłka", 100, true });

            Controls.Add(new Label { Text = "Ilość", Location = new Point(10, 13), AutoSize = true });
            Controls.Add(new Label { Text = "Kod", Location = new Point(10, 43), AutoSize = true });
            Controls.Add(new Label { Text = "Towar", Location = new Point(10, 73), AutoSize = true });
            Controls.Add(new Label { Text = "Data", Location = new Point(10, 103), AutoSize = true });
            Controls.AddRange(new Control[] { tbIlosc, cbKod, cbTowar, dtpData, dgZadania });
        }

        /// <summary>Mały obrazek wypełniony kolorem</summary>
        private static Bitmap Obraz(Color kolor)
        {
            // Each call makes a new 12×12 bitmap; only the Graphics is disposed, while the bitmap
            // is returned and stays with the grid column that holds it.
            Bitmap b = new Bitmap(12, 12);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(kolor);
            return b;
        }
    }
}
