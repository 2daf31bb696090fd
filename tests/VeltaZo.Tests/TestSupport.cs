using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using lanroVio;
using NUnit.Framework;

namespace VeltaZo.Tests
{
    /// <summary>Dane programu ustawione tak jak robi to start, na bazie testów.</summary>
    [SetUpFixture]
    public class Setup
    {
        [OneTimeSetUp]
        public void Start()
        {
            CommonInfo.ConnectionString = Db.ConnectionString;
            CommonInfo.LoginName = "tester";
            CommonInfo.ModuleName = "VELTAZO";
        }
    }

    /// <summary>Polecenia SQL testów, przez zastępczy SQL Server; wartości jako @p0, @p1 ...</summary>
    static class Db
    {
        public static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["VeltaZo"].ConnectionString;

        public static object Scalar(string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                return cmd.ExecuteScalar();
            }
        }

        public static void Exec(string sql, params object[] values)
        {
            Scalar(sql, values);
        }
    }

    static class Ui
    {
        /// <summary>
        /// Wykonuje run; pierwsze okno, które przy tym otworzy się modalnie (komunikat, wybór
        /// pliku, filtr), dostaje answer, tak jak odpowiedziałby użytkownik. Zwraca to okno.
        /// </summary>
        public static Form Answer(Action run, Action<Form> answer)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Form dialog = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !before.Contains(x));
                if (f == null) return;
                timer.Stop();
                dialog = f;
                Application.DoEvents();
                answer(f);
            };
            timer.Start();
            try { run(); }
            finally { timer.Dispose(); }
            return dialog;
        }

        /// <summary>Kontrolka formatki po nazwie, jak w projektancie.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>Wybór pliku path w oknie zapisu i Zapisz.</summary>
        public static void SaveAs(Form dialog, string path)
        {
            ComboBox fileName = FindAll<ComboBox>(dialog).First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            fileName.Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Klawisze naciśnięte w oknie f tak jak na klawiaturze (xdotool, np. "ctrl+f"), z
        /// obsługą komunikatów okna do czasu, aż dotrą.
        /// </summary>
        public static void Key(Form f, string keys)
        {
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", "windowfocus --sync " + f.Handle + " key " + keys) { UseShellExecute = false });
            while (!xdotool.HasExited)
                Application.DoEvents();
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
        }

        /// <summary>Tekst komunikatu MessageBox (w Mono pole msgbox_text jego okna).</summary>
        public static string MessageText(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(messageBox);
        }

        public static T[] FindAll<T>(Control root) where T : Control
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(FindAll<Control>(c))).OfType<T>().ToArray();
        }
    }
}
