/*
 * Drives the filter builder window through its grid and its accept button, then checks the filter
 * text it returns. The tests cover per-type literal formats, negated and null operations, wildcard
 * characters checked against DataTable.Select, clearing a value on a second opening, and field
 * lists of unequal length.
 */
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using lanroVio;
using NUnit.Framework;

namespace VeltaZo.Tests
{
    public class FilterBuilderTests
    {
        [SetUp]
        public void Culture()
        {
            // Under pl-PL, "12,5" is typed as a number, so the expected "12.5" and "#03/05/2026#"
            // show that the filter uses fixed formats whatever the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
        }

        /// <summary>Filtr zbudowany przez okno dla pól Col1.. o podanych typach, operacjach i wartościach.</summary>
        static string Filter(string[] types, string[] operands, string[] values)
        {
            F_FilterBuilderForm f = new F_FilterBuilderForm();
            // Display names Pole1.. differ from column names Col1.., and the expected filters use
            // Col1.., which shows the filter is built from FieldsNames.
            f.Fields4Filter = types.Select((t, i) => "Pole" + (i + 1)).ToArray();
            f.FieldsNames = types.Select((t, i) => "Col" + (i + 1)).ToArray();
            f.Fields4FilterType = types;
            f.DefaultField = "Pole1";
            f.Show();
            Application.DoEvents();
            DataGridView grid = Ui.FindAll<DataGridView>(f).Single();
            for (int i = 0; i < types.Length; i++)
            {
                // Each field has one grid row in the order of types, with the operation in column
                // 1 and the value in column 2.
                grid[1, i].Value = operands[i];
                grid[2, i].Value = values[i];
                // tak jak po wyborze "jest puste" w oknie: wartość pusta i zablokowana
                grid[2, i].ReadOnly = values[i] == null;
            }
            ((Button)f.AcceptButton).PerformClick();
            return f.GetFilter();
        }

        [Test]
        public void EachTypeGetsItsLiteralAndTheTrailingAndIsCut()
        {
            string filter = Filter(new[] { "S", "D", "N" }, new[] { "Podobne", "=", ">" }, new[] { "O'Brien", "2026-03-05", "12,5" });
            // The single quote is doubled and the date becomes #MM/dd/yyyy#. Each condition ends
            // with " AND ", but the last AND is cut, leaving one trailing space.
            Assert.AreEqual("(Col1 Like '%O''Brien%') AND (Col2 = #03/05/2026#) AND (Col3 > 12.5) ", filter);
        }

        [Test]
        public void NegatedLikeOnNumbersIsQuotedAndEmptyOperationsTestNull()
        {
            // The N field with "Nie podobne" still gets a quoted Like pattern. The empty
            // operations give unparenthesized IS NULL and IS NOT NULL, and the "=" on an N field
            // with "abc" adds nothing.
            string filter = Filter(new[] { "N", "D", "S", "N" }, new[] { "Nie podobne", "jest puste", "nie jest puste", "=" }, new[] { "5", null, null, "abc" });
            Assert.AreEqual("(Col1 NOT Like '%5%') AND Col2 IS NULL AND Col3 IS NOT NULL ", filter);
        }

        [Test]
        public void WildcardsAndBracketsInTheTextMatchAsPlainCharacters()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Col1");
            dt.Rows.Add("Płyn 50% rabat");
            dt.Rows.Add("Mąka 500 g");
            dt.Rows.Add("Zestaw a*b [1]");
            // In DataTable.Select, % and * are wildcards, yet only the literal rows match. "Nie
            // podobne *" keeps 2 of the 3 rows, excluding just "a*b [1]".
            Assert.AreEqual(1, dt.Select(Filter(new[] { "S" }, new[] { "Podobne" }, new[] { "50%" })).Length);
            Assert.AreEqual(1, dt.Select(Filter(new[] { "S" }, new[] { "Podobne" }, new[] { "a*b [1]" })).Length);
            Assert.AreEqual(2, dt.Select(Filter(new[] { "S" }, new[] { "Nie podobne" }, new[] { "*" })).Length);
        }

        [Test]
        public void ReopenedWithTheValueClearedGivesNoFilter()
        {
            F_FilterBuilderForm f = new F_FilterBuilderForm { Fields4Filter = new[] { "Indeks" }, FieldsNames = new[] { "Indeks" }, Fields4FilterType = new[] { "S" } };
            // The same form is accepted twice, first with "CH" and then with "". The empty result
            // shows that clearing the value drops the earlier condition.
            foreach (string value in new[] { "CH", "" })
                Ui.Answer(() => f.ShowDialog(), d =>
                {
                    Ui.FindAll<DataGridView>(d).Single()[2, 0].Value = value;
                    ((Button)d.AcceptButton).PerformClick();
                });
            Assert.AreEqual("", f.GetFilter());
        }

        [Test]
        public void ListsOfUnequalLengthShowTheMessageAndClose()
        {
            F_FilterBuilderForm f = new F_FilterBuilderForm();
            f.Fields4Filter = new[] { "Indeks", "Nazwa" };
            f.FieldsNames = new[] { "Indeks" };
            f.Fields4FilterType = new[] { "S", "S" };
            // Two display fields against one column name must bring up a message window. Closing
            // it leaves the builder hidden and the filter empty.
            Form message = Ui.Answer(() => f.ShowDialog(), m => m.Close());
            Assert.IsInstanceOf<Form>(message);
            Assert.IsFalse(f.Visible);
            Assert.AreEqual("", f.GetFilter());
        }
    }
}
