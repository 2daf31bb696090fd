/*
 * Starts the report program: it stores the connection string and the Windows login in CommonInfo,
 * stops unless the licence read from the database is valid, and then runs the report form named by
 * the first argument.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using lanroVio;

namespace VeltaZo
{
    static class Program
    {
        /// <summary>
        /// Start programu: połączenie z App.config, kontrola licencji i formatka raportu nazwana
        /// pierwszym argumentem (bez argumentu F_ListaSprzedanychTowarow)
        /// </summary>
        [STAThread]
        internal static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CommonInfo.ConnectionString = ConfigurationManager.ConnectionStrings["VeltaZo"].ConnectionString;
            CommonInfo.LoginName = Environment.UserName;

            Licence lic = new Licence(CommonInfo.ConnectionString);
            // The module name is copied before the check, so it is set even when the licence turns
            // out invalid.
            CommonInfo.ModuleName = lic.LicNazwaMod;
            if (!lic.LicenceIsValid())
            {
                MessageBox.Show(lic.LicError, "Licencja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Names are matched exactly and with case; no argument or any other text, such as a
            // misspelt form name, opens the sales list.
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                case "F_ListaWydanychTowarow":
                    Application.Run(new F_ListaWydanychTowarow());
                    break;
                case "F_StanWartMag":
                    Application.Run(new F_StanWartMag());
                    break;
                default:
                    Application.Run(new F_ListaSprzedanychTowarow());
                    break;
            }
        }
    }
}
