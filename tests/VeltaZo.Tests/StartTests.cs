/*
 * Runs Program.Main against the test database, with the licence tables emptied before each test:
 * without a licence the start shows a message, and after CreateDemoLic it opens the form named in
 * its argument.
 */
using System.Windows.Forms;
using lanroVio;
using NUnit.Framework;

namespace VeltaZo.Tests
{
    public class StartTests
    {
        [SetUp]
        public void NoLicenceYet()
        {
            Db.Exec("DELETE FROM toolSysLicencjaWyk; DELETE FROM toolSysLicencja");
        }

        [Test]
        public void WithoutALicenceTheStartShowsTheMessageAndEnds()
        {
            // Answer closes the first new visible window, so Main can return, and hands that
            // window back.
            Form message = Ui.Answer(() => Program.Main(new string[0]), m => m.Close());
            Assert.AreEqual("Licencja", message.Text);
            Assert.AreEqual("Brak licencji, lub problem z odczytem!!!", Ui.MessageText(message));
        }

        [Test]
        public void WithTheDemoLicenceTheStartOpensTheNamedForm()
        {
            new Licence(Db.ConnectionString).CreateDemoLic();
            // The only argument names the form to open.
            Form opened = Ui.Answer(() => Program.Main(new[] { "F_StanWartMag" }), f => f.Close());
            Assert.IsInstanceOf<F_StanWartMag>(opened);
        }
    }
}
