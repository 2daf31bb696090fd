/*
 * NUnit tests that open the three report forms on a fixed set of warehouses, items, customers and
 * documents inserted once for the fixture, set their controls by name through Ui, call LoadData
 * and compare the DataTable behind the main grid with totals worked out from that data. Further
 * tests cover saved parameters and window bounds, the filter dialog, an SQL error message, CSV and
 * xlsx export, and keyboard shortcuts. Opened, Grid, Result and Single keep each test short, and
 * the Polish culture set before each test fixes how formatted values look.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using lanroVio;
using NUnit.Framework;

namespace VeltaZo.Tests
{
    public class ReportFormsTests
    {
        static void Row(string table, params object[] values)
        {
            // Builds an INSERT without a column list and with one numbered parameter per value, so
            // values must come in the table's column order; three values give VALUES (@p0, @p1,
            // @p2).
            Db.Exec("INSERT INTO " + table + " VALUES (" + string.Join(", ", values.Select((v, i) => "@p" + i)) + ")", values);
        }

        [OneTimeSetUp]
        public void Data()
        {
            // Runs once for the whole fixture, so tests must leave these rows as they found them;
            // the two tests that rename database objects restore them in finally. Positions are
            // deleted before their documents.
            Db.Exec("DELETE FROM tslDokumentPoz; DELETE FROM tslDokument; DELETE FROM tslOdbiorca; DELETE FROM tslTowar; DELETE FROM tslMagazyn; DELETE FROM tslKartMag; DELETE FROM toolSysUsersVars");
            Row("tslKartMag", 1, "Chemia");
            Row("tslKartMag", 2, "Spożywcze");
            Row("tslMagazyn", 1, "Główny", 1, 0);
            // Proforma is the only warehouse with the last flag set, and the sales form's
            // warehouse list leaves it out, as the saved-parameters test checks.
            Row("tslMagazyn", 2, "Proforma", 1, 1);
            Row("tslMagazyn", 3, "Hurtownia", 1, 0);
            Row("tslTowar", 10, 1, "CH-01", "Płyn \"Max\"; 1 l", "szt", "Chemia gospodarcza", "PL");
            Row("tslTowar", 20, 2, "SP-01", "Mąka", "kg", "Sypkie", "DE");
            Row("tslOdbiorca", 100, "Hurt", "20200101", "Alfa sp. z o.o.", "ALFA", "1111111111");
            Row("tslOdbiorca", 200, "Detal", "20210101", "Beta", "BETA", "2222222222");
            // dostawy: dwie płynu i mąka w magazynie 1, mąka w magazynie 3
            Row("tslDokument", 1, "PZ", "P", "20250110", 1, null);
            Row("tslDokumentPoz", 1, 1, 10, "100", null, "2.00", "20260101", null);
            Row("tslDokumentPoz", 2, 1, 20, "50", null, "3.00", null, null);
            Row("tslDokument", 2, "PZ", "P", "20250210", 1, null);
            Row("tslDokumentPoz", 3, 2, 10, "100", null, "2.50", "20260601", null);
            Row("tslDokument", 3, "PZ", "P", "20250115", 3, null);
            Row("tslDokumentPoz", 9, 3, 20, "10", null, "4.00", null, null);
            // sprzedaż
            Row("tslDokument", 4, "FV", "S", "20250305", 1, 100);
            // Alfa buys 30 CH-01 for 150.00 and Beta 20 for 110.00 in month 3, then Alfa 10 SP-01
            // for 60.00 in month 4; the sales test sums exactly these.
            Row("tslDokumentPoz", 4, 4, 10, "30", "150.00", null, null, 1);
            Row("tslDokument", 5, "FV", "S", "20250320", 1, 200);
            Row("tslDokumentPoz", 5, 5, 10, "20", "110.00", null, null, 1);
            Row("tslDokument", 6, "FV", "S", "20250402", 1, 100);
            Row("tslDokumentPoz", 6, 6, 20, "10", "60.00", null, null, 2);
            // wydania
            Row("tslDokument", 7, "WZ", "W", "20250315", 1, 100);
            Row("tslDokumentPoz", 7, 7, 10, "5", "10.00", null, null, 1);
            Row("tslDokument", 8, "RW", "W", "20250501", 1, null);
            Row("tslDokumentPoz", 8, 8, 20, "4", "12.00", null, null, 2);
        }

        [SetUp]
        public void Culture()
        {
            // The pl-PL culture gives decimal commas in formatted cells, which the CSV test
            // expects, for example 3,17 and 340,00.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
        }

        static T Opened<T>() where T : Form, new()
        {
            T f = new T();
            // Show raises Load, and DoEvents handles pending window messages before the test
            // reaches into the controls.
            f.Show();
            Application.DoEvents();
            return f;
        }

        static DataGridView Grid(Form f)
        {
            return Ui.Find<DataGridView>(f, "dgMain");
        }

        static DataTable Result(Form f)
        {
            // The grid is bound to a BindingSource over the result DataTable; any other binding
            // makes this cast throw.
            return (DataTable)((BindingSource)Grid(f).DataSource).DataSource;
        }

        static DataRow Single(DataTable dt, string filter)
        {
            // Single throws when no row or more than one matches, so each lookup also checks that
            // the filter picks exactly one row.
            return dt.Select(filter).Single();
        }

        static F_StanWartMag StockOn(DateTime day, int pokaz)
        {
            F_StanWartMag f = Opened<F_StanWartMag>();
            // Day and view are set before LoadData is called; view 0 gives one row per item and
            // view 1 one row per delivery, as the stock tests show.
            Ui.Find<DateTimePicker>(f, "dtpNaDzien").Value = day;
            Ui.Find<ComboBox>(f, "cbPokaz").SelectedIndex = pokaz;
            f.LoadData();
            return f;
        }

        #region Sprzedaż i wydania

        [Test]
        public void SalesAreSummedByMonthPerCustomerAndItemOrPerItem()
        {
            using (F_ListaSprzedanychTowarow f = Opened<F_ListaSprzedanychTowarow>())
            {
                Ui.Find<TextBox>(f, "tbRok").Text = "2025";
                ComboBox jak = Ui.Find<ComboBox>(f, "cbJak");
                jak.SelectedIndex = 0;
                f.LoadData();
                DataTable dt = Result(f);
                // Grouped per customer and item there are three pairs: Alfa with CH-01, Beta with
                // CH-01 and Alfa with SP-01.
                Assert.AreEqual(3, dt.Rows.Count);
                Assert.AreEqual(30m, Single(dt, "Nazwa_Firmy = 'Alfa sp. z o.o.' AND Indeks = 'CH-01'")["Kol03"]);
                Assert.AreEqual(150m, Single(dt, "Nazwa_Firmy = 'Alfa sp. z o.o.' AND Indeks = 'CH-01'")["KolWar03"]);
                Assert.AreEqual(60m, Single(dt, "Nazwa_Firmy = 'Alfa sp. z o.o.' AND Indeks = 'SP-01'")["KolWar04"]);
                // After loading, the second tab is the selected one.
                Assert.AreSame(Ui.Find<TabControl>(f, "tabCtrl").TabPages[1], Ui.Find<TabControl>(f, "tabCtrl").SelectedTab);
                Assert.IsTrue(Grid(f).Columns["dgcNazwa_Firmy"].Visible);

                jak.SelectedIndex = 1;
                Ui.Find<ComboBox>(f, "cbPokaz").SelectedIndex = 1;
                f.LoadData();
                dt = Result(f);
                // Per item the two month-3 sales of CH-01 add up to 30 + 20 = 50 pieces and 150 +
                // 110 = 260; CH-01 has no month-4 sale, so KolWar04 is DBNull, not 0.
                Assert.AreEqual(2, dt.Rows.Count);
                Assert.AreEqual(50m, Single(dt, "Indeks = 'CH-01'")["Kol03"]);
                Assert.AreEqual(260m, Single(dt, "Indeks = 'CH-01'")["KolWar03"]);
                Assert.AreEqual(DBNull.Value, Single(dt, "Indeks = 'CH-01'")["KolWar04"]);
                Assert.IsFalse(Grid(f).Columns["dgcNazwa_Firmy"].Visible);
                // View 1 hides the quantity columns and keeps the value columns.
                Assert.IsFalse(Grid(f).Columns["dgcKol03"].Visible);
                Assert.IsTrue(Grid(f).Columns["dgcKolWar03"].Visible);
            }
        }

        [Test]
        public void IssuesAreLimitedToTheDocumentCodes()
        {
            using (F_ListaWydanychTowarow f = Opened<F_ListaWydanychTowarow>())
            {
                Ui.Find<TextBox>(f, "tbRok").Text = "2025";
                TextBox kody = Ui.Find<TextBox>(f, "tbWybraneKody");
                // A blank code list sets no code limit: the WZ issue of 5 CH-01 in month 3 and the
                // RW issue of 4 SP-01 in month 5 both appear.
                kody.Text = " ";
                f.LoadData();
                DataTable dt = Result(f);
                Assert.AreEqual(2, dt.Rows.Count);
                Assert.AreEqual(5m, Single(dt, "Indeks = 'CH-01'")["Kol03"]);
                Assert.AreEqual(4m, Single(dt, "Indeks = 'SP-01'")["Kol05"]);

                // Codes are separated by a comma and space; with RW and PZ only the RW issue
                // remains, and PZ adds no row.
                kody.Text = "RW, PZ";
                f.LoadData();
                Assert.AreEqual("SP-01", Single(Result(f), "Kol05 = 4")["Indeks"]);
                Assert.AreEqual(1, Result(f).Rows.Count);
            }
        }

        [Test]
        public void SavedParametersAndWindowComeBackAtTheNextOpening()
        {
            using (F_ListaSprzedanychTowarow f = Opened<F_ListaSprzedanychTowarow>())
            {
                ComboBox magazyn = Ui.Find<ComboBox>(f, "cbMagazyn");
                CollectionAssert.AreEqual(new[] { "Główny", "Hurtownia" }, ((DataTable)magazyn.DataSource).Rows.Cast<DataRow>().Select(r => r["Nazwa"]));
                // The selections are saved by the button, while SetBounds comes after the click;
                // the bounds still come back at the next opening, so they are stored apart from
                // the button.
                magazyn.SelectedValue = 3;
                Ui.Find<ComboBox>(f, "cbWK").SelectedValue = 2;
                Ui.Find<ComboBox>(f, "cbPokaz").SelectedIndex = 2;
                Ui.Find<ComboBox>(f, "cbJak").SelectedIndex = 1;
                Ui.Find<Button>(f, "btnSavePar").PerformClick();
                f.SetBounds(30, 40, 700, 500);
                f.Close();
            }
            using (F_ListaSprzedanychTowarow f = Opened<F_ListaSprzedanychTowarow>())
            {
                Assert.AreEqual(3, Ui.Find<ComboBox>(f, "cbMagazyn").SelectedValue);
                Assert.AreEqual(2, Ui.Find<ComboBox>(f, "cbWK").SelectedValue);
                Assert.AreEqual(2, Ui.Find<ComboBox>(f, "cbPokaz").SelectedIndex);
                Assert.AreEqual(1, Ui.Find<ComboBox>(f, "cbJak").SelectedIndex);
                Assert.AreEqual(new[] { 30, 40, 700, 500 }, new[] { f.Left, f.Top, f.Width, f.Height });
            }
        }
        #endregion

        #region Stan magazynu

        [Test]
        public void StockOnADayIsReceiptsLessIssuesAtPurchasePrices()
        {
            using (F_StanWartMag f = StockOn(new DateTime(2025, 3, 31), 0))
            {
                DataTable dt = Result(f);
                Assert.AreEqual(2, dt.Rows.Count);
                // 45 × 2.00 + 100 × 2.50 = 340 for 145 pieces: the 30 + 20 + 5 = 55 pieces sold or
                // issued by then came off the older delivery, and 340 / 145 = 2.3448 gives the
                // price 2.34.
                DataRow plyn = Single(dt, "Indeks = 'CH-01'");
                // 45 z dostawy po 2,00 i 100 po 2,50
                Assert.AreEqual(new object[] { 145m, 340m, 2.34m }, new[] { plyn["IloscKoniec"], plyn["WartZakK"], plyn["CenaZak"] });
                // SP-01 still has both deliveries, 50 at 3.00 and 10 at 4.00, with no issue yet:
                // 150 + 40 = 190 for 60 units, price 3.17.
                Assert.AreEqual(190m, Single(dt, "Indeks = 'SP-01'")["WartZakK"]);
                Assert.IsFalse(Grid(f).Columns["dgcDataDostawy"].Visible);

                // Warehouse 3 holds only the 10 SP-01 at 4.00, which is 40.
                Ui.Find<ComboBox>(f, "cbMagazyn").SelectedValue = 3;
                f.LoadData();
                Assert.AreEqual(40m, Single(Result(f), "Indeks = 'SP-01'")["WartZakK"]);
                Assert.AreEqual(1, Result(f).Rows.Count);
            }
            // A day before the first delivery has no stock and so no rows.
            using (F_StanWartMag f = StockOn(new DateTime(2025, 1, 9), 0))
                Assert.AreEqual(0, Result(f).Rows.Count);
        }

        [Test]
        public void StockInDetailHasARowPerDelivery()
        {
            using (F_StanWartMag f = StockOn(new DateTime(2025, 3, 31), 1))
            {
                // Sorted by delivery date, the older CH-01 delivery with its remaining 45 comes
                // first, carrying its own price and best-before date.
                DataRow[] plyn = Result(f).Select("Indeks = 'CH-01'", "DataDostawy");
                Assert.AreEqual(2, plyn.Length);
                Assert.AreEqual(new object[] { 45m, 2m, new DateTime(2025, 1, 10), new DateTime(2026, 1, 1) },
                    new[] { plyn[0]["IloscKoniec"], plyn[0]["CenaZak"], plyn[0]["DataDostawy"], plyn[0]["TerminPrzydDoSpoz"] });
                Assert.AreEqual(100m, plyn[1]["IloscKoniec"]);
                // SP-01 has two rows because its two deliveries went to different warehouses.
                Assert.AreEqual(2, Result(f).Select("Indeks = 'SP-01'").Length);
                Assert.IsTrue(Grid(f).Columns["dgcDataDostawy"].Visible);
            }
        }

        [Test]
        public void FilterOnTheAssortmentNameKeepsItsRows()
        {
            using (F_StanWartMag f = StockOn(new DateTime(2025, 3, 31), 0))
            {
                // Ui.Answer performs the click and hands the dialog that opens to the callback;
                // row 0 of the field grid is the assortment name, and the text "gospodarcza" in
                // column 2 keeps only Chemia gospodarcza, item CH-01.
                Form dialog = Ui.Answer(() => Ui.Find<BindingNavigator>(f, "bindingNavi").Items["btnFilter"].PerformClick(), d =>
                {
                    DataGridView fields = Ui.FindAll<DataGridView>(d).Single();
                    Assert.AreEqual("Nazwa asortymentu", fields[0, 0].Value);
                    fields[2, 0].Value = "gospodarcza";
                    ((Button)d.AcceptButton).PerformClick();
                });
                Assert.IsInstanceOf<F_FilterBuilderForm>(dialog);
                Assert.AreEqual(1, Grid(f).Rows.Count);
                Assert.AreEqual("CH-01", Grid(f)["dgcIndeks", 0].Value);
            }
        }

        [Test]
        public void AnSqlErrorShowsItsMessage()
        {
            // With the function renamed, LoadData fails; the message box must carry the function
            // name in lower case and the grid stays empty, and finally restores the name for the
            // other tests.
            Db.Exec("ALTER FUNCTION dbo.rp_StanWartI1 RENAME TO rp_StanWartI1X");
            try
            {
                using (F_StanWartMag f = Opened<F_StanWartMag>())
                {
                    Form message = Ui.Answer(() => f.LoadData(), m => m.Close());
                    Assert.AreEqual("Błąd", message.Text);
                    StringAssert.Contains("rp_stanwarti1", Ui.MessageText(message));
                    Assert.AreEqual(0, Grid(f).Rows.Count);
                }
            }
            finally
            {
                Db.Exec("ALTER FUNCTION dbo.rp_StanWartI1X RENAME TO rp_StanWartI1");
            }
        }
        #endregion

        #region Eksport i klawisze

        [Test]
        public void CsvHoldsTheShownRowsOfTheVisibleColumns()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            using (F_StanWartMag f = StockOn(new DateTime(2025, 3, 31), 0))
            {
                ToolStripItem csv = Ui.Find<BindingNavigator>(f, "bindingNavi").Items["tbExportCSV"];
                // Closing the save dialog without choosing a file writes nothing.
                Ui.Answer(() => csv.PerformClick(), d => d.Close());
                Assert.IsFalse(File.Exists(path));

                Ui.Answer(() => csv.PerformClick(), d => Ui.SaveAs(d, path));
            }
            byte[] bytes = File.ReadAllBytes(path);
            // The file begins with the UTF-8 byte order mark.
            Assert.AreEqual(new byte[] { 0xEF, 0xBB, 0xBF }, bytes.Take(3));
            string nl = Environment.NewLine;
            // The header holds the nine visible columns; the item name contains a quote and the
            // separator, so it goes in quotes with its inner quotes doubled.
            Assert.AreEqual("Nazwa asortymentu;WK;Indeks;Nazwa;JM;Cena ewid.;Stan ilościowy;Wartość;Kraj poch." + nl
                + "Sypkie;2;SP-01;Mąka;kg;3,17;60,000;190,00;DE" + nl
                + "Chemia gospodarcza;1;CH-01;\"Płyn \"\"Max\"\"; 1 l\";szt;2,34;145,000;340,00;PL" + nl, Encoding.UTF8.GetString(bytes, 3, bytes.Length - 3));
            File.Delete(path);
        }

        [Test]
        public void XlsxHoldsTheHeadersAndValuesOfTheVisibleColumns()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (F_StanWartMag f = StockOn(new DateTime(2025, 3, 31), 0))
            {
                ToolStripItem excel = Ui.Find<BindingNavigator>(f, "bindingNavi").Items["btnExcel"];
                Ui.Answer(() => excel.PerformClick(), d => d.Close());
                Assert.IsFalse(File.Exists(path));

                Ui.Answer(() => excel.PerformClick(), d => Ui.SaveAs(d, path));
            }
            using (XLWorkbook wb = new XLWorkbook(path))
            {
                IXLWorksheet ws = wb.Worksheet(1);
                // Nine columns and rows 1 to 3 are used: the header and two items, CH-01 in row 3
                // as in the CSV; column 4 keeps the name without CSV quoting and column 7 keeps
                // the quantity as a number.
                Assert.AreEqual(9, ws.LastColumnUsed().ColumnNumber());
                Assert.AreEqual(new[] { "Nazwa asortymentu", "Kraj poch." }, new[] { ws.Cell(1, 1).GetString(), ws.Cell(1, 9).GetString() });
                Assert.AreEqual("Płyn \"Max\"; 1 l", ws.Cell(3, 4).GetString());
                Assert.AreEqual(XLDataType.Number, ws.Cell(3, 7).DataType);
                Assert.AreEqual(145.0, ws.Cell(3, 7).GetDouble());
                Assert.AreEqual(3, ws.LastRowUsed().RowNumber());
            }
            File.Delete(path);
        }

        [Test]
        public void KeysOfTheTableRunTheirCommandsWhileAFieldHasFocus()
        {
            // Not in a using block, because the Escape key at the end is expected to dispose the
            // form.
            F_StanWartMag f = Opened<F_StanWartMag>();
            ComboBox field = Ui.Find<ComboBox>(f, "cbWK");
            field.Focus();
            // Ctrl+F reaches the filter command even while the combo has focus.
            Form dialog = Ui.Answer(() => Ui.Key(f, "ctrl+f"), d => d.Close());
            Assert.IsInstanceOf<F_FilterBuilderForm>(dialog);

            field.Focus();
            // A key missing from the shortcut table goes to the focused field and the form stays
            // open.
            Ui.Key(f, "x");
            Assert.AreEqual("x", field.Text);
            Assert.IsTrue(f.Visible);

            // Escape maps to the Exit command in the shortcut table and disposes the form.
            Ui.Key(f, "Escape");
            Assert.IsTrue(f.IsDisposed);
        }
        #endregion
    }
}
