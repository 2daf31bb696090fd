/*
 * Checks FormSettingStore in two areas. The first is window placement and named values, kept per
 * store name or shared globally. The second is the system and per-user variables kept in the
 * toolSysVars and toolSysUsersVars tables. The SQL tests start by emptying both tables and pass
 * the connection string to each call explicitly.
 */
using System.Windows.Forms;
using lanroVio;
using NUnit.Framework;

namespace VeltaZo.Tests
{
    public class FormSettingStoreTests
    {
        #region Rejestr

        [Test]
        public void SizeAndPlaceComeBack()
        {
            FormSettingStore store = new FormSettingStore("TestSizePlace");
            // Manual start position keeps the given Left and Top, so exactly 50, 60, 400 and 300
            // are saved.
            store.SaveSettings(new Form { StartPosition = FormStartPosition.Manual, Left = 50, Top = 60, Width = 400, Height = 300 });

            Form sizable = new Form { StartPosition = FormStartPosition.Manual };
            store.ApplySettings(sizable);
            Assert.AreEqual(new[] { 50, 60, 400, 300 }, new[] { sizable.Left, sizable.Top, sizable.Width, sizable.Height });

            // okno o stałym rozmiarze bierze tylko położenie
            Form fixedDialog = new Form { StartPosition = FormStartPosition.Manual, FormBorderStyle = FormBorderStyle.FixedDialog, Width = 200, Height = 100 };
            store.ApplySettings(fixedDialog);
            // The fixed dialog keeps its own 200x100, so the saved 400x300 is not applied to a
            // window that cannot be resized.
            Assert.AreEqual(new[] { 50, 60, 200, 100 }, new[] { fixedDialog.Left, fixedDialog.Top, fixedDialog.Width, fixedDialog.Height });
        }

        [Test]
        public void MaximizedComesBackMaximized()
        {
            FormSettingStore store = new FormSettingStore("TestMaximized");
            // A new Form starts in the Normal state, so a Maximized result proves that the saved
            // state was restored.
            store.SaveSettings(new Form { WindowState = FormWindowState.Maximized });
            Form f = new Form();
            store.ApplySettings(f);
            Assert.AreEqual(FormWindowState.Maximized, f.WindowState);
        }

        [Test]
        public void FormValuesStayWithTheFormAndGlobalValuesAreShared()
        {
            // The two store names show that SetSettingValue is keyed by store name, while the
            // global value written through one store is read back through the other.
            FormSettingStore one = new FormSettingStore("TestOne"), other = new FormSettingStore("TestOther");
            one.SetSettingValue("Kolumny", "Indeks;Nazwa");
            one.SetGlobalAppSettingValue("Drukarka", "PDF");
            Assert.AreEqual("Indeks;Nazwa", one.GetSettingValue("Kolumny", ""));
            Assert.AreEqual("brak", other.GetSettingValue("Kolumny", "brak"));
            Assert.AreEqual("PDF", other.GetGlobalAppSettingValue("Drukarka", ""));
        }
        #endregion

        #region SQL

        static readonly string cs = Db.ConnectionString;
        readonly FormSettingStore store = new FormSettingStore("TestSql");

        static void NoValuesYet()
        {
            // Every row of both tables is deleted, not only this store's rows, so these tests
            // share the database and each one starts from empty tables.
            Db.Exec("DELETE FROM toolSysVars; DELETE FROM toolSysUsersVars");
        }

        [Test]
        public void SysVarsFallBackToTheSharedRowAndTheWriteKeepsItShared()
        {
            NoValuesYet();
            Assert.AreEqual(7, store.GetSysVarsInt("MOD", "Druk", "Kopie", cs, 7));
            // A row with an empty NazwaMod serves as the shared value and answers for module MOD
            // until MOD writes.
            Db.Exec("INSERT INTO toolSysVars (NazwaMod, VAR_Group, VAR_Name, VAR_ValueI, VAR_ValueT) VALUES (@p0, @p1, @p2, @p3, @p4)", "", "Druk", "Kopie", 2, "wspólne");
            Assert.AreEqual(2, store.GetSysVarsInt("MOD", "Druk", "Kopie", cs, 7));
            Assert.AreEqual("wspólne", store.GetSysVarsText("MOD", "Druk", "Kopie", cs, ""));

            // Writing for MOD updates the shared row instead of adding a MOD row. The asserts show
            // NazwaMod stays "" and module INNY also reads 3, while the new name Marginesy adds
            // the only second row.
            store.SetSysVarsInt("MOD", "Druk", "Kopie", "Liczba kopii", cs, 3);
            store.SetSysVarsText("MOD", "Druk", "Kopie", "Liczba kopii", cs, "modułu");
            Assert.AreEqual(3, store.GetSysVarsInt("MOD", "Druk", "Kopie", cs, 7));
            Assert.AreEqual("modułu", store.GetSysVarsText("MOD", "Druk", "Kopie", cs, ""));
            Assert.AreEqual("", Db.Scalar("SELECT NazwaMod FROM toolSysVars WHERE VAR_Name = @p0", "Kopie"));
            Assert.AreEqual(3, store.GetSysVarsInt("INNY", "Druk", "Kopie", cs, 7));

            store.SetSysVarsInt("MOD", "Druk", "Marginesy", "", cs, 10);
            Assert.AreEqual(10, store.GetSysVarsInt("MOD", "Druk", "Marginesy", cs, 0));
            Assert.AreEqual(2, Db.Scalar("SELECT COUNT(*) FROM toolSysVars"));
        }

        [Test]
        public void TextListGetsNumberedSlotsAndNoRepeats()
        {
            NoValuesYet();
            // Three adds, one of them repeated, leave two values. The second distinct value lands
            // in slot Grp001, which is the group name plus a three-digit number.
            store.SetSysVarsTextToList("MOD", "Grp", "", cs, "Pierwszy");
            store.SetSysVarsTextToList("MOD", "Grp", "", cs, "Drugi");
            store.SetSysVarsTextToList("MOD", "Grp", "", cs, "Pierwszy");
            CollectionAssert.AreEquivalent(new[] { "Pierwszy", "Drugi" }, store.GetSysVarsTextList("MOD", "Grp", cs));
            Assert.AreEqual("Grp001", Db.Scalar("SELECT VAR_Name FROM toolSysVars WHERE VAR_ValueT = @p0", "Drugi"));
        }

        [Test]
        public void UserValuesAreKeptPerLogin()
        {
            NoValuesYet();
            store.SetUsersVarsInt("MOD", "jan", "ListaSprzInd", "NrMag", cs, 12);
            // The second write replaces 12 with 13 for jan only, so ewa still gets the default -1.
            store.SetUsersVarsInt("MOD", "jan", "ListaSprzInd", "NrMag", cs, 13);
            Assert.AreEqual(13, store.GetUsersVarsInt("MOD", "jan", "ListaSprzInd", "NrMag", cs, -1));
            Assert.AreEqual(-1, store.GetUsersVarsInt("MOD", "ewa", "ListaSprzInd", "NrMag", cs, -1));
            store.SetUsersVarsText("MOD", "jan", "ListaSprzInd", "Kody", cs, "12a");
            Assert.AreEqual("12a", store.GetUsersVarsText("MOD", "jan", "ListaSprzInd", "Kody", cs, ""));
            // Kody holds only text, so the int read falls back to the default 5.
            Assert.AreEqual(5, store.GetUsersVarsInt("MOD", "jan", "ListaSprzInd", "Kody", cs, 5));
            // grupa dłuższa niż 16 znaków
            store.SetUsersVarsInt("MOD", "jan", "ListaWydanychTowarow", "WK", cs, 4);
            Assert.AreEqual(4, store.GetUsersVarsInt("MOD", "jan", "ListaWydanychTowarow", "WK", cs, -1));
        }

        [Test]
        public void ReadsOfNullValuesGiveTheirConnectionBack()
        {
            NoValuesYet();
            // The pool allows one connection with a 2-second timeout. If a read of a NULL value
            // kept its connection, the next call would time out waiting for the pool, so the final
            // read of Kopie proves each connection was returned.
            string one = cs + ";Max Pool Size=1;Connect Timeout=2";
            Db.Exec("INSERT INTO toolSysVars (NazwaMod, VAR_Group, VAR_Name) VALUES (@p0, @p1, @p2)", "", "Druk", "Pusty");
            Db.Exec("INSERT INTO toolSysUsersVars (NazwaMod, LoginUzytk, VAR_Group, VAR_Name) VALUES (@p0, @p1, @p2, @p3)", "MOD", "jan", "Druk", "Pusty");
            store.SetSysVarsInt("MOD", "Druk", "Kopie", "", one, 2);
            Assert.AreEqual(7, store.GetSysVarsInt("MOD", "Druk", "Pusty", one, 7));
            Assert.AreEqual("brak", store.GetSysVarsText("MOD", "Druk", "Pusty", one, "brak"));
            Assert.AreEqual("brak", store.GetUsersVarsText("MOD", "jan", "Druk", "Pusty", one, "brak"));
            Assert.AreEqual(2, store.GetSysVarsInt("MOD", "Druk", "Kopie", one, 7));
        }
        #endregion
    }
}
