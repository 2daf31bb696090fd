/*
 * NUnit tests of Licence against a database: each test starts from empty licence, seat, access and
 * rights tables, creates a demo licence where it needs one, alters rows through Db and checks the
 * error number and message that LicenceIsValid leaves. Read builds a fresh Licence so each check
 * sees the current rows, and Checked asserts failure before the error is inspected.
 */
using System;
using lanroVio;
using NUnit.Framework;

namespace VeltaZo.Tests
{
    public class LicenceTests
    {
        [SetUp]
        public void NoLicenceYet()
        {
            // Runs before every test, so no test sees a licence or seat left by another.
            Db.Exec("DELETE FROM toolSysAppsRights; DELETE FROM toolSysAppsAccess; DELETE FROM toolSysLicencjaWyk; DELETE FROM toolSysLicencja");
        }

        static Licence Read()
        {
            return new Licence(Db.ConnectionString);
        }

        static Licence Checked()
        {
            Licence lic = Read();
            Assert.IsFalse(lic.LicenceIsValid());
            return lic;
        }

        [Test]
        public void NoLicenceIsError1()
        {
            Licence lic = Checked();
            Assert.AreEqual(1, lic.LicErrorNo);
            Assert.AreEqual("Brak licencji, lub problem z odczytem!!!", lic.LicError);
        }

        [Test]
        public void DemoIsValidFor30DaysAndTakesOneSeatOnThisMachine()
        {
            // The demo is created on one instance and checked on a new one, so it must come from
            // the saved rows.
            Assert.IsTrue(Read().CreateDemoLic());
            Licence lic = Read();
            Assert.IsTrue(lic.LicenceIsValid(), lic.LicError);
            Assert.AreEqual("DEMO", lic.LicNumer);
            Assert.AreEqual(DateTime.Today.AddDays(30), lic.LicData);
            // ta sama maszyna drugi raz: jej stanowisko jest odświeżone, nie dopisane
            Assert.IsTrue(Read().LicenceIsValid());
            Assert.AreEqual(1, Db.Scalar("SELECT COUNT(*) FROM toolSysLicencjaWyk"));
        }

        [Test]
        public void ChangedOwnerIsError2AndChangedLicenceIsError3()
        {
            Read().CreateDemoLic();
            Db.Exec("UPDATE toolSysLicencja SET NazwaWlasc = @p0", "Ktoś inny");
            // Only the owner name differs here, giving 2; the owner stays altered when the licence
            // count changes too, and then the expected number is 3.
            Assert.AreEqual(2, Checked().LicErrorNo);
            Db.Exec("UPDATE toolSysLicencja SET LiczbaLic = @p0", 5);
            Assert.AreEqual(3, Checked().LicErrorNo);
        }

        [Test]
        public void UnusableSeatTableIsError4()
        {
            Read().CreateDemoLic();
            // The renamed seat table can no longer be used; finally renames it back so the SetUp
            // deletes and later tests still find it.
            Db.Exec("ALTER TABLE toolSysLicencjaWyk RENAME TO toolSysLicencjaWykX");
            try
            {
                Licence lic = Checked();
                Assert.AreEqual(4, lic.LicErrorNo);
                StringAssert.StartsWith("Brak możliwości wykorzystania tabeli licencji", lic.LicError);
            }
            finally
            {
                Db.Exec("ALTER TABLE toolSysLicencjaWykX RENAME TO toolSysLicencjaWyk");
            }
        }

        [Test]
        public void AllSeatsTakenIsError5()
        {
            Read().CreateDemoLic();
            // The demo allows one seat, as the "(1)" in the message shows; this row for another
            // host takes it, so this machine is refused.
            Db.Exec("INSERT INTO toolSysLicencjaWyk (NazwaMod, HostName, DataPrzypisania, IDMaszyny) VALUES (@p0, @p1, @p2, @p3)", "VELTAZO", "INNY", "20260101", "494E4E59");
            Licence lic = Checked();
            Assert.AreEqual(5, lic.LicErrorNo);
            Assert.AreEqual("Przypisano już wszystkie licencje (1)", lic.LicError);
        }

        [Test]
        public void DemoOlderThan30DaysIsError6()
        {
            Licence demo = Read();
            demo.CreateDemoLic();
            // A demo issued exactly 30 days ago already counts as expired, in line with a fresh
            // demo ending today plus 30 days.
            demo.LicDataWyst = DateTime.Today.AddDays(-30);
            Assert.IsTrue(demo.SaveLicToDatabase());
            Licence lic = Checked();
            Assert.AreEqual(6, lic.LicErrorNo);
            Assert.AreEqual("Minął okres używania wersji demonstracyjnej", lic.LicError);
        }

        [Test]
        public void AccessAndRightsBelongToTheLogin()
        {
            Read().CreateDemoLic();
            // The demo licence row supplies the module id that the access and rights rows point
            // to.
            object idMod = Db.Scalar("SELECT IDMod FROM toolSysLicencja WHERE NazwaMod = @p0", "VELTAZO");
            object idLog = Db.Scalar("INSERT INTO toolSysUzytkownicy (Login) VALUES (@p0) RETURNING ID", "jan");
            Db.Exec("INSERT INTO toolSysAppsAccess (IDMod, IDLog, Dostep) VALUES (@p0, @p1, @p2)", idMod, idLog, 1);
            Db.Exec("INSERT INTO toolSysAppsRights (IDMod, IDLog, Typ, Prawo) VALUES (@p0, @p1, @p2, @p3)", idMod, idLog, 1, "RWD");
            Licence lic = Read();
            Assert.IsTrue(lic.CheckDefaultAccess("jan"));
            // A login with no rows gets false for access and an empty string, not null, for
            // rights.
            Assert.IsFalse(lic.CheckDefaultAccess("obcy"));
            Assert.AreEqual("RWD", lic.GetAppRights("jan"));
            Assert.AreEqual("", lic.GetAppRights("obcy"));
        }

        [Test]
        public void LicLineDecodesToWhatWasCoded()
        {
            Licence lic = Read();
            string coded = lic.CodeLicLine("Zażółć gęślą jaźń 123");
            // The coded line holds only upper-case hexadecimal digits and Polish letters survive
            // the round trip; a three-character input is rejected with ArgumentException.
            StringAssert.IsMatch("^[0-9A-F]+$", coded);
            Assert.AreEqual("Zażółć gęślą jaźń 123", lic.DecodeLicLine(coded));
            Assert.Throws<ArgumentException>(() => lic.DecodeLicLine("ABC"));
        }
    }
}
